/*
 * Declares managed COM interop bindings in the FREngine namespace: an HRESULT constant, two enums,
 * and three ComImport classes whose extern members have no managed bodies. Instead, the runtime
 * routes each call to the native COM object behind the wrapper. Creating one of these classes with
 * new starts the COM class whose CLSID is given in its Guid attribute. FRDocumentClass is the
 * largest: it takes image input from files, memory or streams, runs processing over the whole
 * document or chosen page indices, and exports to a file or a writer.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Groups HRESULT values that callers compare against COMException.HResult when a native call
    /// fails.
    /// </summary>
    public static class ErrorCodes
    {
        /// <summary>
        /// Kept as a signed int so it compares directly with COMException.HResult without casts.
        /// </summary>
        public const int FREN_E_PATTERN_TRAINING_ABORTED = -2147221503;
    }

    /// <summary>
    /// Values are numbered explicitly, so reordering the members does not change what is sent to
    /// native code. Each number must still match the native side.
    /// </summary>
    public enum FREngineModuleEnum
    {
        FREM_ImageSupport = 0,
        FREM_Export = 1,
        FREM_DocumentAnalyzer = 2,
        FREM_Recognizer = 3,
        FREM_RecognizerHP = 4,
        FREM_PDF = 5,
        FREM_FREngineProcessor = 6,
        FREM_ChineseTraditionalPatterns = 7,
        FREM_ChineseSimplifiedPatterns = 8,
        FREM_JapanesePatterns = 9,
        FREM_KoreanPatterns = 10,
        FREM_EuropeanPatterns = 11
    }

    /// <summary>
    /// Values are implicit, so EHL_None is 0 and EHL_AllText is 4. Inserting or reordering members
    /// shifts every later value that is sent to native code.
    /// </summary>
    public enum ErrorHighlightLevelEnum
    {
        EHL_None,
        EHL_Scanty,
        EHL_Standard,
        EHL_Thorough,
        EHL_AllText
    }

    /// <summary>
    /// ClassInterfaceType.None means no managed class interface is generated; callers reach the
    /// members through IEnumDictionaryWords or EnumDictionaryWords.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("11102031-0000-1056-976E-008048D53AE3")]
    public class EnumDictionaryWordsClass : IEnumDictionaryWords, EnumDictionaryWords {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Reset();
        /// <summary>
        /// The marshaller converts the returned BSTR to a managed string and frees the native copy.
        /// Confidence is written by native code alongside each returned string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Next(out int Confidence);
    }

    /// <summary>
    /// Exposes one native description object through several typed views. The DispId values
    /// identify members for late-bound IDispatch callers, so changing one redirects those calls.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("11102064-0000-1056-976E-008048D53AE3")]
    public class ExternalDictionaryDescriptionClass : IExternalDictionaryDescription, ExternalDictionaryDescription {
        /// <summary>
        /// UnmanagedType.Interface makes the result arrive as a runtime callable wrapper. Each
        /// GetAs call is a separate native round trip, so cache the result if it is used
        /// repeatedly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StandardDictionaryDescription GetAsStandardDictionaryDescription();
        
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UserDictionaryDescription GetAsUserDictionaryDescription();
        
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RegExpDictionaryDescription GetAsRegExpDictionaryDescription();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ExternalDictionaryDescription GetAsExternalDictionaryDescription();
        
        /// <summary>
        /// A managed object passed here is exposed to native code through a COM callable wrapper.
        /// That wrapper keeps the object alive while native code holds a reference to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        public virtual extern void SetDictionary([In, MarshalAs(UnmanagedType.Interface)] IExternalDictionary Dictionary);
    }

    /// <summary>
    /// ComSourceInterfaces lists four event interfaces as one string, each name ending in a null
    /// character and the list ending in two. The *_Event interfaces let managed code subscribe to
    /// those native events with ordinary C# event syntax.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("FREngine.DIFRDocumentEvents\0FREngine.IFRDocumentEvents\0FREngine.DIFRDocumentEventsEx\0FREngine.IFRDocumentEventsEx\0\0"), Guid("1110206F-0000-1056-976E-008048D53AE3")]
    public class FRDocumentClass : IFRDocument, FRDocument, DIFRDocumentEvents_Event, IFRDocumentEvents_Event, DIFRDocumentEventsEx_Event, IFRDocumentEventsEx_Event {
        /// <summary>
        /// The parameters object is [Optional], so callers may omit it and null is passed to native
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Process([In, MarshalAs(UnmanagedType.Interface), Optional] DocumentProcessingParams DocumentProcessingParams);

        /// <summary>
        /// PageIndices has no Optional marker, so unlike Process the caller must always supply the
        /// page collection.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessPages([In, MarshalAs(UnmanagedType.Interface)] IntsCollection PageIndices, [In, Optional, MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams DocumentProcessingParams);
        
        /// <summary>
        /// Every parameter is optional, so a bare Preprocess() call passes null for all four
        /// settings objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void Preprocess([In, Optional, MarshalAs(UnmanagedType.Interface)] PagePreprocessingParams PreprocessingParams, [MarshalAs(UnmanagedType.Interface), Optional, In] ObjectsExtractionParams ExtractionParams, [Optional, MarshalAs(UnmanagedType.Interface), In] RecognizerParams RecognizerParams, [Optional, MarshalAs(UnmanagedType.Interface), In] PageSplittingParams SplittingParams);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void PreprocessPages([In, MarshalAs(UnmanagedType.Interface)] IntsCollection PageIndices, [In, Optional, MarshalAs(UnmanagedType.Interface)] PagePreprocessingParams PreprocessingParams, [In, MarshalAs(UnmanagedType.Interface), Optional] ObjectsExtractionParams ExtractionParams, [In, MarshalAs(UnmanagedType.Interface), Optional] RecognizerParams RecognizerParams, [MarshalAs(UnmanagedType.Interface), In, Optional] PageSplittingParams SplittingParams);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void Analyze([In, Optional, MarshalAs(UnmanagedType.Interface)] PageAnalysisParams AnalysisParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] RecognizerParams RecognizerParams);
        
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AnalyzePages([In, MarshalAs(UnmanagedType.Interface)] IntsCollection PageIndices, [In, Optional, MarshalAs(UnmanagedType.Interface)] PageAnalysisParams AnalysisParams, [In, MarshalAs(UnmanagedType.Interface), Optional] ObjectsExtractionParams ExtractionParams, [MarshalAs(UnmanagedType.Interface), In, Optional] RecognizerParams RecognizerParams);

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Recognize([In, MarshalAs(UnmanagedType.Interface), Optional] SynthesisParamsForPage SynthesisParamsForPage, [Optional, MarshalAs(UnmanagedType.Interface), In] ObjectsExtractionParams ExtractionParams);
        
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RecognizePages([In, MarshalAs(UnmanagedType.Interface)] IntsCollection PageIndices, [In, Optional, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForPage SynthesisParamsForPage, [In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void Synthesize([In, MarshalAs(UnmanagedType.Interface), Optional] SynthesisParamsForDocument SynthesisParamsForDocument);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void SynthesizePages([In, MarshalAs(UnmanagedType.Interface)] IntsCollection PageIndices, [In, Optional, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForDocument SynthesisParamsForDocument);

        /// <summary>
        /// ExportParams is typed object and marshalled as IUnknown, so any COM-visible settings
        /// object can be passed, and native code decides how to interpret it for Format.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void Export([MarshalAs(UnmanagedType.BStr), In] string ExportFileName, [In] FileExportFormatEnum Format, [MarshalAs(UnmanagedType.IUnknown), In] object ExportParams);
        
        /// <summary>
        /// AdditionalFiles and AdditionalDirectories are out parameters that native code fills with
        /// collections of strings. Callers receive them only after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void ExportPages([MarshalAs(UnmanagedType.BStr), In] string ExportFileName, [In] FileExportFormatEnum Format, [In, MarshalAs(UnmanagedType.IUnknown)] object ExportParams, [MarshalAs(UnmanagedType.Interface), In, Optional] IntsCollection PageIndices, [MarshalAs(UnmanagedType.Interface), Optional] out StringsCollection AdditionalFiles, [Optional, MarshalAs(UnmanagedType.Interface)] out StringsCollection AdditionalDirectories);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void AddImageFile([MarshalAs(UnmanagedType.BStr), In] string ImageFileName, [In, Optional, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In, Optional, MarshalAs(UnmanagedType.Interface)] IntsCollection PageIndices);
        
        /// <summary>
        /// Password is marshalled as a BSTR like the file name. This variant takes the password
        /// directly, unlike the callback variant below.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddImageFileWithPassword([MarshalAs(UnmanagedType.BStr), In] string ImageFileName, [MarshalAs(UnmanagedType.BStr), In] string Password, [In, Optional, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [MarshalAs(UnmanagedType.Interface), Optional, In] IntsCollection PageIndices);

        /// <summary>
        /// Callback is required here, while the memory and stream variants accept it as optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern void AddImageFileWithPasswordCallback([MarshalAs(UnmanagedType.BStr), In] string ImageFileName, [MarshalAs(UnmanagedType.Interface), In] IImagePasswordCallback Callback, [Optional, MarshalAs(UnmanagedType.Interface), In] PrepareImageMode PrepareMode, [In, Optional, MarshalAs(UnmanagedType.Interface)] IntsCollection PageIndices);

        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddImageDocument([MarshalAs(UnmanagedType.Interface), In] ImageDocument ImageDocument);
        
        /// <summary>
        /// HGlobal is declared as a 64-bit integer, so an IntPtr handle must be converted, for
        /// example with ToInt64, before the call. When FileName is omitted, the literal string "0"
        /// is sent.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddImageFileFromMemory([In] long HGlobal, [In, Optional, MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback Callback, [In, MarshalAs(UnmanagedType.Interface), Optional] PrepareImageMode PrepareMode, [In, Optional, MarshalAs(UnmanagedType.Interface)] IntsCollection PageIndices, [MarshalAs(UnmanagedType.BStr), In] string FileName = "0");

        /// <summary>
        /// Ends the native document's use through this wrapper; the wrapper object itself is
        /// released separately from this call.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        
        /// <summary>
        /// Path crosses the boundary as a BSTR. SaveToFolder and LoadFromFolder both take a folder
        /// path rather than a file.
        /// </summary>
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveToFolder([MarshalAs(UnmanagedType.BStr), In] string Path);
        
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromFolder([In, MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Adds an existing FRPage wrapper; the native side receives its interface pointer, not a
        /// managed copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        public virtual extern void AddPage([MarshalAs(UnmanagedType.Interface), In] FRPage Page);
        
        /// <summary>
        /// None of the three parameters is Optional here. The method also returns a SplitRegions
        /// collection as an interface wrapper instead of changing the document directly.
        /// </summary>
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SplitRegions SplitPages([MarshalAs(UnmanagedType.Interface), In] IntsCollection PageIndices, [MarshalAs(UnmanagedType.Interface), In] PageSplittingParams PageSplittingParams, [In, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams);
        
        /// <summary>
        /// Stream is a managed or native object implementing IReadStream that native code reads
        /// from. FileName defaults to "0" when it is omitted, as it does for the memory variant.
        /// </summary>
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddImageFileFromStream([MarshalAs(UnmanagedType.Interface), In] IReadStream Stream, [Optional, MarshalAs(UnmanagedType.Interface), In] IImagePasswordCallback Callback, [In, Optional, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In, MarshalAs(UnmanagedType.Interface), Optional] IntsCollection PageIndices, [MarshalAs(UnmanagedType.BStr), In] string FileName = "0");
        
        /// <summary>
        /// Output goes to FileWriter instead of to disk. Format and ExportParams are passed in the
        /// same way as in Export.
        /// </summary>
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExportToMemory([MarshalAs(UnmanagedType.Interface), In] IFileWriter FileWriter, [In] FileExportFormatEnum Format, [In, MarshalAs(UnmanagedType.IUnknown)] object ExportParams);
    }
}
