/*
 * Binds a COM class, chosen by its Guid, to a .NET type made entirely of extern methods, so the
 * runtime forwards each call to the COM object. With ClassInterfaceType.None the type has no class
 * interface, and callers go through IBlock or Block. It takes offsets through one method and
 * offers ten GetAs methods, each returning the object as a specific block interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("11102003-0000-1056-976E-008048D53AE3")]
	public class BlockClass : IBlock, Block
	{
        /// <summary>
        /// DispId 10 fixes the dispatch number that late-bound callers use; the two int offsets are
        /// passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(10)]
		public virtual extern void Move([In] int DeltaX, [In] int DeltaY);

		/// <summary>
		/// The GetAs DispIds run from 20 to 29 but not in BlockTypeEnum order. For example, raster
		/// picture is 22 here but 1 in that enum, so neither number can be derived from the other
		/// by adding a fixed offset.
		/// </summary>
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern TextBlock GetAsTextBlock();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(21)]
		public virtual extern BarcodeBlock GetAsBarcodeBlock();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern RasterPictureBlock GetAsRasterPictureBlock();

		[return: MarshalAs(UnmanagedType.Interface)]
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern TableBlock GetAsTableBlock();

		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern CheckmarkBlock GetAsCheckmarkBlock();

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(25)]
		public virtual extern CheckmarkGroup GetAsCheckmarkGroup();

		[DispId(26)]
		[return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern SeparatorBlock GetAsSeparatorBlock();

		[return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(27)]
		public virtual extern SeparatorGroup GetAsSeparatorGroup();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(28)]
		public virtual extern VectorPictureBlock GetAsVectorPictureBlock();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(29)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AutoAnalysisBlock GetAsAutoAnalysisBlock();
	}
}
