/*
 * Declares the managed wrapper for the engine's COM class. Creating it with new makes the runtime
 * create the COM object registered under the class Guid, and every member is an extern stub that
 * the runtime forwards to that object. The signatures chain together: the Create methods return
 * COM parameter and helper objects, and those objects are the arguments of the open, prepare,
 * process, synthesize and export methods. The class declares no fields, so all state belongs to
 * the COM object behind it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine {
    /// <summary>
    /// ComImport with the Guid below marks this as a COM coclass, and the Guid is the class id used
    /// when an instance is created. Editing the Guid points creation at a different registered
    /// class, or at none. ClassInterfaceType.None stops a class interface from being generated, so
    /// callers reach the members through IEngine or Engine.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("11102000-0000-1056-976E-008048D53AE3")]
    public class EngineClass : IEngine, Engine {
        /// <summary>
        /// Each member pairs a DispId with InternalCall. The DispId is the dispatch id that
        /// late-bound IDispatch callers use, and InternalCall makes the runtime route the call to
        /// the COM object. The ids are not contiguous and are matched by number, so renumbering
        /// them in declaration order would break late-bound calls. PreserveSig is not set, so a
        /// failing HRESULT surfaces as an exception rather than a return value.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentProcessingParams CreateDocumentProcessingParams();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PageProcessingParams CreatePageProcessingParams();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PagePreprocessingParams CreatePagePreprocessingParams();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PageAnalysisParams CreatePageAnalysisParams();

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TableAnalysisParams CreateTableAnalysisParams();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RecognizerParams CreateRecognizerParams();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BarcodeParams CreateBarcodeParams();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageProcessingParams CreateImageProcessingParams();

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SynthesisParamsForPage CreateSynthesisParamsForPage();

        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SynthesisParamsForDocument CreateSynthesisParamsForDocument();

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ObjectsExtractionParams CreateObjectsExtractionParams();

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern OrientationDetectionParams CreateOrientationDetectionParams();

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PrepareImageMode CreatePrepareImageMode();

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JpegExtendedParams CreateJpegExtendedParams();

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TiffExtendedParams CreateTiffExtendedParams();

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Region CreateRegion();

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageModification CreateImageModification();

        /// <summary>
        /// The four coordinates default to 0. For example, CreateRectangle(10, 20) passes Left 10,
        /// Top 20, Right 0 and Bottom 0. C# compiles default values into each call site, so
        /// changing a default here reaches a caller only after that caller is recompiled.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FRRectangle CreateRectangle([In] int Left = 0, [In] int Top = 0, [In] int Right = 0, [In] int Bottom = 0);

        /// <summary>
        /// Both coordinates default to 0. CreatePoint() passes X 0 and Y 0, and CreatePoint(5)
        /// passes X 5 and Y 0.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Point CreatePoint([In] int X = 0, [In] int Y = 0);

        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Layout CreateLayout();

        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CharParams CreateCharParams();

        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ParagraphParams CreateParagraphParams();

        /// <summary>
        /// These collection objects are used as arguments elsewhere in the class. MergePatterns
        /// takes a StringsCollection of source names, PrepareImageFile returns one, and
        /// InjectTextLayerEx takes an IntsCollection as its page indices.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StringsCollection CreateStringsCollection();

        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IntsCollection CreateIntsCollection();

        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RegionsCollection CreateRegionsCollection();

        /// <summary>
        /// The export parameter objects, from here through CreateXPSExportParams, are what the
        /// ExportParams argument of RecognizeImageFile, ExportPage and ExportPagesEx receives. That
        /// argument is typed object and marshaled as IUnknown, so the compiler does not check that
        /// the params object matches the chosen FileExportFormatEnum.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PDFExportParams CreatePDFExportParams();

        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RTFExportParams CreateRTFExportParams();

        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextExportParams CreateTextExportParams();

        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern XLExportParams CreateXLExportParams();

        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern HTMLExportParams CreateHTMLExportParams();

        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern XMLExportParams CreateXMLExportParams();

        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PPTExportParams CreatePPTExportParams();

        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AltoExportParams CreateAltoExportParams();

        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EBookExportParams CreateEBookExportParams();

        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern XPSExportParams CreateXPSExportParams();

        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentAnalyzer CreateDocumentAnalyzer();

        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Exporter CreateExporter();

        /// <summary>
        /// WriteScanLog defaults to true, so CreateScanManager() with no argument passes true.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScanManager CreateScanManager([In] bool WriteScanLog = true);

        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LanguageDatabase CreateLanguageDatabase();

        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BatchProcessor CreateBatchProcessor();

        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FRDocument CreateFRDocument();

        /// <summary>
        /// ImageFileName is marshaled as a BSTR. PrepareMode is Optional, so callers may leave it
        /// out.
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FRDocument CreateFRDocumentFromImage([In] [MarshalAs(UnmanagedType.BStr)] string ImageFileName, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentInformationDictionary CreateDocumentInformationDictionary();

        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentInfo CreateDocumentInfo();

        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TrainingImage CreateTrainingImage();

        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TrainingImagesCollection CreateTrainingImagesCollection();

        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextOrientation CreateTextOrientation();

        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Hyperlink CreateHyperlink();

        /// <summary>
        /// FolderName is the same kind of argument that PrepareImageFile, PrepareBitmap,
        /// PrepareBitmapBits and PrepareDib take as their destination folder.
        /// </summary>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageDocument LoadImageDoc([In] [MarshalAs(UnmanagedType.BStr)] string FolderName);

        /// <summary>
        /// None of the six parameters is marked Optional, so C# callers must supply every one,
        /// including PageNumber, the password callback and the DocumentInfo. The result is a
        /// StringsCollection rather than an ImageDocument.
        /// </summary>
        [DispId(66)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StringsCollection PrepareImageFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.BStr)] string DestinationFolderName, [In] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In] int PageNumber, [In] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        /// <summary>
        /// In this method PrepareMode comes before PasswordCallback, and neither is optional here.
        /// </summary>
        [DispId(67)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageDocument OpenImageFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        /// <summary>
        /// The bitmap handle arrives as a 64-bit long, so a caller holding an IntPtr converts it,
        /// for example with ToInt64. The Prepare methods return void and take a destination folder.
        /// The matching Open methods return an ImageDocument instead.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareBitmap([In] long BitmapHandle, [In] [MarshalAs(UnmanagedType.BStr)] string DestinationFolderName, [In] int XResolution, [In] int YResolution, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        [DispId(69)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageDocument OpenBitmap([In] long BitmapHandle, [In] int XResolution, [In] int YResolution, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        /// <summary>
        /// PrepareBitmapBits and OpenBitmapBits share the same first seven arguments: format,
        /// width, height, byte width, the two resolutions and a raw pointer passed as long. They
        /// differ only in that Prepare also takes a destination folder.
        /// </summary>
        [DispId(70)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareBitmapBits([In] BitmapBitsFormatEnum Format, [In] int Width, [In] int Height, [In] int ByteWidth, [In] int XResolution, [In] int YResolution, [In] long RawDataPtr, [In] [MarshalAs(UnmanagedType.BStr)] string DestinationFolderName, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageDocument OpenBitmapBits([In] BitmapBitsFormatEnum Format, [In] int Width, [In] int Height, [In] int ByteWidth, [In] int XResolution, [In] int YResolution, [In] long RawDataPtr, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        [DispId(72)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MultipageImageWriter CreateMultipageImageWriter([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] ImageFileFormatEnum FileFormat);

        /// <summary>
        /// DibHglobal is passed as a long, like the other handle and pointer arguments in this
        /// class.
        /// </summary>
        [DispId(73)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareDib([In] long DibHglobal, [In] [MarshalAs(UnmanagedType.BStr)] string DestinationFolderName, [In] int XResolution, [In] int YResolution, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        [DispId(74)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageDocument OpenDib([In] long DibHglobal, [In] int XResolution, [In] int YResolution, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        /// <summary>
        /// Returns the page count as an int. The password callback is optional.
        /// </summary>
        [DispId(75)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNumberOfPagesInImageFile([In] [MarshalAs(UnmanagedType.BStr)] string ImageFilePath, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback);

        /// <summary>
        /// This single call takes the input file, the preparation mode, the processing parameters,
        /// the export format with its params object and the output name. It therefore covers
        /// opening, processing and exporting in one step.
        /// </summary>
        [DispId(76)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RecognizeImageFile([In] [MarshalAs(UnmanagedType.BStr)] string ImageFileName, [In] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In] [MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams DocumentProcessingParams, [In] FileExportFormatEnum ExportFormat, [In] [MarshalAs(UnmanagedType.IUnknown)] object ExportParams, [In] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In] [MarshalAs(UnmanagedType.BStr)] string OutputFileName);

        /// <summary>
        /// ProcessPage works on one ImageDocument and one Layout. ProcessPagesEx and
        /// SynthesizePagesEx instead take an IRecognizedPages together with document-level
        /// parameters.
        /// </summary>
        [DispId(77)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessPage([In] [MarshalAs(UnmanagedType.Interface)] ImageDocument ImageDocument, [In] [MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams ProcessingParams, [In] [MarshalAs(UnmanagedType.Interface)] Layout Layout, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        [DispId(78)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessPagesEx([In] [MarshalAs(UnmanagedType.Interface)] IRecognizedPages RecognizedPages, [In] [MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams ProcessingParams, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        [DispId(79)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SynthesizePagesEx([In] [MarshalAs(UnmanagedType.Interface)] IRecognizedPages RecognizedPages, [In] [MarshalAs(UnmanagedType.Interface)] SynthesisParamsForDocument SynthesisParamsForDocument, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        /// <summary>
        /// This method has the same signature as OpenBitmapBits but a different DispId, so the two
        /// reach separate entries on the COM object.
        /// </summary>
        [DispId(80)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageDocument OpenMemoryImageFormat10([In] BitmapBitsFormatEnum Format, [In] int Width, [In] int Height, [In] int ByteWidth, [In] int XResolution, [In] int YResolution, [In] long RawDataPtr, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        /// <summary>
        /// ExportPage writes one ImageDocument and Layout pair, while ExportPagesEx writes an
        /// IRecognizedPages. Both take the export params as an untyped IUnknown.
        /// </summary>
        [DispId(81)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExportPage([In] FileExportFormatEnum Format, [In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.Interface)] ImageDocument ImageDocument, [In] [MarshalAs(UnmanagedType.Interface)] Layout Layout, [In] [MarshalAs(UnmanagedType.IUnknown)] object ExportParams, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        [DispId(82)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExportPagesEx([In] FileExportFormatEnum Format, [In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.Interface)] IRecognizedPages RecognizedPages, [In] [MarshalAs(UnmanagedType.IUnknown)] object ExportParams, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        /// <summary>
        /// ConvertLanguageIdToLCID and ConvertLCIDToLanguageId form a conversion pair between
        /// LanguageIdEnum and an int Win32 locale id.
        /// </summary>
        [DispId(83)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ConvertLanguageIdToLCID([In] LanguageIdEnum LanguageId);

        [DispId(84)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern LanguageIdEnum ConvertLCIDToLanguageId([In] int Win32Locale);

        /// <summary>
        /// CreateEmptyUserPattern, EditUserPattern and TrainUserPattern all identify the pattern by
        /// a BSTR file name.
        /// </summary>
        [DispId(89)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateEmptyUserPattern([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(90)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EditUserPattern([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Flags is a plain int, so the compiler does not restrict which values can be passed.
        /// </summary>
        [DispId(91)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TrainUserPattern([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.Interface)] TrainingImagesCollection TrainingImages, [In] [MarshalAs(UnmanagedType.BStr)] string CharacterOrLigature, [In] int Flags, [In] TextTypeEnum TextType);

        /// <summary>
        /// Takes the source names as a StringsCollection, which a caller can obtain from
        /// CreateStringsCollection, and writes the result to one destination name.
        /// </summary>
        [DispId(92)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MergePatterns([In] [MarshalAs(UnmanagedType.Interface)] StringsCollection SourceFilesNames, [In] [MarshalAs(UnmanagedType.BStr)] string DestinationFileName);

        /// <summary>
        /// WriteMethodCalls defaults to true, so StartLogging with only a file name passes true.
        /// StopLogging takes no arguments.
        /// </summary>
        [DispId(93)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartLogging([In] [MarshalAs(UnmanagedType.BStr)] string LogFileName, [In] bool WriteMethodCalls = true);

        [DispId(94)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopLogging();

        /// <summary>
        /// LoadFlags is a FREngineModuleEnum.
        /// </summary>
        [DispId(95)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadModule([In] FREngineModuleEnum LoadFlags);

        /// <summary>
        /// LoadProfile takes a file name, while LoadPredefinedProfile takes a profile name. Both
        /// are marshaled as BSTRs.
        /// </summary>
        [DispId(96)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadProfile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(97)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadPredefinedProfile([In] [MarshalAs(UnmanagedType.BStr)] string ProfileName);

        /// <summary>
        /// Reserved has a default that, like every C# optional default, is compiled into each
        /// caller that omits it.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ILicenses GetAvailableLicenses([In] [MarshalAs(UnmanagedType.BStr)] string ProjectId, [In] [MarshalAs(UnmanagedType.BStr)] string Reserved = "0");

        /// <summary>
        /// Accepts an ILicense. IsSharedCPUCoresMode defaults to false, so
        /// SetCurrentLicense(license) passes false.
        /// </summary>
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCurrentLicense([In] [MarshalAs(UnmanagedType.Interface)] ILicense TargetLicense, [In] bool IsSharedCPUCoresMode = false);

        /// <summary>
        /// HGlobal is a 64-bit long, so an IntPtr must be converted before the call.
        /// </summary>
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageDocument LoadImageDocFromMemory([In] long HGlobal);

        [DispId(104)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageDocument LoadImageDocFromFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Here Callback comes before PrepareMode, which is the reverse of the order in
        /// OpenImageFile. Their types differ, so a positional swap fails to compile, but named
        /// arguments make the intent plain. FileName has a compiled-in default, so callers may
        /// leave it out.
        /// </summary>
        [DispId(105)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageDocument OpenImageFileFromMemory([In] long HGlobal, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback Callback, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In] [MarshalAs(UnmanagedType.BStr)] string FileName = "0");

        /// <summary>
        /// Params is optional. A ClassificationParams object for it comes from
        /// CreateClassificationParams.
        /// </summary>
        [DispId(106)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ClassificationTrainer OpenClassificationTrainer([In] [MarshalAs(UnmanagedType.BStr)] string PathToData, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] ClassificationParams Params);

        [DispId(107)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ClassificationEtalon OpenClassificationEtalon([In] [MarshalAs(UnmanagedType.BStr)] string EtalonPath);

        [DispId(108)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PageSplittingParams CreatePageSplittingParams();

        /// <summary>
        /// TypeLibFunc FHidden marks the method as hidden from type library browsers. It can still
        /// be called.
        /// </summary>
        [DispId(109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReceiptSynthesisParams CreateReceiptSynthesisParams();

        [DispId(110)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReceiptEtalon CreateReceiptEtalon();

        [DispId(111)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ClassificationParams CreateClassificationParams();

        /// <summary>
        /// A bool return on a COM method is marshaled by default as a VARIANT_BOOL. The password
        /// callback is optional.
        /// </summary>
        [DispId(113)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsPdfWithTextualContent([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback Callback);

        /// <summary>
        /// Registers a callback object with the COM side. RestartLicensing reports its outcome as a
        /// bool.
        /// </summary>
        [DispId(114)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLicensingConnectionRecoveryCallback([In] [MarshalAs(UnmanagedType.Interface)] ILicensingConnectionRecoveryCallback Callback);

        [DispId(115)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RestartLicensing();

        /// <summary>
        /// Every argument after the two PDF file names is optional. InjectTextLayerEx extends this
        /// list with page indices and processing events.
        /// </summary>
        [DispId(116)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InjectTextLayer([In] [MarshalAs(UnmanagedType.BStr)] string SourcePdfFile, [In] [MarshalAs(UnmanagedType.BStr)] string TargetPdfFile, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams DocumentProcessingParams);

        [DispId(118)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmptyPageDetectionParams CreateEmptyPageDetectionParams();

        /// <summary>
        /// Unlike CreateMultipageImageWriter, this method also takes an ExtendedParams object
        /// marshaled as IUnknown. It accepts any COM object, such as the results of
        /// CreateJpegExtendedParams, CreateTiffExtendedParams or CreatePngExtendedParams, without
        /// compile-time checking.
        /// </summary>
        [DispId(120)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MultipageImageWriter CreateMultipageImageWriterEx([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] ImageFileFormatEnum FileFormat, [In] [MarshalAs(UnmanagedType.IUnknown)] object ExtendedParams);

        [DispId(121)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PngExtendedParams CreatePngExtendedParams();

        /// <summary>
        /// Hidden from type library browsing like the receipt methods. CountriesOfOrigin is a plain
        /// int.
        /// </summary>
        [DispId(122)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICommodityTrainer OpenCommodityTrainer([In] [MarshalAs(UnmanagedType.BStr)] string PathToData, [In] int CountriesOfOrigin);

        [DispId(123)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICommodityEtalon OpenCommodityEtalon([In] [MarshalAs(UnmanagedType.BStr)] string EtalonPath);

        /// <summary>
        /// Registers an IParallelProcessingCallback object with the COM side.
        /// </summary>
        [DispId(124)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetParallelProcessingCallback([In] [MarshalAs(UnmanagedType.Interface)] IParallelProcessingCallback Callback);

        /// <summary>
        /// Params is an untyped IUnknown, as in the export methods, and PagesCount is a plain int.
        /// </summary>
        [DispId(125)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IExportFileWriter CreateExportFileWriter([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] FileExportFormatEnum ExportFormat, [In] [MarshalAs(UnmanagedType.IUnknown)] object Params, [In] int PagesCount);

        /// <summary>
        /// Adds PageIndices, an IntsCollection, and ProcessingEvents to the InjectTextLayer
        /// arguments. All trailing parameters are optional, so callers may stop after any of them.
        /// </summary>
        [DispId(126)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InjectTextLayerEx([In] [MarshalAs(UnmanagedType.BStr)] string SourcePdfFile, [In] [MarshalAs(UnmanagedType.BStr)] string TargetPdfFile, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams DocumentProcessingParams, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IntsCollection PageIndices, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IProcessingEvents ProcessingEvents);
    }
}
