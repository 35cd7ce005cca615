// Declarations the interop's own files use and that are not declared elsewhere.
namespace FREngine
{
	public interface AltoExportParams : IAltoExportParams {}
	public interface AuthorInfo : IAuthorInfo {}
	public interface AuthorsList : IAuthorsList {}
	public interface AutoAnalysisBlock : IAutoAnalysisBlock {}
	public interface BarcodeBlock : IBarcodeBlock {}
	public interface BarcodeParams : IBarcodeParams {}
	public interface BaseLanguage : IBaseLanguage {}
	public interface BaseLanguages : IBaseLanguages {}
	public interface BatchProcessor : IBatchProcessor {}
	public interface Block : IBlock {}
	public interface BusinessCard : IBusinessCard {}
	public interface BusinessCardField : IBusinessCardField {}
	public interface BusinessCardFieldComponent : IBusinessCardFieldComponent {}
	public interface BusinessCards : IBusinessCards {}
	public interface Captions : ICaptions {}
	public interface CharParams : ICharParams {}
	public interface CharacterRecognitionVariants : ICharacterRecognitionVariants {}
	public interface CheckmarkBlock : ICheckmarkBlock {}
	public interface CheckmarkGroup : ICheckmarkGroup {}
	public interface CheckmarkTrainingData : ICheckmarkTrainingData {}
	public interface ClassificationClasses : IClassificationClasses {}
	public interface ClassificationParams : IClassificationParams {}
	public interface ClassificationTrainerErrors : IClassificationTrainerErrors {}
	public interface Dictionary : IDictionary {}
	public interface DictionaryDescription : IDictionaryDescription {}
	public interface DictionaryDescriptions : IDictionaryDescriptions {}
	public interface DocumentElement : IDocumentElement {}
	public interface DocumentInfo : IDocumentInfo {}
	public interface DocumentInformationDictionary : IDocumentInformationDictionary {}
	public interface DocumentProcessingParams : IDocumentProcessingParams {}
	public interface DocumentStream : IDocumentStream {}
	public interface DocumentStructure : IDocumentStructure {}
	public interface DocumentStructureDetectionParams : IDocumentStructureDetectionParams {}
	public interface EBookExportParams : IEBookExportParams {}
	public interface EmptyPageDetectionParams : IEmptyPageDetectionParams {}
	/// <summary>
	/// Engine is also the type of IPageElements.Application below, which is how code holding an
	/// IPageElements reaches IEngine's members.
	/// </summary>
	public interface Engine : IEngine {}
	public interface EnumDictionaryWords : IEnumDictionaryWords {}
	public interface ExternalDictionaryDescription : IExternalDictionaryDescription {}
	public interface FRDocument : IFRDocument {}
	public interface FRPage : IFRPage {}
	public interface FRPages : IFRPages {}
	public interface FRRectangle : IFRRectangle {}
	public interface FRRectangles : IFRRectangles {}
	public interface FontFormattingDetectionParams : IFontFormattingDetectionParams {}
	public interface FootnoteSeries : IFootnoteSeries {}
	public interface HTMLExportParams : IHTMLExportParams {}
	public interface Hyperlink : IHyperlink {}
	/// <summary>
	/// Image and Region share their names with System.Drawing types, so a file that imports both
	/// namespaces must qualify them or get an ambiguous-reference error.
	/// </summary>
	public interface Image : IImage {}
	public interface ImageDocument : IImageDocument {}
	public interface ImageModification : IImageModification {}
	public interface ImageProcessingParams : IImageProcessingParams {}
	public interface Incut : IIncut {}
	public interface InprocLoader : IEngineLoader {}
	public interface IntsCollection : IIntsCollection {}
	public interface JpegExtendedParams : IJpegExtendedParams {}
	public interface LanguageDatabase : ILanguageDatabase {}
	public interface Layout : ILayout {}
	public interface LayoutBlocks : ILayoutBlocks {}
	/// <summary>
	/// List here is non-generic, so it does not collide with List&lt;T&gt; in
	/// System.Collections.Generic; a bare List in a file importing both namespaces means this
	/// interface.
	/// </summary>
	public interface List : IList {}
	public interface ListParams : IListParams {}
	public interface MainText : IMainText {}
	public interface MultipageImageWriter : IMultipageImageWriter {}
	public interface ObjectsExtractionParams : IObjectsExtractionParams {}
	public interface OrientationDetectionParams : IOrientationDetectionParams {}
	public interface PDFExportParams : IPDFExportParams {}
	public interface PPTExportParams : IPPTExportParams {}
	public interface PageAnalysisParams : IPageAnalysisParams {}
	public interface PageElement : IPageElement {}
	public interface PagePreprocessingParams : IPagePreprocessingParams {}
	public interface PageProcessingParams : IPageProcessingParams {}
	public interface PageSections : IPageSections {}
	public interface PageStream : IPageStream {}
	public interface Region : IRegion {}
	public interface RegionsCollection : IRegionsCollection {}
	public interface RunningTitleSeries : IRunningTitleSeries {}
	public interface RunningTitleSeriesArray : IRunningTitleSeriesArray {}
	public interface ScanManager : IScanManager {}
	public interface ScanSource : IScanSource {}
	public interface ScanSources : IScanSources {}
	public interface SeparatorBlock : ISeparatorBlock {}
	public interface SeparatorGroup : ISeparatorGroup {}
	public interface SplitRegions : ISplitRegions {}
	public interface StandardDictionaryDescription : IStandardDictionaryDescription {}
	public interface StringsCollection : IStringsCollection {}
	public interface SynthesisParamsForDocument : ISynthesisParamsForDocument {}
	public interface SynthesisParamsForPage : ISynthesisParamsForPage {}
	public interface TabPosition : ITabPosition {}
	public interface TableAnalysisParams : ITableAnalysisParams {}
	public interface TableBlock : ITableBlock {}
	public interface TableCell : ITableCell {}
	public interface TableCells : ITableCells {}
	public interface TableSeparator : ITableSeparator {}
	public interface TableSeparators : ITableSeparators {}
	public interface Text : IText {}
	public interface TextBlock : ITextBlock {}
	public interface TextExportParams : ITextExportParams {}
	public interface TextLanguage : ITextLanguage {}
	public interface TextOrientation : ITextOrientation {}
	public interface TextPicture : ITextPicture {}
	public interface TextTable : ITextTable {}
	public interface TiffExtendedParams : ITiffExtendedParams {}
	public interface TrainingImage : ITrainingImage {}
	public interface TrainingImagesCollection : ITrainingImagesCollection {}
	public interface UserDictionaryDescription : IUserDictionaryDescription {}
	public interface VectorPictureBlock : IVectorPictureBlock {}
	public interface Word : IWord {}
	public interface WordRecognitionVariant : IWordRecognitionVariant {}
	public interface WordRecognitionVariants : IWordRecognitionVariants {}
	public interface Words : IWords {}
	public interface XLExportParams : IXLExportParams {}
	public interface XMLExportParams : IXMLExportParams {}
	public interface XPSExportParams : IXPSExportParams {}

	/// <summary>
	/// All but IDictionaryDescription and IPageElements in this group declare no members. So a
	/// value typed as one of them, or as a shorter-named interface built on it such as
	/// AltoExportParams, exposes only the members of object.
	/// </summary>
	public interface IAltoExportParams {}
	public interface IAsyncProcessingCallback {}
	public interface IAuthorInfo {}
	public interface IAuthorsList {}
	public interface IAutoAnalysisBlock {}
	public interface IBarcodeBlock {}
	public interface IBarcodeParams {}
	public interface IBarcodeSymbol {}
	public interface ICheckmarkGroup {}
	public interface ICheckmarkTrainingData {}
	public interface IClassificationClasses {}
	public interface IClassificationParams {}
	public interface IClassificationTrainerErrors {}
	public interface ICommodityEtalon {}
	public interface ICommodityTrainer {}
	/// <summary>
	/// IDictionary and IList share their names with System.Collections interfaces, so a file
	/// importing both namespaces must qualify them, for example as FREngine.IDictionary.
	/// </summary>
	public interface IDictionary {}
	/// <summary>
	/// Each GetAs method gives the description seen as one kind. The Standard, User and External
	/// results are interfaces built on I-prefixed bases, while RegExpDictionaryDescription is a
	/// plain empty interface with no base, so that result exposes no members at all.
	/// </summary>
	public interface IDictionaryDescription
	{
		StandardDictionaryDescription GetAsStandardDictionaryDescription();
		UserDictionaryDescription GetAsUserDictionaryDescription();
		RegExpDictionaryDescription GetAsRegExpDictionaryDescription();
		ExternalDictionaryDescription GetAsExternalDictionaryDescription();
	}
	public interface IDictionaryDescriptions {}
	public interface IDocumentElement {}
	public interface IDocumentInfo {}
	public interface IDocumentInformationDictionary {}
	public interface IDocumentProcessingParams {}
	public interface IDocumentStream {}
	public interface IDocumentStructure {}
	public interface IDocumentStructureDetectionParams {}
	public interface IEBookExportParams {}
	public interface IEmptyPageDetectionParams {}
	public interface IEngineLoader {}
	public interface IEnumDictionaryWords {}
	public interface IExportFileWriter {}
	public interface IExporterEvents {}
	public interface IExternalDictionary {}
	public interface IExternalDictionaryDescription {}
	public interface IFRDocument {}
	public interface IFRDocumentEventsEx {}
	public interface ILicense {}
	public interface ILicenses {}
	public interface ILicensingConnectionRecoveryCallback {}
	public interface IList {}
	public interface IListParams {}
	public interface IMainText {}
	public interface IMultipageImageWriter {}
	public interface IObjectsExtractionParams {}
	public interface IOrientationDetectionParams {}
	public interface IPDFExportParams {}
	public interface IPPTExportParams {}
	public interface IPageAnalysisParams {}
	public interface IPageElement {}
	/// <summary>
	/// Application is typed as Engine rather than IEngine. Since Engine adds nothing to IEngine,
	/// callers get the same members, but an implementer must return an object that implements
	/// Engine itself.
	/// </summary>
	public interface IPageElements
	{
		Engine Application { get; }
	}
	public interface IPagePreprocessingParams {}
	public interface IPageProcessingParams {}
	public interface IPageSections {}
	public interface IPageStream {}
	/// <summary>
	/// The callback and events interfaces here, such as IParallelProcessingCallback and
	/// IProcessingEvents, declare no methods, so a class implementing one has nothing to provide
	/// and no calls can be made through it.
	/// </summary>
	public interface IParallelProcessingCallback {}
	public interface IProcessingEvents {}
	public interface IReadStream {}
	public interface IRecognizedPages {}
	public interface IRegion {}
	public interface IRegionsCollection {}
	public interface IRunningTitleSeries {}
	public interface ITextTable {}
	public interface ITiffExtendedParams {}
	public interface ITrainingImage {}
	public interface ITrainingImagesCollection {}
	public interface IUserDictionaryDescription {}
	public interface IVectorPictureBlock {}
	public interface IWord {}
	public interface IWordRecognitionVariant {}
	public interface IWordRecognitionVariants {}
	public interface IWords {}
	public interface IXLExportParams {}
	public interface IXMLExportParams {}

	/// <summary>
	/// The interfaces from here to TextTableCell have neither a base nor members; unlike the pairs
	/// above, a value of one of them reaches no engine members without a cast to another type.
	/// </summary>
	public interface Caption {}
	public interface CharacterRecognitionVariant {}
	public interface ClassificationClass {}
	public interface ClassificationEtalon {}
	public interface ClassificationTrainer {}
	public interface ClassificationTrainerError {}
	public interface DocumentAnalyzer {}
	public interface DocumentInformationDictionaryItem {}
	public interface DocumentSection {}
	public interface Exporter {}
	public interface Footnote {}
	public interface FuzzyString {}
	public interface ListLevel {}
	public interface PageSection {}
	public interface PageSplittingParams {}
	public interface Paragraph {}
	public interface ParagraphParams {}
	public interface ParagraphStyle {}
	public interface PngExtendedParams {}
	/// <summary>
	/// Point is an interface here, so in a file that also imports System.Drawing a bare Point is
	/// ambiguous and must be qualified.
	/// </summary>
	public interface Point {}
	public interface PrepareImageMode {}
	public interface RTFExportParams {}
	public interface RasterPictureBlock {}
	public interface Receipt {}
	public interface ReceiptEtalon {}
	public interface ReceiptSynthesisParams {}
	public interface RecognizerParams {}
	public interface RegExpDictionaryDescription {}
	public interface RunningTitleSeriesText {}
	public interface SplitRegion {}
	public interface TextBarcode {}
	public interface TextTableCell {}

	/// <summary>
	/// These event interfaces are empty, so no event can be subscribed through a variable of one of
	/// these types, and += on such a variable does not compile.
	/// </summary>
	public interface DIExporterEvents_Event {}
	public interface DIFRDocumentEventsEx_Event {}
	public interface DIFRDocumentEvents_Event {}
	public interface DIImageDocumentEvents_Event {}
	public interface IExporterEvents_Event {}
	public interface IFRDocumentEventsEx_Event {}
	public interface IFRDocumentEvents_Event {}
	public interface IImageDocumentEvents_Event {}

	/// <summary>
	/// An enum with no members still has the value 0 and accepts any int by cast, e.g.
	/// (FileExportFormatEnum)3. There is no named constant to compare against, and ToString gives
	/// the number.
	/// </summary>
	public enum FileExportFormatEnum {}
	public enum FontTypeEnum {}
	public enum FootnotePositionInDocumentTypeEnum {}
	public enum FootnotePositionOnPageTypeEnum {}
	public enum FrameHorizontalReferenceEnum {}
	public enum HyperlinkSchemeEnum {}
	/// <summary>
	/// PR_Text is the only member and, being first without an initializer, equals 0; so
	/// default(ParagraphRoleEnum) and a zero from interop both read as PR_Text.
	/// </summary>
	public enum ParagraphRoleEnum
	{
		PR_Text
	}
	public enum QueuePushingModeEnum {}

	/// <summary>
	/// The ref bool Cancel parameter lets a handler write back a value, e.g. set it to true, that
	/// the caller sees after the call returns.
	/// </summary>
	public delegate void IFRDocumentEventsEx_OnProgressEventHandler(FRDocument Sender, int Percentage, ref bool Cancel);
	public delegate void IFRDocumentEventsEx_OnWarningEventHandler(FRDocument Sender, int PageIndex, string Warning, ref bool Cancel);
	/// <summary>
	/// This handler has no Cancel parameter, so it gets the page index and stage but has no value
	/// to hand back to the caller.
	/// </summary>
	public delegate void IFRDocumentEventsEx_OnPageProcessedEventHandler(FRDocument Sender, int Index, PageProcessingStageEnum Stage);
	/// <summary>
	/// The exporter's percentage handler takes no sender, only the percentage and a Cancel flag
	/// passed by reference.
	/// </summary>
	public delegate void IExporterEvents_ReportPercentageEventHandler(int Percentage, ref bool Cancel);

	/// <summary>
	/// FHidden marks the type as hidden in type-library browsers, and ClassInterfaceType.None
	/// generates no class interface, so COM reaches this sink only through the interfaces it
	/// implements.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class DIFRDocumentEventsEx_SinkHelper : FREngine.DIFRDocumentEventsEx
	{
		/// <summary>
		/// Each handler field starts null and is public, so code holding the helper assigns it
		/// directly. Assigning replaces the previous handler; running several handlers takes a
		/// combined multicast delegate.
		/// </summary>
		public DIFRDocumentEventsEx_OnProgressEventHandler m_OnProgressDelegate = null;
		public DIFRDocumentEventsEx_OnWarningEventHandler m_OnWarningDelegate = null;
		public DIFRDocumentEventsEx_OnPageProcessedEventHandler m_OnPageProcessedDelegate = null;
		public int m_dwCookie = 0;

		/// <summary>
		/// The constructor is internal, so only code in this assembly creates sinks.
		/// </summary>
		internal DIFRDocumentEventsEx_SinkHelper()
		{
		}

		public void OnProgress(FRDocument Sender, int Percentage, ref bool Cancel)
		{
			// Cancel is forwarded by reference, so a handler's change reaches whoever called
			// OnProgress; with no handler set, Cancel keeps the value it came in with.
			if (m_OnProgressDelegate != null) m_OnProgressDelegate(Sender, Percentage, ref Cancel);
		}

		public void OnWarning(FRDocument Sender, int PageIndex, string Warning, ref bool Cancel)
		{
			// Same pattern as OnProgress: the page index and warning text are passed on unchanged,
			// and Cancel by reference.
			if (m_OnWarningDelegate != null) m_OnWarningDelegate(Sender, PageIndex, Warning, ref Cancel);
		}

		public void OnPageProcessed(FRDocument Sender, int Index, PageProcessingStageEnum Stage)
		{
			// There is no Cancel here, and with no handler set the call does nothing.
			if (m_OnPageProcessedDelegate != null) m_OnPageProcessedDelegate(Sender, Index, Stage);
		}
	}

	internal sealed partial class DIFRDocumentEventsEx_EventProvider
	{
		private void Finalize() { }
	}

	internal sealed partial class IFRDocumentEventsEx_EventProvider
	{
		private void Finalize() { }
	}

	internal sealed partial class DIExporterEvents_EventProvider
	{
		private void Finalize() { }
	}

	internal sealed partial class IExporterEvents_EventProvider
	{
		private void Finalize() { }
	}
}
