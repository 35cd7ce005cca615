/*
 * Wraps a COM orientation object. IsEqualTo and CopyFrom both take the other orientation as a COM
 * interface pointer, and the comparison result is computed by the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("111020A3-0000-1056-976E-008048D53AE3")]
	public class TextOrientationClass : ITextOrientation, TextOrientation
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern bool IsEqualTo([In][MarshalAs(UnmanagedType.Interface)] TextOrientation Orientation);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] TextOrientation From);
	}
}
