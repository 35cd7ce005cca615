/*
 * Declares a .NET wrapper for a COM class, which is identified by the Guid below. Every method is
 * extern, so the runtime supplies each body by forwarding the call to the COM object, and no
 * managed logic runs here. Callers reach it through IAutoAnalysisBlock or AutoAnalysisBlock,
 * because ClassInterfaceType.None generates no class interface of its own. One method takes two
 * offsets. The ten GetAs methods each hand back the object as a different block interface, so code
 * holding a general block can ask for a specific view.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, Guid("11102007-0000-1056-976E-008048D53AE3")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AutoAnalysisBlockClass : IAutoAnalysisBlock, AutoAnalysisBlock
	{
		/// <summary>
		/// DispId 10 is the dispatch number used when this call goes through IDispatch, and
		/// late-bound callers depend on it. Both offsets are plain ints passed by value.
		/// </summary>
		[DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Move([In] int DeltaX, [In] int DeltaY);

		/// <summary>
		/// The GetAs methods use DispIds 20 to 29. Each return value is marshaled from a COM
		/// interface pointer into a managed wrapper of the named type.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern TextBlock GetAsTextBlock();

		[return: MarshalAs(UnmanagedType.Interface)]
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern BarcodeBlock GetAsBarcodeBlock();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern RasterPictureBlock GetAsRasterPictureBlock();

		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern TableBlock GetAsTableBlock();

		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern CheckmarkBlock GetAsCheckmarkBlock();

		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CheckmarkGroup GetAsCheckmarkGroup();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(26)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SeparatorBlock GetAsSeparatorBlock();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(27)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SeparatorGroup GetAsSeparatorGroup();

		[return: MarshalAs(UnmanagedType.Interface)]
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern VectorPictureBlock GetAsVectorPictureBlock();

		[DispId(29)]
		[return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern AutoAnalysisBlock GetAsAutoAnalysisBlock();

	}
}
