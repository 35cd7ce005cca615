/*
 * Wraps a COM picture object whose one member, DeleteCaptions, is forwarded to it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("111020A1-0000-1056-976E-008048D53AE3")]
	public class TextPictureClass : ITextPicture, TextPicture
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void DeleteCaptions();
	}
}
