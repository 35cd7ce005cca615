/*
 * Wraps a COM text object and forwards every member to it. Remove and GetRange each take a start
 * and an end, given as paragraph index then position in that order, and GetRange returns another
 * Text interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, Guid("11102012-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class TextClass : IText, Text
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void AppendEmptyParagraph();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void Remove([In] int FromParagraph, [In] int FromPos, [In] int ToParagraph, [In] int ToPos);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void RemoveAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(15)]
		public virtual extern Text GetRange([In] int FromParagraph, [In] int FromPos, [In] int ToParagraph, [In] int ToPos);
	}
}
