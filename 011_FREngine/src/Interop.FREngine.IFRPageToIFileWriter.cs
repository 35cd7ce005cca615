/*
 * COM interop declarations for page objects, page collections, rectangles and file adapter and
 * writer objects, with the event sink interfaces and matching managed delegates. Each method is an
 * InternalCall stub with no managed body, so the runtime forwards every call to the underlying COM
 * object through the interface's vtable. Slots follow declaration order, so reordering, inserting
 * or removing members breaks the binding to the native object. The dual interfaces also carry
 * DispIds for late-bound IDispatch callers. The event interfaces derive only from IUnknown, and
 * each delegate mirrors one sink method's parameter list.
 */
#pragma warning disable 109

namespace FREngine
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	/// <summary>
	/// Dual, non-extensible page interface. The DispIds have gaps and must keep the values given
	/// here, because late-bound callers look members up by these numbers rather than by slot
	/// position.
	/// </summary>
	[ComImport]
	[TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible) | TypeLibTypeFlags.FDispatchable)))]
	[Guid("11101081-0000-1056-976E-008048D53AE3")]
	public interface IFRPage
	{
		/// <summary>
		/// Parameters marked Optional may be left out by C# callers, so the whole pipeline can run
		/// with only the parameter objects that are actually needed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void PreprocessAnalyzeRecognize([In, Optional, MarshalAs(UnmanagedType.Interface)] PageProcessingParams PageProcessingParams);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void Preprocess([In, Optional, MarshalAs(UnmanagedType.Interface)] PagePreprocessingParams PreprocessingParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] RecognizerParams RecognizerParams);
		/// <summary>
		/// Takes a single extraction parameter object, and even that may be omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void CorrectGeometricalDistortions([In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams);
		/// <summary>
		/// The result comes back as a COM interface pointer, which is marshalled to the
		/// TextOrientation type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TextOrientation DetectOrientation([In, Optional, MarshalAs(UnmanagedType.Interface)] OrientationDetectionParams OrientationParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] RecognizerParams RecognizerParams);
		/// <summary>
		/// Unlike most methods here, ExtractionParams is required and not Optional. The two int
		/// bounds are passed by value and the detected value is returned as a plain int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		int DetectResolution([In, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams, [In] int MinResolution, [In] int MaxResolution);
		/// <summary>
		/// The three out parameters are filled by the COM call and give back the direction and the
		/// start and end split positions. They take a TextOrientation, which DetectOrientation
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void FindPageSplitPosition([In, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams, [In, MarshalAs(UnmanagedType.Interface)] TextOrientation TextOrientation, out PageSplitDirectionEnum SplitDirection, out int StartSplitPosition, out int EndSplitPosition);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void Analyze([In, Optional, MarshalAs(UnmanagedType.Interface)] PageAnalysisParams AnalysisParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] RecognizerParams RecognizerParams);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		void ExtractBarcodes([In, Optional, MarshalAs(UnmanagedType.Interface)] BarcodeParams BarcodeParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		void AnalyzeRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region, [In, Optional, MarshalAs(UnmanagedType.Interface)] PageAnalysisParams AnalysisParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] RecognizerParams RecognizerParams);
		/// <summary>
		/// The table is picked by an int block index rather than a Region object. Behaviour for an
		/// out-of-range index is decided by the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		void AnalyzeTable([In] int BlockIndex, [In, Optional, MarshalAs(UnmanagedType.Interface)] PageAnalysisParams AnalysisParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] RecognizerParams RecognizerParams);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		void Recognize([In, Optional, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForPage SynthesisParamsForPage, [In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams);
		/// <summary>
		/// The BlockIndices collection is required, while both parameter objects may be omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		void RecognizeBlocks([In, MarshalAs(UnmanagedType.Interface)] IntsCollection BlockIndices, [In, Optional, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForPage SynthesisParamsForPage, [In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		void Synthesize([In, Optional, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForDocument SynthesisParamsForDocument);
		/// <summary>
		/// The file name is marshalled as a BSTR. ExportParams is typed as a bare IUnknown object,
		/// so a parameter object of any kind can be passed, and IUnknownConstant marks its omitted
		/// default as an IUnknown constant.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		void Export([In, MarshalAs(UnmanagedType.BStr)] string ExportFileName, [In] FileExportFormatEnum Format, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object ExportParams);
		/// <summary>
		/// The bool argument is passed in, and a separate bool result comes back from the COM call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		bool Flush([In] bool IsSaveRequired);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		void Undo();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		void Redo();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		void Update();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		[return: MarshalAs(UnmanagedType.Interface)]
		BusinessCard SynthesizeBusinessCard([In, MarshalAs(UnmanagedType.Interface)] Region Region);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ClassificationClasses Classify([In, MarshalAs(UnmanagedType.Interface)] ClassificationEtalon ClassificationEtalon);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		void LearnCheckmarks([In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams);
		/// <summary>
		/// FHidden marks this member as hidden in the type library, but it can still be called
		/// through this interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Receipt SynthesizeReceipt([In, MarshalAs(UnmanagedType.Interface)] ReceiptSynthesisParams Params);
		/// <summary>
		/// NeedCheckBarcodes is the only parameter in this interface with a C# default value, which
		/// is false. The other two are Optional objects.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		bool IsEmpty([In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] RecognizerParams RecognizerParams, [In] bool NeedCheckBarcodes = false);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ClassificationClasses ClassifyEx([In, MarshalAs(UnmanagedType.Interface)] ClassificationEtalon ClassificationEtalon, [In, MarshalAs(UnmanagedType.BStr)] string Features);
		/// <summary>
		/// Has the same shape as IsEmpty, except that the trailing bool is replaced by an optional
		/// EmptyPageDetectionParams object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		bool IsEmptyEx([In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] RecognizerParams RecognizerParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] EmptyPageDetectionParams EmptyPageDetectionParams);
	}
	/// <summary>
	/// Page event sink, derived from IUnknown only, so it has no DispIds and relies purely on slot
	/// order. Three callbacks take Cancel by reference, so a handler's change to it is passed back
	/// to the caller.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("11101083-0000-1056-976E-008048D53AE3")]
	public interface IFRPageEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnProgress([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int Percentage, [In, Out] ref bool Cancel);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnWarning([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, MarshalAs(UnmanagedType.BStr)] string Warning, [In, Out] ref bool Cancel);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRegionProcessed([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int RecognitionPassNumber, [In, MarshalAs(UnmanagedType.Interface)] Region Region, [In, Out] ref bool Cancel);
		/// <summary>
		/// This is the only page callback without a Cancel argument, so it can report a stage but
		/// cannot stop processing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnPageProcessed([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] PageProcessingStageEnum Stage);
	}
	/// <summary>
	/// ComVisible(false) keeps these delegates out of COM exposure. Each one copies its sink
	/// method's signature, including the marshalling attributes and ref Cancel.
	/// </summary>
	[ComVisible(false)]
	public delegate void IFRPageEvents_OnPageProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] PageProcessingStageEnum Stage);
	[ComVisible(false)]
	public delegate void IFRPageEvents_OnProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int Percentage, [In, Out] ref bool Cancel);
	[ComVisible(false)]
	public delegate void IFRPageEvents_OnRegionProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int RecognitionPassNumber, [In, MarshalAs(UnmanagedType.Interface)] Region Region, [In, Out] ref bool Cancel);
	[ComVisible(false)]
	public delegate void IFRPageEvents_OnWarningEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, MarshalAs(UnmanagedType.BStr)] string Warning, [In, Out] ref bool Cancel);
	/// <summary>
	/// A dual page collection that is not marked non-extensible. It extends IEnumerable so foreach
	/// can walk the pages.
	/// </summary>
	[ComImport]
	[TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))))]
	[Guid("11101082-0000-1056-976E-008048D53AE3")]
	public interface IFRPages : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// Returns one page by int position. Range checking for Index is done by the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FRPage Item([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void DeleteAt(int Index);
		/// <summary>
		/// Takes the new order as an IntsCollection rather than a managed array.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Renumber([MarshalAs(UnmanagedType.Interface)] IntsCollection NewOrder);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Swap(int FirstIndex, int SecondIndex);
		/// <summary>
		/// Looks up a page object and returns its position as an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		int IndexOf([In, MarshalAs(UnmanagedType.Interface)] FRPage Page);
	}
	/// <summary>
	/// Collection event sink, derived from IUnknown only. None of its callbacks take a Cancel
	/// argument.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("11101086-0000-1056-976E-008048D53AE3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFRPagesEvents
	{
		/// <summary>
		/// The removed page is passed along with its former index, so a handler still gets the page
		/// object itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PageRemoved([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In, MarshalAs(UnmanagedType.Interface)] FRPage Page, [In] int Index);
		/// <summary>
		/// Only the index of the added page is passed, not the page object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PageAdded([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PagesRenumbered([MarshalAs(UnmanagedType.Interface)] FRPages Sender);
	}
	[ComVisible(false)]
	public delegate void IFRPagesEvents_PageAddedEventHandler([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In] int Index);
	[ComVisible(false)]
	public delegate void IFRPagesEvents_PageRemovedEventHandler([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In, MarshalAs(UnmanagedType.Interface)] FRPage Page, [In] int Index);
	[ComVisible(false)]
	public delegate void IFRPagesEvents_PagesRenumberedEventHandler([MarshalAs(UnmanagedType.Interface)] FRPages Sender);
	/// <summary>
	/// SetRectangle takes a width and height, while SetRectangleFromLTRB takes right and bottom
	/// edges, so callers must pick the method that matches their coordinates.
	/// </summary>
	[ComImport]
	[Guid("11101085-0000-1056-976E-008048D53AE3")]
	[TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible) | TypeLibTypeFlags.FDispatchable)))]
	public interface IFRRectangle
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void SetRectangle([In] int Left, [In] int Top, [In] int Width, [In] int Height);
		/// <summary>
		/// Takes another FRRectangle as its source.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] FRRectangle From);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void SetRectangleFromLTRB([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
	}
	/// <summary>
	/// The FHidden flag hides this collection from type library browsers. It exposes only
	/// enumeration and indexed access, with no methods that change it.
	/// </summary>
	[ComImport]
	[TypeLibType(((TypeLibTypeFlags)(((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible) | TypeLibTypeFlags.FDispatchable) | TypeLibTypeFlags.FHidden)))]
	[Guid("11101126-0000-1056-976E-008048D53AE3")]
	public interface IFRRectangles : IEnumerable
	{
		/// <summary>
		/// Redeclared with new, as in IFRPages.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FRRectangle Item([In] int Index);
	}
	/// <summary>
	/// IUnknown-based, non-extensible interface made of three parameterless getters. The strings
	/// come back as BSTRs and the page list as an IntsCollection.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(((TypeLibTypeFlags)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)))]
	[Guid("111010E3-0000-1056-976E-008048D53AE3")]
	public interface IFileAdapter
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFileName();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetPassword();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IntsCollection GetPagesToProcess();
	}
	/// <summary>
	/// IUnknown-based writer interface with Open, Write and Close slots in that fixed vtable order.
	/// </summary>
	[ComImport]
	[TypeLibType(((TypeLibTypeFlags)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)))]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("1110112F-0000-1056-976E-008048D53AE3")]
	public interface IFileWriter
	{
		/// <summary>
		/// BufferSize is passed by reference, so the implementation can read the proposed size and
		/// change it before returning.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Open([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Out] ref int BufferSize);
		/// <summary>
		/// The data arrives as a SAFEARRAY of VT_UI1 elements, which is marshalled to a managed
		/// byte array.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Write([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] byte[] Data);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Close();
	}
}
