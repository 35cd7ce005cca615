namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Engine object
    /// </summary>
    /// <remarks>
    /// <para>
    /// Use this object to create processing, export and other auxiliary objects.
    /// </para>
    /// </remarks>
    [ComImport]
    [Guid("11101000-0000-1056-976E-008048D53AE3")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IEngine
    {
        /// <summary>
        /// Creates processing params object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentProcessingParams CreateDocumentProcessingParams();

        /// <summary>
        /// Creates page processing params object
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PageProcessingParams CreatePageProcessingParams();

        /// <summary>
        /// Creates pre-processing params object
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PagePreprocessingParams CreatePagePreprocessingParams();

        /// <summary>
        /// Creates page analysis params object
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PageAnalysisParams CreatePageAnalysisParams();

        /// <summary>
        /// Creates table analysis params object
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TableAnalysisParams CreateTableAnalysisParams();

        /// <summary>
        /// Creates an object of recognition parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RecognizerParams CreateRecognizerParams();

        /// <summary>
        /// Creates an object of barcode parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BarcodeParams CreateBarcodeParams();

        /// <summary>
        /// Creates an object with image processing parameters
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageProcessingParams CreateImageProcessingParams();

        /// <summary>
        /// Creates synthesis params object for a page
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SynthesisParamsForPage CreateSynthesisParamsForPage();

        /// <summary>
        /// Creates synthesis params object for document
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SynthesisParamsForDocument CreateSynthesisParamsForDocument();

        /// <summary>
        /// Creates an object with objects extraction parameters
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ObjectsExtractionParams CreateObjectsExtractionParams();

        /// <summary>
        /// Creates an object with parameters for page orientation detection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OrientationDetectionParams CreateOrientationDetectionParams();

        /// <summary>
        /// Creates object with image import parameters
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PrepareImageMode CreatePrepareImageMode();

        /// <summary>
        /// Creates an object for setting the extended parameters when working with JPEG images.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        JpegExtendedParams CreateJpegExtendedParams();

        /// <summary>
        /// Creates an object for setting the extended parameters when working with TIFF images.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TiffExtendedParams CreateTiffExtendedParams();

        /// <summary>
        /// Creates the region object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Region CreateRegion();

        /// <summary>
        /// Creates the Image Modification object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageModification CreateImageModification();

        /// <summary>
        /// Create the rectangle object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRRectangle CreateRectangle([In] int Left = 0, [In] int Top = 0, [In] int Right = 0, [In] int Bottom = 0);

        /// <summary>
        /// Creates a point object
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Point CreatePoint([In] int X = 0, [In] int Y = 0);

        /// <summary>
        /// Creates a Layout object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Layout CreateLayout();

        /// <summary>
        /// Creates an object containing character parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CharParams CreateCharParams();

        /// <summary>
        /// Creates an object containing paragraph parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ParagraphParams CreateParagraphParams();

        /// <summary>
        /// Creates a collection of strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StringsCollection CreateStringsCollection();

        /// <summary>
        /// Creates a collection of integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IntsCollection CreateIntsCollection();

        /// <summary>
        /// Creates a collection of regions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RegionsCollection CreateRegionsCollection();

        /// <summary>
        /// Creates an object with PDF export parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PDFExportParams CreatePDFExportParams();

        /// <summary>
        /// Creates an object with RTF export parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RTFExportParams CreateRTFExportParams();

        /// <summary>
        /// Creates an object with text export parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextExportParams CreateTextExportParams();

        /// <summary>
        /// Creates an object with XL export parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XLExportParams CreateXLExportParams();

        /// <summary>
        /// Creates an object with HTML export parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HTMLExportParams CreateHTMLExportParams();

        /// <summary>
        /// Creates an object with XML export parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(42)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XMLExportParams CreateXMLExportParams();

        /// <summary>
        /// Creates an object with PPT export parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(43)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PPTExportParams CreatePPTExportParams();

        /// <summary>
        /// Creates an object with ALTO export parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(44)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AltoExportParams CreateAltoExportParams();

        /// <summary>
        /// Creates an object with e-book export parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(45)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EBookExportParams CreateEBookExportParams();

        /// <summary>
        /// Creates an object with XPS export parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(46)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XPSExportParams CreateXPSExportParams();

        /// <summary>
        /// Creates a document analyzer object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(47)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentAnalyzer CreateDocumentAnalyzer();

        /// <summary>
        /// Creates an exporter object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(48)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Exporter CreateExporter();

        /// <summary>
        /// Creates a scan manager object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(49)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScanManager CreateScanManager([In] bool WriteScanLog = true);

        /// <summary>
        /// Creates a language database object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.Interface)]
        LanguageDatabase CreateLanguageDatabase();

        /// <summary>
        /// Creates a batch processor object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchProcessor CreateBatchProcessor();

        /// <summary>
        /// Creates an empty document object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRDocument CreateFRDocument();

        /// <summary>
        /// Creates a new <see cref="FRDocument"/> object from the specified image file.
        /// </summary>
        /// <param name="ImageFileName">Path to the file containing the image.</param>
        /// <param name="PrepareMode">An optional parameter specifying advanced import settings.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRDocument CreateFRDocumentFromImage([In] [MarshalAs(UnmanagedType.BStr)] string ImageFileName, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        /// <summary>
        /// Creates a document information dictionary object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentInformationDictionary CreateDocumentInformationDictionary();

        /// <summary>
        /// Creates a document info object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentInfo CreateDocumentInfo();

        /// <summary>
        /// Creates a training image object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TrainingImage CreateTrainingImage();

        /// <summary>
        /// Creates a collection of training images.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TrainingImagesCollection CreateTrainingImagesCollection();

        /// <summary>
        /// Creates an object containing text orientation parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextOrientation CreateTextOrientation();

        /// <summary>
        /// Creates a hyperlink object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(59)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Hyperlink CreateHyperlink();

        /// <summary>
        /// Loads an image document in the internal image format.
        /// </summary>
        /// <param name="FolderName">The path to the image document.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageDocument LoadImageDoc([In] [MarshalAs(UnmanagedType.BStr)] string FolderName);

        /// <summary>
        /// Prepares the specified image file for document processing and saves it to the specified folder.
        /// </summary>
        /// <param name="FileName">The path to the file that contains the image.</param>
        /// <param name="DestinationFolderName">The path to the folder where you want to save the prepared image.</param>
        /// <param name="PrepareMode">Import settings.</param>
        /// <param name="PageNumber">The number of a page to be prepared.</param>
        /// <param name="PasswordCallback">The callback that supplies a password for encrypted files.</param>
        /// <param name="DocumentInfo">Object <see cref="DocumentInfo" /> containing information about the file.</param>
        /// <returns>The collection of paths to the created files.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(66)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StringsCollection PrepareImageFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.BStr)] string DestinationFolderName, [In] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In] int PageNumber, [In] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        /// <summary>
        /// Opens the specified image file and returns it.
        /// </summary>
        /// <param name="FileName">The path to the file that contains the image.</param>
        /// <param name="PrepareMode">Import settings.</param>
        /// <param name="PasswordCallback">The callback that supplies a password for encrypted files.</param>
        /// <param name="DocumentInfo">Object <see cref="DocumentInfo" /> containing information about the file.</param>
        /// <returns>The image object containing the loaded file.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(67)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageDocument OpenImageFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In][MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In][MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        /// <summary>
        /// Prepares a bitmap for document processing and saves it to disk.
        /// </summary>
        /// <param name="BitmapHandle">The Windows bitmap handle.</param>
        /// <param name="DestinationFolderName">The path to the folder where you want to save the prepared page.</param>
        /// <param name="XResolution">The horizontal resolution of the image.</param>
        /// <param name="YResolution">The vertical resolution of the image.</param>
        /// <param name="PrepareMode">An optional parameter specifying import settings.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(68)]
        void PrepareBitmap([In] long BitmapHandle, [In] [MarshalAs(UnmanagedType.BStr)] string DestinationFolderName, [In] int XResolution, [In] int YResolution, [In][Optional][MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        /// <summary>
        /// Creates an image object from the specified Windows bitmap.
        /// </summary>
        /// <param name="BitmapHandle">The Windows bitmap handle.</param>
        /// <param name="XResolution">The horizontal resolution of the image.</param>
        /// <param name="YResolution">The vertical resolution of the image.</param>
        /// <param name="PrepareMode">An optional parameter specifying import settings.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(69)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageDocument OpenBitmap([In] long BitmapHandle, [In] int XResolution, [In] int YResolution, [In][Optional][MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        /// <summary>
        /// Prepares raw bitmap data for document processing and saves it to disk.
        /// </summary>
        /// <param name="Format">Image pixel format.</param>
        /// <param name="Width">Image width in pixels.</param>
        /// <param name="Height">Image height in pixels.</param>
        /// <param name="ByteWidth">Length in bytes of one image row.</param>
        /// <param name="XResolution">Horizontal resolution.</param>
        /// <param name="YResolution">Vertical resolution.</param>
        /// <param name="RawDataPtr">Pointer to the memory area containing the raw bitmap data.</param>
        /// <param name="DestinationFolderName">The path to the folder where you want to save the prepared page.</param>
        /// <param name="PrepareMode">Optional parameter specifying the import settings.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(70)]
        void PrepareBitmapBits([In] BitmapBitsFormatEnum Format, [In] int Width, [In] int Height, [In] int ByteWidth, [In] int XResolution, [In] int YResolution, [In] long RawDataPtr, [In] [MarshalAs(UnmanagedType.BStr)] string DestinationFolderName, [In][Optional][MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        /// <summary>
        /// Creates an image object from the specified raw bitmap data.
        /// </summary>
        /// <param name="Format">Image pixel format.</param>
        /// <param name="Width">Image width in pixels.</param>
        /// <param name="Height">Image height in pixels.</param>
        /// <param name="ByteWidth">Length in bytes of one image row.</param>
        /// <param name="XResolution">Horizontal resolution.</param>
        /// <param name="YResolution">Vertical resolution.</param>
        /// <param name="RawDataPtr">Pointer to the memory area containing the raw bitmap data.</param>
        /// <param name="PrepareMode">Optional parameter specifying the import settings.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(71)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageDocument OpenBitmapBits([In] BitmapBitsFormatEnum Format, [In] int Width, [In] int Height, [In] int ByteWidth, [In] int XResolution, [In] int YResolution, [In] long RawDataPtr, [In][Optional][MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        /// <summary>
        /// Creates a <see cref="MultipageImageWriter" /> object and opens a file for writing.
        /// </summary>
        /// <param name="FileName">The path to the file where an image is to be written.</param>
        /// <param name="FileFormat">Format of the output file.</param>
        /// <returns>Object for writing images.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(72)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultipageImageWriter CreateMultipageImageWriter([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] ImageFileFormatEnum FileFormat);

        /// <summary>
        /// Prepares an image from a Win32 DIB for document processing and saves it to disk.
        /// </summary>
        /// <param name="DibHglobal">The Win32 DIB handle.</param>
        /// <param name="DestinationFolderName">The path to the folder where you want to save the prepared page.</param>
        /// <param name="XResolution">The horizontal resolution of the image.</param>
        /// <param name="YResolution">The vertical resolution of the image.</param>
        /// <param name="PrepareMode">Optional parameter specifying the import settings.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(73)]
        void PrepareDib([In] long DibHglobal, [In] [MarshalAs(UnmanagedType.BStr)] string DestinationFolderName, [In] int XResolution, [In] int YResolution, [In][Optional][MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        /// <summary>
        /// Creates an image object from the specified Win32 DIB.
        /// </summary>
        /// <param name="DibHglobal">The Win32 DIB handle.</param>
        /// <param name="XResolution">The horizontal resolution of the image.</param>
        /// <param name="YResolution">The vertical resolution of the image.</param>
        /// <param name="PrepareMode">Optional parameter specifying the import settings.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(74)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageDocument OpenDib([In] long DibHglobal, [In] int XResolution, [In] int YResolution, [In][Optional][MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        /// <summary>
        /// Determines the number of pages contained in an image file.
        /// </summary>
        /// <param name="ImageFilePath">The path to the file that contains the image.</param>
        /// <param name="PasswordCallback">The callback that supplies a password for encrypted files.</param>
        /// <returns>Number of pages in the file.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(75)]
        int GetNumberOfPagesInImageFile([In] [MarshalAs(UnmanagedType.BStr)] string ImageFilePath, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback);

        /// <summary>
        /// Recognizes an image file and saves the result in the specified format.
        /// </summary>
        /// <param name="ImageFileName">The path to the file containing the source image.</param>
        /// <param name="PrepareMode">Import settings for the source image.</param>
        /// <param name="DocumentProcessingParams">Document processing settings.</param>
        /// <param name="ExportFormat">Export file format</param>
        /// <param name="ExportParams">Additional export params</param>
        /// <param name="PasswordCallback">The callback that supplies a password for encrypted files.</param>
        /// <param name="OutputFileName">The path of the file to which the result is saved.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(76)]
        void RecognizeImageFile([In] [MarshalAs(UnmanagedType.BStr)] string ImageFileName, [In][MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In][MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams DocumentProcessingParams, [In] FileExportFormatEnum ExportFormat, [In] [MarshalAs(UnmanagedType.IUnknown)] object ExportParams, [In][MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In][MarshalAs(UnmanagedType.BStr)] string OutputFileName);

        /// <summary>
        /// Processes a page with the specified parameters.
        /// </summary>
        /// <param name="ImageDocument">The image to be processed.</param>
        /// <param name="ProcessingParams">The processing settings to be applied.</param>
        /// <param name="Layout">The layout that receives the result.</param>
        /// <param name="DocumentInfo">Object <see cref="DocumentInfo" /> containing information about the file.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(77)]
        void ProcessPage([In] [MarshalAs(UnmanagedType.Interface)] ImageDocument ImageDocument, [In] [MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams ProcessingParams, [In] [MarshalAs(UnmanagedType.Interface)] Layout Layout, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        /// <summary>
        /// Processes a collection of pages with the specified parameters.
        /// </summary>
        /// <param name="RecognizedPages">The pages to be processed.</param>
        /// <param name="ProcessingParams">Document processing parameters.</param>
        /// <param name="DocumentInfo">Object <see cref="DocumentInfo" /> containing information about the file.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(78)]
        void ProcessPagesEx([In] [MarshalAs(UnmanagedType.Interface)] IRecognizedPages RecognizedPages, [In] [MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams ProcessingParams, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        /// <summary>
        /// Performs document synthesis on a collection of pages.
        /// </summary>
        /// <param name="RecognizedPages">The pages to be synthesized.</param>
        /// <param name="SynthesisParamsForDocument">Document synthesis parameters.</param>
        /// <param name="DocumentInfo">Object <see cref="DocumentInfo" /> containing information about the file.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(79)]
        void SynthesizePagesEx([In] [MarshalAs(UnmanagedType.Interface)] IRecognizedPages RecognizedPages, [In] [MarshalAs(UnmanagedType.Interface)] SynthesisParamsForDocument SynthesisParamsForDocument, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        /// <summary>
        /// Creates an image object from the specified raw image data in memory.
        /// </summary>
        /// <param name="Format">Image pixel format.</param>
        /// <param name="Width">Image width in pixels.</param>
        /// <param name="Height">Image height in pixels.</param>
        /// <param name="ByteWidth">Length in bytes of one image row.</param>
        /// <param name="XResolution">Horizontal resolution.</param>
        /// <param name="YResolution">Vertical resolution.</param>
        /// <param name="RawDataPtr">Pointer to the memory area containing the raw image data.</param>
        /// <param name="PrepareMode">Optional parameter specifying the import settings.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(80)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageDocument OpenMemoryImageFormat10([In] BitmapBitsFormatEnum Format, [In] int Width, [In] int Height, [In] int ByteWidth, [In] int XResolution, [In] int YResolution, [In] long RawDataPtr, [In][Optional][MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);

        /// <summary>
        /// Exports a processed page to a file in the specified format.
        /// </summary>
        /// <param name="Format">Export file format</param>
        /// <param name="FileName">The file to which the document is to be saved.</param>
        /// <param name="ImageDocument">The processed image.</param>
        /// <param name="Layout">The processed layout.</param>
        /// <param name="ExportParams">Export settings matching the specified format.</param>
        /// <param name="DocumentInfo">Object <see cref="DocumentInfo" /> containing information about the file.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(81)]
        void ExportPage([In] FileExportFormatEnum Format, [In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.Interface)] ImageDocument ImageDocument, [In] [MarshalAs(UnmanagedType.Interface)] Layout Layout, [In] [MarshalAs(UnmanagedType.IUnknown)] object ExportParams, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        /// <summary>
        /// Exports a collection of processed pages to a file in the specified format.
        /// </summary>
        /// <param name="Format">Export file format</param>
        /// <param name="FileName">The file to which the document is to be saved.</param> 
        /// <param name="RecognizedPages">The processed pages.</param> 
        /// <param name="ExportParams">Export settings matching the specified format.</param>
        /// <param name="DocumentInfo">Object <see cref="DocumentInfo" /> containing information about the file.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(82)]
        void ExportPagesEx([In] FileExportFormatEnum Format, [In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.Interface)] IRecognizedPages RecognizedPages, [In] [MarshalAs(UnmanagedType.IUnknown)] object ExportParams, [In] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);

        /// <summary>
        /// Converts a language code into a Win32 LCID.
        /// </summary>
        /// <param name="LanguageId">Language code.</param>
        /// <returns>Win32 LCID.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(83)]
        int ConvertLanguageIdToLCID([In] LanguageIdEnum LanguageId);

        /// <summary>
        /// Converts a Win32 LCID into a language code.
        /// </summary>
        /// <param name="Win32Locale">Win32 LCID.</param>
        /// <returns>Language code.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(84)]
        LanguageIdEnum ConvertLCIDToLanguageId([In] int Win32Locale);

        /// <summary>
        /// Creates a new empty user pattern file.
        /// </summary>
        /// <param name="FileName">The name of the user pattern file to be created.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(89)]
        void CreateEmptyUserPattern([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Opens a user pattern file for editing.
        /// </summary>
        /// <param name="FileName">The user pattern file.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(90)]
        void EditUserPattern([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Trains a user pattern by associating training images with a character or ligature.
        /// </summary>
        /// <param name="FileName">The name of the user pattern file.</param>
        /// <param name="TrainingImages">The collection of training images.</param>
        /// <param name="CharacterOrLigature">Associated character or ligature.</param>
        /// <param name="Flags">Training flags.</param>
        /// <param name="TextType">Type of text that the character or ligature belongs to.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(91)]
        void TrainUserPattern([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.Interface)] TrainingImagesCollection TrainingImages, [In] [MarshalAs(UnmanagedType.BStr)] string CharacterOrLigature, [In] int Flags, [In] TextTypeEnum TextType);

        /// <summary>
        /// Merges multiple user pattern files into one.
        /// </summary>
        /// <param name="SourceFilesNames">Names of the files to be merged.</param>
        /// <param name="DestinationFileName">The name of the resulting user pattern file.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(92)]
        void MergePatterns([In] [MarshalAs(UnmanagedType.Interface)] StringsCollection SourceFilesNames, [In] [MarshalAs(UnmanagedType.BStr)] string DestinationFileName);

        /// <summary>
        /// Starts logging.
        /// </summary>
        /// <param name="LogFileName">The path to the file where the log should be written.</param>
        /// <param name="WriteMethodCalls">Specifies whether method calls are written to the log file.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(93)]
        void StartLogging([In] [MarshalAs(UnmanagedType.BStr)] string LogFileName, [In] bool WriteMethodCalls = true);

        /// <summary>
        /// Stops logging.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(94)]
        void StopLogging();

        /// <summary>
        /// Loads the specified engine module.
        /// </summary>
        /// <param name="LoadFlags">The modules to be loaded.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(95)]
        void LoadModule([In] FREngineModuleEnum LoadFlags);

        /// <summary>
        /// Loads an engine profile from file.
        /// </summary>
        /// <param name="FileName">Name of profile file.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(96)]
        void LoadProfile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Loads the specified predefined profile.
        /// </summary>
        /// <param name="ProfileName">Name of the predefined profile.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(97)]
        void LoadPredefinedProfile([In] [MarshalAs(UnmanagedType.BStr)] string ProfileName);

        /// <summary>
        /// Retrieves the list of available licenses.
        /// </summary>
        /// <param name="ProjectId">Project ID.</param>
        /// <param name="Reserved">Reserved parameter.</param>
        /// <returns>List of available licenses.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILicenses GetAvailableLicenses([In] [MarshalAs(UnmanagedType.BStr)] string ProjectId, [In] [MarshalAs(UnmanagedType.BStr)] string Reserved = "0");

        /// <summary>
        /// Sets the current license.
        /// </summary>
        /// <param name="TargetLicense">The license to be used.</param>
        /// <param name="IsSharedCPUCoresMode">Specifies whether the shared CPU cores mode is used.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        void SetCurrentLicense([In] [MarshalAs(UnmanagedType.Interface)] ILicense TargetLicense, [In] bool IsSharedCPUCoresMode = false);

        /// <summary>
        /// Loads an image document from memory into the internal image format.
        /// </summary>
        /// <param name="HGlobal">Memory area containing the image document.</param>
        /// <returns>
        /// Image document loaded into memory.
        /// </returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageDocument LoadImageDocFromMemory([In] long HGlobal);

        /// <summary>
        /// Loads an image document from the specified file into the internal image format.
        /// </summary>
        /// <param name="FileName">The path to the source file.</param>
        /// <returns>
        /// Image document loaded from file.
        /// </returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageDocument LoadImageDocFromFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Opens an image file held in memory.
        /// </summary>
        /// <param name="HGlobal">Memory area containing the image file.</param>
        /// <param name="Callback">The callback that supplies a password for encrypted files.</param>
        /// <param name="PrepareMode">Import settings.</param>
        /// <param name="FileName">The name of the file from which the memory image has been taken.</param>
        /// <returns>
        /// Image document in the internal image format.
        /// </returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(105)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageDocument OpenImageFileFromMemory([In] long HGlobal, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback Callback, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In] [MarshalAs(UnmanagedType.BStr)] string FileName = "0");

        /// <summary>
        /// Opens a classification trainer.
        /// </summary>
        /// <param name="PathToData">Path to the classification data.</param>
        /// <param name="Params">Optional classification parameters.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(106)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ClassificationTrainer OpenClassificationTrainer([In] [MarshalAs(UnmanagedType.BStr)] string PathToData, [In][Optional][MarshalAs(UnmanagedType.Interface)] ClassificationParams Params);

        /// <summary>
        /// Loads the specified classification etalon.
        /// </summary>
        /// <param name="EtalonPath">Path to the classification etalon.</param>
        /// <returns>
        /// Loaded classification etalon.
        /// </returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(107)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ClassificationEtalon OpenClassificationEtalon([In] [MarshalAs(UnmanagedType.BStr)] string EtalonPath);

        /// <summary>
        /// Creates an object with page splitting parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PageSplittingParams CreatePageSplittingParams();

        /// <summary>
        /// Creates an object with receipt synthesis parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(109)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReceiptSynthesisParams CreateReceiptSynthesisParams();

        /// <summary>
        /// Creates a receipt etalon object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(110)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReceiptEtalon CreateReceiptEtalon();

        /// <summary>
        /// Creates an object with classification parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(111)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ClassificationParams CreateClassificationParams();

        /// <summary>
        /// Checks if PDF file has textual content.
        /// </summary>
        /// <param name="FileName">The path to the source PDF file.</param>
        /// <param name="Callback">
        /// An optional callback that supplies a password for encrypted files.
        /// </param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(113)]
        bool IsPdfWithTextualContent([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback Callback);

        /// <summary>
        /// Sets a callback used during restoration of connection with licensing servers.
        /// </summary>
        /// <param name="Callback">
        /// The connection recovery callback.
        /// </param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(114)]
        void SetLicensingConnectionRecoveryCallback([In] [MarshalAs(UnmanagedType.Interface)] ILicensingConnectionRecoveryCallback Callback);

        /// <summary>
        /// Restarts licensing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(115)]
        bool RestartLicensing();

        /// <summary>
        /// Injects a recognized text layer into a file.
        /// </summary>
        ///<param name="SourcePdfFile">The source file</param>
        ///<param name="TargetPdfFile">Target file</param>
        ///<param name="PasswordCallback">Optional parameter specifying the password callback to be used when processing an encrypted file.</param>
        ///<param name="PrepareMode">Optional parameter specifying source image import settings.</param>
        ///<param name="DocumentProcessingParams">Optional parameter specifying how the document should be recognized.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(116)]
        void InjectTextLayer([In] [MarshalAs(UnmanagedType.BStr)] string SourcePdfFile, [In] [MarshalAs(UnmanagedType.BStr)] string TargetPdfFile, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams DocumentProcessingParams);

        /// <summary>
        /// Creates an object with empty page detection parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(118)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EmptyPageDetectionParams CreateEmptyPageDetectionParams();

        /// <summary>
        /// Creates a MultipageImageWriter object and opens a file for writing.
        /// </summary>
        /// <param name="FileName">The path to the file to which an image is to be written.</param>
        /// <param name="FileFormat">The file format of the saved image.</param>
        /// <param name="ExtendedParams">The parameters specific for the output image format.</param>
        /// <returns>Object for writing images.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(120)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultipageImageWriter CreateMultipageImageWriterEx([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] ImageFileFormatEnum FileFormat, [In] [MarshalAs(UnmanagedType.IUnknown)] object ExtendedParams);

        /// <summary>
        /// Creates an object <see cref="PngExtendedParams" /> containing PNG extended params.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(121)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PngExtendedParams CreatePngExtendedParams();

        /// <summary>
        /// Opens a commodity trainer.
        /// </summary>
        /// <param name="PathToData">Path to the classification data.</param>
        /// <param name="CountriesOfOrigin">Set of countries of origin.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(122)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICommodityTrainer OpenCommodityTrainer([In] [MarshalAs(UnmanagedType.BStr)] string PathToData, [In] int CountriesOfOrigin);

        /// <summary>
        /// Loads the specified commodity etalon.
        /// </summary>
        /// <param name="EtalonPath">The commodity etalon to be loaded.</param>
        /// <returns>
        /// Loaded commodity etalon.
        /// </returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(123)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICommodityEtalon OpenCommodityEtalon([In] [MarshalAs(UnmanagedType.BStr)] string EtalonPath);

        /// <summary>
        /// Sets the parallel processing callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(124)]
        void SetParallelProcessingCallback([In, MarshalAs(UnmanagedType.Interface)] IParallelProcessingCallback Callback);

        /// <summary>
        /// Creates the object <see cref="IExportFileWriter"/> and opens the file for writing.
        /// </summary>
        /// <param name="FileName">The file to which the document is to be saved.</param>
        /// <param name="ExportFormat">The export file format.</param>
        /// <param name="Params">Export settings matching the specified format.</param>
        /// <param name="PagesCount">The number of pages to be saved.</param>
        /// <returns>Export file writer.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(125)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IExportFileWriter CreateExportFileWriter(
            [In][MarshalAs(UnmanagedType.BStr)] string FileName,
            [In] FileExportFormatEnum ExportFormat,
            [In][MarshalAs(UnmanagedType.IUnknown)] object Params,
            [In] int PagesCount);

        /// <summary>
        /// Injects a recognized text layer into a file.
        /// </summary>
        ///<param name="SourcePdfFile">The source file</param>
        ///<param name="TargetPdfFile">Target file</param>
        ///<param name="PasswordCallback">Optional parameter specifying the password callback to be used when processing an encrypted file.</param>
        ///<param name="PrepareMode">Optional parameter specifying source image import settings.</param>
        ///<param name="DocumentProcessingParams">Optional parameter specifying how the document should be recognized.</param>
        ///<param name="PageIndices">Optional parameter specifying indices of pages that the text layer should be injected in.</param>
        ///<param name="ProcessingEvents">Optional. Receives processing events.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(126)]
        void InjectTextLayerEx([In] [MarshalAs(UnmanagedType.BStr)] string SourcePdfFile,
            [In] [MarshalAs(UnmanagedType.BStr)] string TargetPdfFile,
            [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback,
            [In] [Optional] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode,
            [In] [Optional] [MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams DocumentProcessingParams,
            [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IntsCollection PageIndices,
            [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IProcessingEvents ProcessingEvents);
    }
}
