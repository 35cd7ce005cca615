/*
 * Wraps a COM processor as a .NET type whose extern methods the runtime forwards to the COM
 * object. Start and StartEx take an image source plus an optional callback and optional parameter
 * objects. GetNextProcessedPage hands back an FRPage, and ProcessPageAsync submits a page together
 * with its parameters and a queue mode.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, Guid("111020C3-0000-1056-976E-008048D53AE3")]
	[ClassInterface(ClassInterfaceType.None)]
	public class BatchProcessorClass : IBatchProcessor, BatchProcessor
	{
		/// <summary>
		/// The four [Optional] parameters let callers pass only the image source; every argument is
		/// marshaled as a COM interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(2)]
		public virtual extern void Start([In][MarshalAs(UnmanagedType.Interface)] IImageSource ImageSource, [In][Optional][MarshalAs(UnmanagedType.Interface)] IAsyncProcessingCallback ProcessingCallback, [In][Optional][MarshalAs(UnmanagedType.Interface)] PrepareImageMode OpeningParams, [In][Optional][MarshalAs(UnmanagedType.Interface)] PageProcessingParams ProcessingParams, [In][Optional][MarshalAs(UnmanagedType.Interface)] PageSplittingParams PageSplittingParams);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern FRPage GetNextProcessedPage();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void ProcessPageAsync([In][MarshalAs(UnmanagedType.Interface)] FRPage Page, [In][MarshalAs(UnmanagedType.Interface)] PageProcessingParams Params, [In] QueuePushingModeEnum Mode);

		/// <summary>
		/// StartEx matches Start argument for argument, except that its source is an
		/// IImageSourceEx.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(5)]
		public virtual extern void StartEx([In][MarshalAs(UnmanagedType.Interface)] IImageSourceEx ImageSource, [In][Optional][MarshalAs(UnmanagedType.Interface)] IAsyncProcessingCallback ProcessingCallback, [In][Optional][MarshalAs(UnmanagedType.Interface)] PrepareImageMode OpeningParams, [In][Optional][MarshalAs(UnmanagedType.Interface)] PageProcessingParams ProcessingParams, [In][Optional][MarshalAs(UnmanagedType.Interface)] PageSplittingParams PageSplittingParams);
	}
}
