/*
 * Wraps a COM class, selected by the Guid on the class, as a .NET type whose every method is
 * extern. The runtime forwards each call to the COM object, so no managed code runs. Callers use
 * IBarcodeBlock or BarcodeBlock, because ClassInterfaceType.None generates no class interface.
 * Besides the offset method and the ten GetAs views also found on BlockClass and
 * AutoAnalysisBlockClass, it adds CopyFrom, which takes another BarcodeBlock.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, Guid("11102005-0000-1056-976E-008048D53AE3")]
	[ClassInterface(ClassInterfaceType.None)]
	public class BarcodeBlockClass : IBarcodeBlock, BarcodeBlock
	{
		/// <summary>
		/// CopyFrom sits at DispId 58 and receives its source as a COM interface pointer. What gets
		/// copied is decided by the COM object.
		/// </summary>
		[DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] BarcodeBlock From);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(10)]
		public virtual extern void Move([In] int DeltaX, [In] int DeltaY);

		/// <summary>
		/// DispIds 20 to 29 here match those in BlockClass and AutoAnalysisBlockClass, so
		/// late-bound callers use the same number for each view whichever wrapper they hold.
		/// </summary>
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern TextBlock GetAsTextBlock();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern BarcodeBlock GetAsBarcodeBlock();

		[DispId(22)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern RasterPictureBlock GetAsRasterPictureBlock();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern TableBlock GetAsTableBlock();

		[return: MarshalAs(UnmanagedType.Interface)]
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern CheckmarkBlock GetAsCheckmarkBlock();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(25)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CheckmarkGroup GetAsCheckmarkGroup();

		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SeparatorBlock GetAsSeparatorBlock();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(27)]
		public virtual extern SeparatorGroup GetAsSeparatorGroup();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(28)]
		public virtual extern VectorPictureBlock GetAsVectorPictureBlock();

		[DispId(29)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern AutoAnalysisBlock GetAsAutoAnalysisBlock();

	}
}
