/*
 * Runtime-callable wrapper for a COM text block that also implements IBlock. Every member is
 * extern and InternalCall, so the runtime routes each call to the COM object and no logic runs in
 * managed code. The public virtual methods serve the class's other interfaces, and a second set of
 * explicit IBlock implementations serves calls made through an IBlock reference. Both sets reach
 * the same COM object and differ only in the interface slot the runtime uses.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("11102004-0000-1056-976E-008048D53AE3")]
	public class TextBlockClass : ITextBlock, TextBlock, IBlock
	{
		/// <summary>
		/// A call through an ITextBlock or TextBlock reference lands on these public members. A
		/// call through an IBlock reference lands on the explicit implementations further down.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void Move([In] int DeltaX, [In] int DeltaY);

		/// <summary>
		/// The GetAs family returns the block as one specific COM interface, marshalled as an
		/// interface pointer. Which of them yields a usable object is decided by the COM object,
		/// not by this wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(20)]
		public virtual extern TextBlock GetAsTextBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(21)]
		public virtual extern BarcodeBlock GetAsBarcodeBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(22)]
		public virtual extern RasterPictureBlock GetAsRasterPictureBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(23)]
		public virtual extern TableBlock GetAsTableBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(24)]
		public virtual extern CheckmarkBlock GetAsCheckmarkBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(25)]
		public virtual extern CheckmarkGroup GetAsCheckmarkGroup();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(26)]
		public virtual extern SeparatorBlock GetAsSeparatorBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(27)]
		public virtual extern SeparatorGroup GetAsSeparatorGroup();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(28)]
		public virtual extern VectorPictureBlock GetAsVectorPictureBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(29)]
		public virtual extern AutoAnalysisBlock GetAsAutoAnalysisBlock();

		/// <summary>
		/// The source is marshalled as a COM interface pointer, and what gets copied is decided on
		/// the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(57)]
		public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] TextBlock From);

		/// <summary>
		/// These explicit IBlock implementations are invoked only when the object is typed as
		/// IBlock. They carry no DispId and forward to the COM object just like the public members
		/// above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IBlock.Move([In] int DeltaX, [In] int DeltaY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern TextBlock IBlock.GetAsTextBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern BarcodeBlock IBlock.GetAsBarcodeBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern RasterPictureBlock IBlock.GetAsRasterPictureBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern TableBlock IBlock.GetAsTableBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern CheckmarkBlock IBlock.GetAsCheckmarkBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern CheckmarkGroup IBlock.GetAsCheckmarkGroup();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern SeparatorBlock IBlock.GetAsSeparatorBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern SeparatorGroup IBlock.GetAsSeparatorGroup();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern VectorPictureBlock IBlock.GetAsVectorPictureBlock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern AutoAnalysisBlock IBlock.GetAsAutoAnalysisBlock();
	}
}
