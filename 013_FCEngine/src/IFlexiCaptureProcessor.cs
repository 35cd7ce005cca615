/*
 * Declares the dual COM interface of the engine's processor. It accepts image sources, document
 * definitions and classification trees, returns recognized documents or page classification
 * results, and exports documents. Inputs are given through the Add and Set members.
 * RecognizeNextDocument returns one IDocument per call, and ClassifyNextPage returns one
 * IClassificationResult per call. Export writes a document under a root folder, or
 * ExportDocumentToMemory returns it as a string, with IFileExportParams carrying the settings.
 */
namespace FCEngine {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [System.Runtime.InteropServices.GuidAttribute("C000205A-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IFlexiCaptureProcessor {
        
        /// <summary>
        /// Takes a file path as a BSTR. Images can also be supplied as IImage or IImageDocument
        /// objects, or through a custom IImageSource.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void AddImageFile([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePath);
        
        /// <summary>
        /// Supplies a whole IImageSource object instead of adding images one at a time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void SetCustomImageSource([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IImageSource ImageSource);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void AddDocumentDefinitionFile([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePath);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void AddClassificationTreeFile([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePath);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void SetAssemblingMode([In()] FCEngine.AssemblingModeEnum NewValue);
        
        /// <summary>
        /// The result is a COM interface pointer, which the runtime wraps in a runtime callable
        /// wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.IDocument RecognizeNextDocument();
        
        /// <summary>
        /// Error details come back as an IProcessingError object, which the caller reads through
        /// that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.IProcessingError GetLastProcessingError();
        
        /// <summary>
        /// The default of false is compiled into each caller, so C# code that omits Retry always
        /// sends false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void ResumeProcessing([System.Runtime.InteropServices.InAttribute()] bool Retry = false);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void ResetProcessing();
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void PrepareProcessing();
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void SetForceApplyDocumentDefinition([In()] bool NewValue);
        
        /// <summary>
        /// Object counterpart of AddDocumentDefinitionFile, for a definition already held as an
        /// IDocumentDefinition.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void AddDocumentDefinition([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IDocumentDefinition DocumentDefinition);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void SetImageLoadingParams([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IImageLoadingParams ImageLoadingParams);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void SetUseFirstMatchedDocumentDefinition([In()] bool NewValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void SetDeleteBlankPages([In()] bool NewValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void ExportDocument([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IDocument Document, [In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ExportRootFolder);
        
        /// <summary>
        /// ExportParams carries OptionalAttribute with no default value, so it is marked optional
        /// in the type library. The other three parameters are required.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void ExportDocumentEx([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IDocument Document, [In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ExportRootFolder, [In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IFileExportParams ExportParams);
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.IDocument CreateDocument();
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        void SetReferenceManager([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IReferenceManager ReferenceManager);
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        void AddImage([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IImage Image);
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void AddImageDocument([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IImageDocument Image);
        
        /// <summary>
        /// Classifies pages without producing an IDocument, on a separate path from
        /// RecognizeNextDocument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.IClassificationResult ClassifyNextPage();
        
        /// <summary>
        /// FHidden only hides this member from tools that list the type library's members. Code can
        /// still call it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void SetDoNotRecognizeFields([In()] bool NewValue);
        
        /// <summary>
        /// Gives the engine an object it can call back through IProcessingCallback. A managed
        /// implementer reaches the native side as a COM callable wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void SetProcessingCallback([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IProcessingCallback ProcessingCallback);
        
        /// <summary>
        /// Object counterpart of AddClassificationTreeFile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        void AddClassificationTree([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IClassificationTree ClassificationTree);
        
        /// <summary>
        /// The export comes back as a BSTR, which the runtime turns into a managed string. Unlike
        /// ExportDocument, it takes no folder, only the document and the export settings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ExportDocumentToMemory([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IDocument Document, [In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IFileExportParams ExportParams);
    }
    
    #pragma warning disable 1591
    
    #pragma warning restore 1591
}
