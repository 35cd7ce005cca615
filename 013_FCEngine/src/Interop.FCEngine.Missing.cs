/*
 * Declares, in the FCEngine namespace, the enums, interfaces, delegates and helper classes through
 * which callers reach the engine's object model. The interfaces nest: an IEngineLoader yields an
 * IEngine, which opens projects and creates processors, regions, char params and texts, and an
 * IDocument leads to its pages, each IPage to its image document and its tree of IBlock objects.
 * Events are offered as add_/remove_ method pairs over delegate types, in an I- and a DI- form of
 * the same shape, and sink helpers hold each subscription's cookie and handlers. ItemList,
 * DocumentDefinition and FieldDefinitionData in the document implement some of these interfaces.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.InteropServices;

    // Types that the files of this folder, the programs and 012 use and that no file declared.
    // They are plain declarations: no ComImport and no GUIDs. Interfaces carry the members that
    // the project's files call; the others stay empty. Enum members are the names the project's
    // files use; a value is given only where two names stand for one value.

    #region Enums

    public enum AssemblingErrorTypeEnum
    {
        /// <summary>
        /// The only member, so it is also the zero value that default(AssemblingErrorTypeEnum)
        /// yields.
        /// </summary>
        PageKeyValueError,
    }

    public enum AssemblingModeEnum
    {
        AM_FlexiLayouts,
    }

    /// <summary>
    /// An enum with no members still has 0 as its default and accepts a cast from any integer,
    /// while Enum.IsDefined is false for every value.
    /// </summary>
    public enum BarcodeTypeEnum
    {
    }

    public enum BatchItemTypeEnum
    {
    }

    /// <summary>
    /// BlockTypeLabel is the name FormView uses for Label.
    /// </summary>
    public enum BlockTypeEnum
    {
        Email,
        Field,
        Frame,
        Group,
        Label,
        OrdinaryTable,
        Page,
        Picture,
        SourceTable,
        Table,
        TemplateFile,
        TextArea,
        /// <summary>
        /// Members get values by position, Email 0 up to TextArea 11, and BlockTypeLabel takes
        /// Label's 4; aliases stay last because a plain member written after one would continue
        /// from 5 and share a value with OrdinaryTable. A switch cannot label both Label and
        /// BlockTypeLabel, as they are one constant.
        /// </summary>
        BlockTypeLabel = Label,
    }

    public enum CaseRecognitionModeEnum
    {
    }

    public enum CheckmarkTypeEnum
    {
    }

    public enum CodePageEnum
    {
    }

    public enum CodePageTypeEnum
    {
    }

    public enum DBFVersionEnum
    {
    }

    public enum ErrorHighlightLevelEnum
    {
    }

    public enum ExportDestinationTypeEnum
    {
    }

    public enum FieldMarkingTypeEnum
    {
    }

    public enum FieldTypeEnum
    {
        /// <summary>
        /// FieldDefinitionData reports this for every field it defines, whatever its Type attribute
        /// says.
        /// </summary>
        Text,
    }

    /// <summary>
    /// FieldValue_Text (001) is the plain text value, which 012 calls TextUnlimited.
    /// </summary>
    public enum FieldValueTypeEnum
    {
        /// <summary>
        /// FieldDefinitionData.ValueType maps a Type of "Checkmark" to Checkbox (4),
        /// "CheckmarkGroup" to CheckboxStates (3) and everything else, "Barcode" and "Picture"
        /// included, to TextUnlimited (0); TextLimited and TextFixed never come from it.
        /// </summary>
        TextUnlimited,
        TextLimited,
        TextFixed,
        CheckboxStates,
        Checkbox,
        FieldValue_Text = TextUnlimited,
    }

    public enum FieldValueVerificationEnum
    {
    }

    public enum FileExportFormatEnum
    {
    }

    public enum FileMarshallingTypeEnum
    {
        /// <summary>
        /// The only member, and thus the zero value of the enum.
        /// </summary>
        FMT_InMemory,
    }

    public enum FileOverwriteRuleEnum
    {
    }

    public enum FrequencyTransformTypeEnum
    {
    }

    public enum LanguageIdEnum
    {
    }

    public enum LanguageLetterSetEnum
    {
        CustomLetterSet,
    }

    public enum LanguageTypeEnum
    {
        AdvancedLanguage,
    }

    /// <summary>
    /// ltNone: the document is not locked; LockType_ReadOnly and LockType_Write: it is open for
    /// reading or for writing.
    /// </summary>
    public enum LockTypeEnum
    {
        /// <summary>
        /// Being first, ltNone is 0 and so the default of the enum; LockType_ReadOnly is 1 and
        /// LockType_Write 2.
        /// </summary>
        ltNone,
        LockType_ReadOnly,
        LockType_Write,
    }

    public enum MessagesLanguageEnum
    {
        MSGL_En,
    }

    public enum PageTypeEnum
    {
    }

    public enum PagesGroupingEnum
    {
    }

    public enum PdfAModeEnum
    {
    }

    public enum ProcessingErrorTypeEnum
    {
    }

    /// <summary>
    /// RM_ReRecognizeMinimal is the default of IProject.Recognize.
    /// </summary>
    public enum RecognitionModeEnum
    {
        /// <summary>
        /// Values run 0 to 3 in written order; ModeDefault is another name for 0, so
        /// default(RecognitionModeEnum) equals ModeDefault.
        /// </summary>
        RM_ReRecognizeMinimal,
        REM_Recognition,
        REM_Automatic,
        REM_Verification,
        ModeDefault = RM_ReRecognizeMinimal,
    }

    public enum RecordFieldTypeEnum
    {
    }

    public enum RuleErrorSeverityEnum
    {
    }

    public enum ScanOptionsInterfaceTypeEnum
    {
    }

    public enum ScanSourceApiTypeEnum
    {
    }

    public enum TextEncodingTypeEnum
    {
    }

    public enum TextTypeEnum
    {
    }

    /// <summary>
    /// A data field is TFT_Field, also spelt FieldText and TFT_Text; a reference text is
    /// TFT_ReferenceText, also spelt InternalReference; TFE_STATIC_TEXT is a kind of its own.
    /// </summary>
    public enum TrainingFieldTypeEnum
    {
        /// <summary>
        /// Only 0, 1 and 2 are distinct values; Enum.ToString on 0 may return any of TFT_Field,
        /// FieldText or TFT_Text, so code that compares names rather than values can meet a
        /// different spelling.
        /// </summary>
        TFT_Field,
        TFT_ReferenceText,
        TFE_STATIC_TEXT,
        FieldText = TFT_Field,
        TFT_Text = TFT_Field,
        InternalReference = TFT_ReferenceText,
    }

    /// <summary>
    /// One state under the several names 012 uses. Postpone stays apart from Uncertain;
    /// VerificationObjectState_NoAll and VOS_IMAGE are states of their own.
    /// </summary>
    public enum VerificationObjectStateEnum
    {
        /// <summary>
        /// Written order gives Initial 0 through VOS_IMAGE 6, so
        /// default(VerificationObjectStateEnum) is Initial; inserting a state before VOS_IMAGE
        /// would renumber every state after it, while the aliases below follow their targets by
        /// name.
        /// </summary>
        Initial,
        Confirmed,
        Uncertain,
        Corrected,
        Postpone,
        VerificationObjectState_NoAll,
        VOS_IMAGE,
        NoChanges = Initial,
        voNotVerified = Initial,
        VerificationObjectState_Readed = Initial,
        ContentConfirmed = Confirmed,
        voConfirmed = Confirmed,
        ContentUncertain = Uncertain,
        ContentModified = Corrected,
        voPostpone = Postpone,
    }

    public enum VerificationObjectTypeEnum
    {
        /// <summary>
        /// eVOT_Group is 0 and eVOT_Context 1, so a zero default reads as a group.
        /// </summary>
        eVOT_Group,
        eVOT_Context,
    }

    public enum WordModelTypeEnum
    {
    }

    #endregion

    #region Interfaces

    public interface IAnchorRecognitionParams
    {
    }

    public interface IAssemblingError
    {
        AssemblingErrorTypeEnum Type { get; }
    }

    /// <summary>
    /// Only the number of errors can be read through this interface; it has no indexer or
    /// enumerator.
    /// </summary>
    public interface IAssemblingErrors
    {
        int Count { get; }
    }

    public interface IBarcodeParams
    {
    }

    public interface IBatches
    {
        int Count { get; }
        IBatch this[int Index] { get; }
        IBatch AddNew(string Name);
    }

    /// <summary>
    /// Blocks form a tree through Parent and Children, and Page links each block back to its IPage,
    /// whose Blocks property is that page's own block list.
    /// </summary>
    public interface IBlock
    {
        BlockTypeEnum Type { get; }
        IRegion Region { get; set; }
        IPage Page { get; }
        IBlock Parent { get; }
        IBlocks Children { get; }
    }

    public interface IBlocks
    {
        int Count { get; }
        IBlock Item(int Index);
    }

    /// <summary>
    /// Same members as IBlocks, yet an unrelated type: an object serves as one only if it
    /// implements that one, and neither converts to the other.
    /// </summary>
    public interface IBlocksCollection
    {
        int Count { get; }
        IBlock Item(int Index);
    }

    public interface ICharParams
    {
        bool IsSuspicious { get; set; }
        bool NeedsVerification { get; set; }
        IRectangle Rectangle { get; }
    }

    public interface ICheckmarkBlock
    {
    }

    public interface IDocument
    {
        int ID { get; }
        string Title { get; }
        IDocumentDefinition DocumentDefinition { get; }
        IPages Pages { get; }
        IFields Sections { get; }
        IRuleErrors RuleErrors { get; }
        IAssemblingErrors AssemblingErrors { get; }
        LockTypeEnum LockType { get; }
        void Open(bool ForWriting);
        void Close(bool SaveChanges);
        void Save();
        void CheckRules(IField Field);
    }

    /// <summary>
    /// DocumentDefinition implements this: Sections builds a new one-element list on every read,
    /// holding a single section named as the definition, and Check runs the text-parameter check of
    /// every entry in AllFields, which includes sections, nested fields and reference texts as well
    /// as leaf fields.
    /// </summary>
    public interface IDocumentDefinition
    {
        string Name { get; }
        ISectionDefinitions Sections { get; }
        IInvoiceSettings InvoiceSettings { get; }
        IInvoiceTrainer InvoiceTrainer { get; }
        void Check();
    }

    public interface IDocumentDefinitions
    {
    }

    public interface IDocuments
    {
        int Count { get; }
        IDocument this[int Index] { get; }
    }

    public interface IEngine
    {
        MessagesLanguageEnum MessagesLanguage { get; set; }
        IPredefinedLanguages PredefinedLanguages { get; }
        IProject OpenProject(string ProjectPath);
        IFlexiCaptureProcessor CreateFlexiCaptureProcessor();
        IImageLoadingParams CreateImageLoadingParams();
        IImageProcessingTools CreateImageProcessingTools();
        IDocumentDefinition CreateDocumentDefinitionFromAFL(string AflPath, string Language);
        ITrainingBatch CreateTrainingBatch(string FolderPath, string Language);
        ITrainingBatch OpenTrainingBatch(string FolderPath);
        IIntsCollection CreateIntsCollection();
        IFieldValuesCollection CreateFieldValuesCollection();
        IRegion CreateRegion();
        ICharParams CreateCharParams();
        /// <summary>
        /// The char params passed here are the kind CreateCharParams returns; their Rectangle is
        /// read-only, so a caller can set only the two flags.
        /// </summary>
        IText CreateText(string Text, ICharParams CharParams);
    }

    public interface IEngineLoader
    {
        string CustomerProjectId { get; set; }
        string LicensePath { get; set; }
        string LicensePassword { get; set; }
        IEngine GetEngine();
        IEngine Load(string CustomerProjectId, string DataFolder);
        void Unload();
    }

    public interface IEnumDictionaryWords
    {
    }

    public interface IExcelExportParams
    {
    }

    /// <summary>
    /// Image is a bitmap handle passed as a number, like IVerificationObject.ContextImage.
    /// </summary>
    public interface IGroupVerificationObject
    {
        long Image { get; }
        IRectangle ObjectRect { get; }
        IRectangle ObjectRectOnContextImage { get; }
        string Symbol { get; set; }
    }

    /// <summary>
    /// CloseHandle is the only release this interface offers for the raw handle, such as the one
    /// IImage.GetPicture returns.
    /// </summary>
    public interface IHandle
    {
        IntPtr Handle { get; }
        void CloseHandle();
    }

    public interface IHotFolderProfiles
    {
    }

    public interface IImage
    {
        /// <summary>
        /// Every caller passes null for Rect.
        /// </summary>
        IHandle GetPicture(IRectangle Rect, int Mode);
    }

    public interface IImageDocument
    {
        IImage BlackWhiteImage { get; }
        IImage ColorImage { get; }
        IImage PreviewImage { get; }
    }

    public interface IImageLoadingParams
    {
        bool AutocorrectResolution { get; set; }
        bool CorrectSkewByBlackSeparators { get; set; }
        bool CorrectSkewByBlackSquares { get; set; }
        bool CorrectSkewByText { get; set; }
        bool DiscardImageColor { get; set; }
        bool OverwriteResolution { get; set; }
        int XResolutionToOverwrite { get; set; }
        int YResolutionToOverwrite { get; set; }
    }

    public interface IImageProcessingParams
    {
    }

    public interface IImageProcessingTools
    {
        IImageFile OpenImageFile(string FilePath);
    }

    /// <summary>
    /// Implemented by the caller (006) to feed images to IFlexiCaptureProcessor.
    /// </summary>
    public interface IImageSource
    {
        string GetName();
        IImage GetNextImage();
        IFileAdapter GetNextImageFile();
    }

    /// <summary>
    /// IntsCollection implements this over a list: Add appends, and the indexer throws a
    /// COMException with E_FAIL for an index outside 0..Count-1, so with 3 items index 3 fails.
    /// </summary>
    public interface IIntsCollection
    {
        int Count { get; }
        int this[int Index] { get; }
        void Add(int Value);
    }

    public interface ILanguage
    {
        string InternalName { get; }
        LanguageCategoryEnum LanguageCategory { get; }
        ISimpleLanguage AsSimpleLanguage();
    }

    public interface IPage
    {
        int ID { get; }
        int Index { get; }
        IImageDocument Image { get; }
        IImageDocument ReadOnlyImage { get; }
        string OriginalImagePath { get; }
        bool IsAnalyzed { get; }
        ISectionDefinition SectionDefinition { get; }
        IFieldValue KeyValue { get; }
        IBlocks Blocks { get; }
    }

    public interface IScanCallback
    {
    }

    public interface IScanningProfile
    {
    }

    /// <summary>
    /// SectionDefinition keeps the name and field list it is built with; DocumentDefinition builds
    /// its single section from the direct children of each file section, in file order, so nested
    /// fields are reached only through a field's Children.
    /// </summary>
    public interface ISectionDefinition
    {
        string Name { get; }
        IFieldDefinitions Fields { get; }
    }

    public interface ISectionDefinitions
    {
        /// <summary>
        /// SectionDefinitions answers through ItemList's range-checked indexer; the list a
        /// DocumentDefinition hands out has one entry, so only index 0 succeeds.
        /// </summary>
        ISectionDefinition this[int Index] { get; }
    }

    public interface ISectionDefinitionsCollection
    {
    }

    public interface ISeparatorRecognitionParams
    {
    }

    /// <summary>
    /// The letter set is a parameterized property, written as its setter method.
    /// </summary>
    public interface ISimpleLanguage
    {
        string RegularExpression { get; set; }
        void set_LetterSet(LanguageLetterSetEnum LetterSet, string Letters);
    }

    public interface ISourceImageInfo
    {
    }

    public interface IStaticTextRecognitionParams
    {
    }

    public interface ITaxes
    {
    }

    /// <summary>
    /// Implemented by the caller (007) and passed to IInvoiceTrainer.SubmitForTraining.
    /// </summary>
    public interface ITrainingCallback
    {
        void OnMessage(string MessageText);
        void OnWarning(string WarningText);
        void OnError(string ErrorText);
        void OnReportProgress(int Percentage);
        void OnReportCurrentOperation(string OperationDescription);
    }

    public interface IVendorRecords
    {
        ILookUpResult LookUp(string Query);
    }

    public interface ScanSources
    {
    }

    #endregion

    #region Event delegates

    /// <summary>
    /// ComVisible(false) keeps the delegate type out of what is exported to COM; managed callers
    /// use it as usual.
    /// </summary>
    [ComVisible(false)]
    public delegate void DIBatchEvents_OnBatchProgressEventHandler(IBatch Batch, int ProcessedItemsCount, int RemainingItemsCount);

    [ComVisible(false)]
    public delegate void DIBatchEvents_OnPageProgressEventHandler(IPage Page, int Percentage);

    [ComVisible(false)]
    public delegate void DIBatchEvents_OnPageRectProcessedEventHandler(IPage Page, int RecognitionPassNumber, int Left, int Top, int Right, int Bottom);

    [ComVisible(false)]
    public delegate void DIBatchEvents_OnRecognizerTipEventHandler(IPage Page, string RecognizerTip);

    /// <summary>
    /// ShouldTerminate is passed by reference so the raiser reads back what handlers set; with
    /// several handlers subscribed, each sees the value the previous one left and the raiser sees
    /// the last.
    /// </summary>
    [ComVisible(false)]
    public delegate void DIBatchEvents_OnProcessMessagesEventHandler(ref bool ShouldTerminate);

    [ComVisible(false)]
    public delegate void DIBatchEvents_OnErrorEventHandler(IPage Page, string ErrorMessage, ref bool ShouldTerminate);

    /// <summary>
    /// MessageBoxResult is likewise by reference, so a handler can hand an answer to the warning
    /// back as an integer.
    /// </summary>
    [ComVisible(false)]
    public delegate void DIBatchEvents_OnWarningEventHandler(IPage Page, string Text, string Title, int Type, ref int MessageBoxResult);

    /// <summary>
    /// Same parameters as the ICollectionEvents_ form but a separate delegate type, so a handler of
    /// one cannot be passed where the other is expected without wrapping it.
    /// </summary>
    [ComVisible(false)]
    public delegate void DICollectionEvents_OnCollectionChangedEventHandler(bool Reloaded, IIntsCollection AddedItems, IIntsCollection DeletedItems, IIntsCollection ModifiedItems);

    [ComVisible(false)]
    public delegate void DIScanManagerEvents_ScanStoppedEventHandler();

    /// <summary>
    /// No file shows what a new-image event carries, so it carries nothing.
    /// </summary>
    [ComVisible(false)]
    public delegate void DIScanManagerEvents_NewImageEventHandler();

    /// <summary>
    /// Parameterless like DIScanManagerEvents_NewImageEventHandler yet a distinct type, so the two
    /// add_NewImage methods below take different delegates.
    /// </summary>
    [ComVisible(false)]
    public delegate void IScanManagerEvents_NewImageEventHandler();

    #endregion

    #region Event interfaces

    // The add_/remove_ pairs are ordinary methods, which the providers' public methods implement.
    // As C# events they could not be implemented by those methods.

    public interface IBatchEvents_Event
    {
        /// <summary>
        /// The I- and DI- batch interfaces list the same seven events with delegates of matching
        /// shapes; each add_ has a remove_ taking the handler to drop.
        /// </summary>
        void add_OnBatchProgress(IBatchEvents_OnBatchProgressEventHandler handler);
        void remove_OnBatchProgress(IBatchEvents_OnBatchProgressEventHandler handler);
        void add_OnPageProgress(IBatchEvents_OnPageProgressEventHandler handler);
        void remove_OnPageProgress(IBatchEvents_OnPageProgressEventHandler handler);
        void add_OnPageRectProcessed(IBatchEvents_OnPageRectProcessedEventHandler handler);
        void remove_OnPageRectProcessed(IBatchEvents_OnPageRectProcessedEventHandler handler);
        void add_OnRecognizerTip(IBatchEvents_OnRecognizerTipEventHandler handler);
        void remove_OnRecognizerTip(IBatchEvents_OnRecognizerTipEventHandler handler);
        void add_OnProcessMessages(IBatchEvents_OnProcessMessagesEventHandler handler);
        void remove_OnProcessMessages(IBatchEvents_OnProcessMessagesEventHandler handler);
        void add_OnError(IBatchEvents_OnErrorEventHandler handler);
        void remove_OnError(IBatchEvents_OnErrorEventHandler handler);
        void add_OnWarning(IBatchEvents_OnWarningEventHandler handler);
        void remove_OnWarning(IBatchEvents_OnWarningEventHandler handler);
    }

    public interface DIBatchEvents_Event
    {
        void add_OnBatchProgress(DIBatchEvents_OnBatchProgressEventHandler handler);
        void remove_OnBatchProgress(DIBatchEvents_OnBatchProgressEventHandler handler);
        void add_OnPageProgress(DIBatchEvents_OnPageProgressEventHandler handler);
        void remove_OnPageProgress(DIBatchEvents_OnPageProgressEventHandler handler);
        void add_OnPageRectProcessed(DIBatchEvents_OnPageRectProcessedEventHandler handler);
        void remove_OnPageRectProcessed(DIBatchEvents_OnPageRectProcessedEventHandler handler);
        void add_OnRecognizerTip(DIBatchEvents_OnRecognizerTipEventHandler handler);
        void remove_OnRecognizerTip(DIBatchEvents_OnRecognizerTipEventHandler handler);
        void add_OnProcessMessages(DIBatchEvents_OnProcessMessagesEventHandler handler);
        void remove_OnProcessMessages(DIBatchEvents_OnProcessMessagesEventHandler handler);
        void add_OnError(DIBatchEvents_OnErrorEventHandler handler);
        void remove_OnError(DIBatchEvents_OnErrorEventHandler handler);
        void add_OnWarning(DIBatchEvents_OnWarningEventHandler handler);
        void remove_OnWarning(DIBatchEvents_OnWarningEventHandler handler);
    }

    public interface ICollectionEvents_Event
    {
        /// <summary>
        /// ItemList's add_/remove_OnCollectionChanged have these exact signatures and combine
        /// handlers with += and -=, so removing a handler never added changes nothing; its
        /// RaiseCollectionChanged passes empty collections for added and deleted items, and an
        /// empty one for modified when given null.
        /// </summary>
        void add_OnCollectionChanged(ICollectionEvents_OnCollectionChangedEventHandler handler);
        void remove_OnCollectionChanged(ICollectionEvents_OnCollectionChangedEventHandler handler);
    }

    public interface DICollectionEvents_Event
    {
        void add_OnCollectionChanged(DICollectionEvents_OnCollectionChangedEventHandler handler);
        void remove_OnCollectionChanged(DICollectionEvents_OnCollectionChangedEventHandler handler);
    }

    public interface IScanManagerEvents_Event
    {
        void add_NewImage(IScanManagerEvents_NewImageEventHandler handler);
        void remove_NewImage(IScanManagerEvents_NewImageEventHandler handler);
        void add_ScanStopped(IScanManagerEvents_ScanStoppedEventHandler handler);
        void remove_ScanStopped(IScanManagerEvents_ScanStoppedEventHandler handler);
    }

    public interface DIScanManagerEvents_Event
    {
        void add_NewImage(DIScanManagerEvents_NewImageEventHandler handler);
        void remove_NewImage(DIScanManagerEvents_NewImageEventHandler handler);
        void add_ScanStopped(DIScanManagerEvents_ScanStoppedEventHandler handler);
        void remove_ScanStopped(DIScanManagerEvents_ScanStoppedEventHandler handler);
    }

    #endregion

    #region Sink helpers

    // One helper per subscribed handler: the providers keep the Advise cookie and the handler
    // here.

    internal sealed class IBatchEvents_SinkHelper
    {
        /// <summary>
        /// Fields left unset keep their defaults, 0 for the cookie and null for each delegate, so a
        /// helper given a single handler holds null in all the others.
        /// </summary>
        public int m_dwCookie;
        public IBatchEvents_OnBatchProgressEventHandler m_OnBatchProgressDelegate;
        public IBatchEvents_OnPageProgressEventHandler m_OnPageProgressDelegate;
        public IBatchEvents_OnPageRectProcessedEventHandler m_OnPageRectProcessedDelegate;
        public IBatchEvents_OnRecognizerTipEventHandler m_OnRecognizerTipDelegate;
        public IBatchEvents_OnProcessMessagesEventHandler m_OnProcessMessagesDelegate;
        public IBatchEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IBatchEvents_OnWarningEventHandler m_OnWarningDelegate;
    }

    internal sealed class DIBatchEvents_SinkHelper
    {
        public int m_dwCookie;
        public DIBatchEvents_OnBatchProgressEventHandler m_OnBatchProgressDelegate;
        public DIBatchEvents_OnPageProgressEventHandler m_OnPageProgressDelegate;
        public DIBatchEvents_OnPageRectProcessedEventHandler m_OnPageRectProcessedDelegate;
        public DIBatchEvents_OnRecognizerTipEventHandler m_OnRecognizerTipDelegate;
        public DIBatchEvents_OnProcessMessagesEventHandler m_OnProcessMessagesDelegate;
        public DIBatchEvents_OnErrorEventHandler m_OnErrorDelegate;
        public DIBatchEvents_OnWarningEventHandler m_OnWarningDelegate;
    }

    internal sealed class ICollectionEvents_SinkHelper
    {
        public int m_dwCookie;
        public ICollectionEvents_OnCollectionChangedEventHandler m_OnCollectionChangedDelegate;
    }

    internal sealed class DICollectionEvents_SinkHelper
    {
        public int m_dwCookie;
        public DICollectionEvents_OnCollectionChangedEventHandler m_OnCollectionChangedDelegate;
    }

    internal sealed class IScanManagerEvents_SinkHelper
    {
        public int m_dwCookie;
        public IScanManagerEvents_NewImageEventHandler m_NewImageDelegate;
        public IScanManagerEvents_ScanStoppedEventHandler m_ScanStoppedDelegate;
    }

    internal sealed class DIScanManagerEvents_SinkHelper
    {
        public int m_dwCookie;
        public DIScanManagerEvents_NewImageEventHandler m_NewImageDelegate;
        public DIScanManagerEvents_ScanStoppedEventHandler m_ScanStoppedDelegate;
    }

    #endregion

    #region Finalize parts of the providers

    // Dispose() in Interop.FCEngine.cs calls Finalize(); these ordinary methods are what that call
    // binds to.

    internal sealed partial class DICollectionEvents_EventProvider
    {
        /// <summary>
        /// Empty, so the call from Dispose does nothing; as a private method that does not override
        /// Object.Finalize, the garbage collector does not run it.
        /// </summary>
        private void Finalize() { }
    }

    internal sealed partial class ICollectionEvents_EventProvider
    {
        private void Finalize() { }
    }

    internal sealed partial class DIBatchEvents_EventProvider
    {
        private void Finalize() { }
    }

    #endregion
}
