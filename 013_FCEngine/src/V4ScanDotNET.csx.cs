/*
 * Declares managed views of COM objects: barcode recognition parameters, a batch with its
 * processing operations, a callback interface whose methods receive a batch or page with progress
 * counts and messages, batch items and batch types. Every interface is ComImport, so calls go to
 * the native object through a runtime callable wrapper, and the order in which members are
 * declared fixes the vtable slot each call uses. Members reference further interfaces such as
 * pages, documents and collections, while IBatchItem's ChildItems returns another IBatchItems, so
 * items can nest. The delegates mirror the callback methods one to one.
 */
namespace FCEngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Being dual, callers can bind either through the vtable in declaration order or late through
    /// IDispatch by DispId, so both the order and the DispId values must match the native type
    /// library.
    /// </summary>
    [ComImport, Guid("C000203F-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IBarcodeRecognitionParams
    {
        /// <summary>
        /// Getter and setter share one DispId, as automation properties do; the interface pointer
        /// is passed as is, with no copying on the managed side.
        /// </summary>
        [DispId(1)]
        FCEngine.IImageProcessingParams ImageProcessingParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(2)]
        FCEngine.IBarcodeParams BarcodeParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: MarshalAs(UnmanagedType.Interface), In] set; }

        /// <summary>
        /// Strings cross as BSTRs in both directions.
        /// </summary>
        [DispId(3)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        /// <summary>
        /// With no MarshalAs, COM interop marshals this bool as a VARIANT_BOOL.
        /// </summary>
        [DispId(4)]
        bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
    }

    /// <summary>
    /// Some operations take an IIntsCollection of document or page IDs rather than single objects,
    /// so several documents can be handled in one call.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), Guid("C0002002-0000-48FF-9197-57B7554849BA")]
    public interface IBatch
    {
        /// <summary>
        /// Read-only: this interface offers no setter.
        /// </summary>
        [DispId(1)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }

        /// <summary>
        /// Declared parameterless methods still return an HRESULT natively, and the runtime turns a
        /// failing HRESULT into a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Open();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Close();

        /// <summary>
        /// Only a getter, so on this interface the value can be changed only through Open and
        /// Close.
        /// </summary>
        [DispId(4)]
        bool IsOpen { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }

        [DispId(5)]
        string Title { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(6)]
        FCEngine.IProject Project { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(7)]
        FCEngine.IDocuments Documents { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// A caller that omits DocID passes -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void Scan([In] bool Multiple, [MarshalAs(UnmanagedType.Interface), In] FCEngine.IScanningProfile Profile, [In] int DocID = -1);
        /// <summary>
        /// Only Files is required; DocID falls back to -1 through DefaultParameterValue, and the
        /// other interface arguments may be left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void AddImages([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IStringsCollection Files, [In, Optional, DefaultParameterValue(-1)] int DocID, [MarshalAs(UnmanagedType.Interface), In, Optional] FCEngine.IImageLoadingParams LoadingParams, [MarshalAs(UnmanagedType.Interface), In, Optional] FCEngine.IImageGroupingParams GroupingParams, [MarshalAs(UnmanagedType.Interface), In, Optional] FCEngine.IStringsCollection PasswordProtectedPdf, [MarshalAs(UnmanagedType.Interface), In, Optional] FCEngine.IIntsCollection DocIds);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void AddImage([MarshalAs(UnmanagedType.BStr), In] string Path);
        /// <summary>
        /// Takes IDs plus a sections collection, as Recognize does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void ApplyDocumentDefinitions([MarshalAs(UnmanagedType.Interface), In] FCEngine.IIntsCollection DocIds, [In] bool Incremental, [MarshalAs(UnmanagedType.Interface), In] FCEngine.ISectionDefinitionsCollection Sections);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void ForceApplyDocumentDefinition([MarshalAs(UnmanagedType.Interface), In] FCEngine.IIntsCollection PageIds, [MarshalAs(UnmanagedType.Interface), In] FCEngine.ISectionDefinition Section);
        /// <summary>
        /// Mode is an enum, marshaled as its underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void Recognize([MarshalAs(UnmanagedType.Interface), In] FCEngine.IIntsCollection DocIds, [In] FCEngine.RecognitionModeEnum Mode, [MarshalAs(UnmanagedType.Interface), In] FCEngine.ISectionDefinitionsCollection Sections);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void CheckRules([MarshalAs(UnmanagedType.Interface), In] FCEngine.IIntsCollection DocIds);

        /// <summary>
        /// Returns a new interface rather than writing results into an argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FCEngine.IVerificationSession StartVerification([MarshalAs(UnmanagedType.Interface), In] FCEngine.IIntsCollection DocIds);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        void Export([MarshalAs(UnmanagedType.Interface), In] FCEngine.IIntsCollection DocIds, [MarshalAs(UnmanagedType.Interface), In] FCEngine.IExportParams Params);

        /// <summary>
        /// Errors and Warnings come back as string collections that callers can read after an
        /// operation.
        /// </summary>
        [DispId(17)]
        FCEngine.IStringsCollection Errors { [MethodImpl(MethodImplOptions.InternalCall), DispId(17)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(18)]
        FCEngine.IStringsCollection Warnings { [MethodImpl(MethodImplOptions.InternalCall), DispId(18)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        void DeleteRecognitionResults([MarshalAs(UnmanagedType.Interface), In] FCEngine.IIntsCollection DocIds);

        [DispId(20)]
        FCEngine.IBatchType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(21)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall), DispId(21)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(21)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        void Disassemble([MarshalAs(UnmanagedType.Interface), In] FCEngine.IIntsCollection DocIds);
    }

    /// <summary>
    /// Declared IUnknown-based rather than dual, so the native side calls these methods only
    /// through the vtable, and their order must match the native layout exactly; no DispIds are
    /// needed.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("C000204D-0000-48FF-9197-57B7554849BA")]
    public interface IBatchEvents
    {
        /// <summary>
        /// The two counts arrive by value; the handler cannot report back through them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnBatchProgress([MarshalAs(UnmanagedType.Interface), In] FCEngine.IBatch Batch, [In] int ProcessedItemsCount, [In] int RemainingItemsCount);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnPageProgress([MarshalAs(UnmanagedType.Interface), In] FCEngine.IPage Page, [In] int Percentage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnPageRectProcessed([MarshalAs(UnmanagedType.Interface), In] FCEngine.IPage Page, [In] int RecognitionPassNumber, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRecognizerTip([MarshalAs(UnmanagedType.Interface), In] FCEngine.IPage Page, [MarshalAs(UnmanagedType.BStr), In] string RecognizerTip);
        /// <summary>
        /// ShouldTerminate is passed by reference in both directions, so a value the managed
        /// implementation writes is seen by the native caller when the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnProcessMessages([In, Out] ref bool ShouldTerminate);
        /// <summary>
        /// The page, the message text and a writable ShouldTerminate flag arrive together, so one
        /// handler can both log and answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnError([MarshalAs(UnmanagedType.Interface), In] FCEngine.IPage Page, [MarshalAs(UnmanagedType.BStr), In] string ErrorMessage, [In, Out] ref bool ShouldTerminate);
        /// <summary>
        /// MessageBoxResult is in/out: the handler receives the current value and may replace it;
        /// the meaning of Type is not defined here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnWarning([MarshalAs(UnmanagedType.Interface), In] FCEngine.IPage Page, [MarshalAs(UnmanagedType.BStr), In] string Text, [MarshalAs(UnmanagedType.BStr), In] string Title, [In] int Type, [In, Out] ref int MessageBoxResult);
    }

    /// <summary>
    /// Not visible to COM; each of the seven delegates repeats the parameter list and marshaling
    /// attributes of one IBatchEvents method, so a handler can be written against either.
    /// </summary>
    [ComVisible(false)]
    public delegate void IBatchEvents_OnBatchProgressEventHandler([MarshalAs(UnmanagedType.Interface), In] FCEngine.IBatch Batch, [In] int ProcessedItemsCount, [In] int RemainingItemsCount);

    [ComVisible(false)]
    public delegate void IBatchEvents_OnErrorEventHandler([MarshalAs(UnmanagedType.Interface), In] FCEngine.IPage Page, [MarshalAs(UnmanagedType.BStr), In] string ErrorMessage, [In, Out] ref bool ShouldTerminate);

    [ComVisible(false)]
    public delegate void IBatchEvents_OnPageProgressEventHandler([MarshalAs(UnmanagedType.Interface), In] FCEngine.IPage Page, [In] int Percentage);

    [ComVisible(false)]
    public delegate void IBatchEvents_OnPageRectProcessedEventHandler([MarshalAs(UnmanagedType.Interface), In] FCEngine.IPage Page, [In] int RecognitionPassNumber, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom);

    /// <summary>
    /// Keeps the ref bool of OnProcessMessages, so a handler assigning true changes the caller's
    /// variable.
    /// </summary>
    [ComVisible(false)]
    public delegate void IBatchEvents_OnProcessMessagesEventHandler([In, Out] ref bool ShouldTerminate);

    [ComVisible(false)]
    public delegate void IBatchEvents_OnRecognizerTipEventHandler([MarshalAs(UnmanagedType.Interface), In] FCEngine.IPage Page, [MarshalAs(UnmanagedType.BStr), In] string RecognizerTip);

    [ComVisible(false)]
    public delegate void IBatchEvents_OnWarningEventHandler([MarshalAs(UnmanagedType.Interface), In] FCEngine.IPage Page, [MarshalAs(UnmanagedType.BStr), In] string Text, [MarshalAs(UnmanagedType.BStr), In] string Title, [In] int Type, [In, Out] ref int MessageBoxResult);

    /// <summary>
    /// Type reports which kind of item this is, next to the typed accessors AsPage and AsDocument.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), Guid("C00020BF-0000-48FF-9197-57B7554849BA")]
    public interface IBatchItem
    {
        [DispId(1)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        FCEngine.BatchItemTypeEnum Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        /// <summary>
        /// AsPage and AsDocument return interface pointers.
        /// </summary>
        [DispId(3)]
        FCEngine.IPage AsPage { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        FCEngine.IDocument AsDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Returns the same collection type that holds this item, which is what lets items nest to
        /// any depth.
        /// </summary>
        [DispId(5)]
        FCEngine.IBatchItems ChildItems { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Inherits IEnumerable, so foreach in C# works on it through the enumerator returned by
    /// GetEnumerator.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), Guid("C00020C0-0000-48FF-9197-57B7554849BA")]
    public interface IBatchItems : IEnumerable
    {
        /// <summary>
        /// Declared with new so that the COM slot for GetEnumerator is part of this interface's own
        /// layout rather than only inherited.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 is the automation default member, so late-bound callers can index the
        /// collection directly; IndexerName keeps Element as the property name COM sees.
        /// </summary>
        [IndexerName("Element"), DispId(0)]
        FCEngine.IBatchItem this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        /// <summary>
        /// A plain method form of lookup by index under its own DispId, for callers that cannot use
        /// the indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FCEngine.IBatchItem Item([In] int Index);
        /// <summary>
        /// Takes the item object itself plus a target position, not an index pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Move([MarshalAs(UnmanagedType.Interface), In] FCEngine.IBatchItem BatchItem, [In] int Position);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Delete([MarshalAs(UnmanagedType.Interface), In] FCEngine.IBatchItem BatchItem);
        /// <summary>
        /// Looks up by an item's ID, not by its position in the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FCEngine.IBatchItem Find([In] int ID);
    }

    /// <summary>
    /// Exposes only a read-only Name.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), Guid("C0002076-0000-48FF-9197-57B7554849BA")]
    public interface IBatchType
    {
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Same collection pattern as IBatchItems, without Move, Delete or Find, so through this
    /// interface the list can only be read.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), Guid("C0002077-0000-48FF-9197-57B7554849BA")]
    public interface IBatchTypes : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Default member with DispId 0, as in IBatchItems.
        /// </summary>
        [IndexerName("Element"), DispId(0)]
        FCEngine.IBatchType this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FCEngine.IBatchType Item([In] int Index);
    }
}
