namespace FREngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    
    
    /// <summary>
    /// IXMLExportParams interface
    /// The XMLExportParams object stores setting of XML Export operation.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("11102044-0000-1056-976E-008048D53AE3")]
    public class XMLExportParamsClass : IXMLExportParams, XMLExportParams
    {
        
        /// <summary>
        /// CopyFrom method
        /// Copies export params from specified XMLExportParams object to current object.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] XMLExportParams From);
        
        /// <summary>
        /// SaveToFile method
        /// Saves current XML export settings to the specified file.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// LoadFromFile method
        /// Loads XML export settings from the specified file.
        /// </summary>
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// SaveToMemory method
        /// Saves current XML export settings to memory.
        /// </summary>
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IHandle SaveToMemory();
        
        /// <summary>
        /// LoadFromMemory method
        /// Loads XML export settings to memory from the specified memory block. Memory
        /// block must contain the data in a format like if it was stored by the
        /// XMLExportParams::SaveToFile method.
        /// </summary>
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromMemory([In] long HGlobal);
        
        /// <summary>
        /// FHidden only hides this member from type-library browsers; it can still be called.
        /// DispId 16 must stay as is for late-bound callers.
        /// </summary>
        [DispId(16)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SaveToXML([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// This is hidden from type-library browsers like SaveToXML, and it is still callable
        /// through DispId 17.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void LoadFromXML([In] [MarshalAs(UnmanagedType.BStr)] string Path);
    }
    
    public enum XMLCharAttributesEnum
    {
        /// <summary>
        /// These values are sequential levels, not bits. XCA_Extended (0x3) equals XCA_Ascii |
        /// XCA_Basic numerically, so OR-ing two levels silently yields a third.
        /// </summary>
        XCA_None = 0,
        XCA_Ascii = 0x1,
        XCA_Basic = 0x2,
        XCA_Extended = 0x3,
    }
    
    
    /// <summary>
    /// TiffExtendedParams interface
    /// </summary>
    [Guid("1110202D-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class TiffExtendedParamsClass : ITiffExtendedParams, TiffExtendedParams
    {
        
        /// <summary>
        /// CopyFrom method
        /// Copies parameters from specified TiffExtendedParams object to current object.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] TiffExtendedParams From);
        
        /// <summary>
        /// SaveToFile method
        /// Saves current TIFF extended params to the specified file.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// LoadFromFile method
        /// Loads TIFF extended params from the specified file.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// SaveToMemory method
        /// Saves current TIFF extended params to memory.
        /// </summary>
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IHandle SaveToMemory();
        
        /// <summary>
        /// LoadFromMemory method
        /// Loads TIFF extended params from the specified memory block. Memory
        /// block must contain the data in a format like if it was stored by the
        /// TiffExtendedParams::SaveToFile method.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void LoadFromMemory([In] long HGlobal);
    }
    
    /// <summary>
    /// XLExportParams interface
    /// The XLExportParams object stores setting for XL Export.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1110202C-0000-1056-976E-008048D53AE3")]
    public class XLExportParamsClass : IXLExportParams, XLExportParams
    {
        
        /// <summary>
        /// CopyFrom method
        /// Copies export parameters from the specified XLExportParams object to the
        /// current object.
        /// </summary>
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] XLExportParams From);
        
        /// <summary>
        /// SaveToFile method
        /// Saves current XL export setting to the specified file.
        /// </summary>
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// LoadFromFile method
        /// Loads XL export settings from the specified file.
        /// </summary>
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// SaveToMemory method
        /// Saves current XL export settings to memory.
        /// </summary>
        [DispId(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IHandle SaveToMemory();
        
        /// <summary>
        /// LoadFromMemory method
        /// Loads XL export setting to memory from the specified memory block. Memory
        /// block must contain the data in a format like if it was stored by the
        /// XLExportParams::SaveToFile method.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void LoadFromMemory([In] long HGlobal);
        
        /// <summary>
        /// This is hidden from browsers but callable. Its DispId is 11 here, unlike 16 on
        /// XMLExportParamsClass, so DispIds are per interface and must not be copied between
        /// classes.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveToXML([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// This is hidden from browsers but callable through DispId 12.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(12)]
        public virtual extern void LoadFromXML([In] [MarshalAs(UnmanagedType.BStr)] string Path);
    }
    
    public enum VolumeRefreshingPeriodEnum
    {
        /// <summary>
        /// These values are sequential codes, not flags. VRP_Day is 0 and is what an unset value
        /// holds.
        /// </summary>
        VRP_Day = 0,
        VRP_Week = 0x1,
        VRP_Month = 0x2,
        VRP_Quarter = 0x3,
        VRP_HalfYear = 0x4,
        VRP_Year = 0x5,
        VRP_Infinite = 0x6,
    }
    
    /// <summary>
    /// Word interface.
    /// The Word object provides information about a single word in the document.
    /// </summary>
    [Guid("1110206B-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class WordClass : IWord, Word
    {
        
        /// <summary>
        /// GetRecognitionVariants method
        /// Returns the object providing information about recognition variants
        /// for the word.
        /// </summary>
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern WordRecognitionVariants GetRecognitionVariants();
    }
    
    /// <summary>
    /// Words interface.
    /// The Words object represents a group of words in the document.
    /// </summary>
    [Guid("1110206C-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class WordsClass : IWords, Words
    {
        
        /// <summary>
        /// Item method
        /// Provides access to the specified Word object in the collection of Words
        /// objects.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Word Item([In] int Index);
        
        /// <summary>
        /// GetEnumerator method
        /// Provides an enumerator to iterate through the collection of Words objects.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// WordRecognitionVariant interface
    /// </summary>
    [Guid("1110205A-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class WordRecognitionVariantClass : IWordRecognitionVariant, WordRecognitionVariant
    {
        
        /// <summary>
        /// GetCharParams method
        /// Returns the array of character parameters for all characters in the
        /// recognition variant.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetCharParams([In] int Position, [In] [MarshalAs(UnmanagedType.Interface)] CharParams Result);
    }
    
    /// <summary>
    /// WordRecognitionVariants interface.
    /// The WordRecognitionVariants object provides information about recognition
    /// variants for a word and common parameters of all characters in the word.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1110205C-0000-1056-976E-008048D53AE3")]
    [ComImport()]
    public class WordRecognitionVariantsClass : IWordRecognitionVariants, WordRecognitionVariants
    {
        
        /// <summary>
        /// Item method
        /// Provides access to the specified WordRecognitionVariant object in the collection
        /// of WordRecognitionVariant objects.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern WordRecognitionVariant Item([In] int Index);
        
        /// <summary>
        /// GetEnumerator method
        /// Returns an object to iterate through the collection of WordRecognitionVariant
        /// objects.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// UserDictionaryDescription interface.
    /// </summary>
    [Guid("11102052-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class UserDictionaryDescriptionClass : IUserDictionaryDescription, UserDictionaryDescription, IDictionaryDescription
    {
        
        /// <summary>
        /// GetAsStandardDictionaryDescription method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern StandardDictionaryDescription GetAsStandardDictionaryDescription();
        
        /// <summary>
        /// GetAsUserDictionaryDescription method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UserDictionaryDescription GetAsUserDictionaryDescription();
        
        /// <summary>
        /// GetAsRegExpDictionaryDescription method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RegExpDictionaryDescription GetAsRegExpDictionaryDescription();
        
        /// <summary>
        /// GetAsExternalDictionaryDescription method
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ExternalDictionaryDescription GetAsExternalDictionaryDescription();

        /// <summary>
        /// This explicit implementation is reached only through an IDictionaryDescription
        /// reference; the public GetAsStandardDictionaryDescription above is what a
        /// UserDictionaryDescriptionClass reference binds to. Both are extern, so neither adds
        /// managed behaviour.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern StandardDictionaryDescription IDictionaryDescription.GetAsStandardDictionaryDescription();

        /// <summary>
        /// Reached only through an IDictionaryDescription reference. Keep its signature identical
        /// to the interface member, or the class stops implementing that interface.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern UserDictionaryDescription IDictionaryDescription.GetAsUserDictionaryDescription();

        /// <summary>
        /// Reached only through an IDictionaryDescription reference, like the two members above.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern RegExpDictionaryDescription IDictionaryDescription.GetAsRegExpDictionaryDescription();

        /// <summary>
        /// Reached only through an IDictionaryDescription reference. Any new GetAs member added to
        /// that interface needs a matching explicit extern here.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ExternalDictionaryDescription IDictionaryDescription.GetAsExternalDictionaryDescription();
    }
    
    public enum TimeoutHandlingModeEnum
    {
        /// <summary>
        /// THM_Continue is 0 and is the value a default-initialised field carries. Values are
        /// passed to the engine as plain integers, so they must not be renumbered.
        /// </summary>
        THM_Continue = 0,
        THM_SkipAndContinue = 1,
        THM_Cancel = 2,
    }
    
    public enum ThreeStatePropertyValueEnum
    {
        /// <summary>
        /// TSPV_Yes is 0, so an uninitialised field or default(ThreeStatePropertyValueEnum) means
        /// Yes, not Auto.
        /// </summary>
        TSPV_Yes = 0,
        TSPV_No = 1,
        TSPV_Auto = 2,
    }
    
    public enum TextWrappingEnum
    {
        /// <summary>
        /// TW_Undefined is 0, so an unset value carries no wrapping mode.
        /// </summary>
        TW_Undefined = 0,
        TW_FromLeft = 0x1,
        TW_FromRight = 0x2,
        TW_Around = 0x3,
        TW_Gap = 0x4,
    }
    
    public enum TextTypeEnum
    {
        /// <summary>
        /// These values are distinct single bits, so they can be combined with bitwise OR. For
        /// example, TT_Normal | TT_Typewriter is 0x3. The enum has no [Flags] attribute, so
        /// ToString of a combination prints the number. No member is 0, which makes
        /// default(TextTypeEnum) a value with no name.
        /// </summary>
        TT_Normal = 0x1,
        TT_Typewriter = 0x2,
        TT_Matrix = 0x4,
        TT_Index = 0x8,
        TT_Handprinted = 0x10,
        TT_OCR_A = 0x20,
        TT_OCR_B = 0x40,
        TT_MICR_E13B = 0x80,
        TT_MICR_CMC7 = 0x100,
        TT_Gothic = 0x200,
        TT_Receipt = 0x400,
    }
    
    public enum TextTableSeparatorTypeEnum
    {
        /// <summary>
        /// TTST_CellSeparator is 0 and is the value a default-initialised field holds.
        /// </summary>
        TTST_CellSeparator = 0,
        TTST_TableInvisibleSeparator = 0x1,
        TTST_TableVisibleSeparator = 0x2,
    }
    
    public enum TimeZoneTypeEnum
    {
        /// <summary>
        /// TZT_UTC is 0, so a default-initialised value means UTC rather than local time.
        /// </summary>
        TZT_UTC = 0,
        TZT_Local = 0x1,
        TZT_Daylight = 0x2,
    }
    
    public enum XLSXPaperSizeEnum
    {
        /// <summary>
        /// XLPS_NotSpecified is 0 and XLPS_Autodetect is 1. A default-initialised value therefore
        /// leaves the paper size unspecified rather than detected. The remaining numbers are passed
        /// to the engine unchanged, so insert no member in the middle.
        /// </summary>
        XLPS_NotSpecified = 0,
        XLPS_Autodetect = 0x1,
        XLPS_Letter = 0x2,
        XLPS_Legal = 0x3,
        XLPS_Statement = 0x4,
        XLPS_Executive = 0x5,
        XLPS_A2 = 0x6,
        XLPS_A3 = 0x7,
        XLPS_A4 = 0x8,
        XLPS_A5 = 0x9,
        XLPS_B4 = 0xa,
        XLPS_B5 = 0xb,
        XLPS_Folio = 0xc,
        XLPS_11x17 = 0xd,
        XLPS_Envelope10 = 0xe,
        XLPS_EnvelopeDL = 0xf,
        XLPS_EnvelopeC5 = 0x10,
        XLPS_EnvelopeB5 = 0x11,
        XLPS_EnvelopeMonarch = 0x12,
        XLPS_JapanesePostcard = 0x13,
        XLPS_Quarto = 0x14,
        XLPS_10x14 = 0x15,
        XLPS_C = 0x16,
        XLPS_D = 0x17,
        XLPS_E = 0x18,
        XLPS_9x11 = 0x19,
        XLPS_10x11 = 0x1a,
        XLPS_Letter_Extra = 0x1b,
        XLPS_Legal_Extra = 0x1c,
        XLPS_Tabloid_Extra = 0x1d,
        XLPS_A4_Extra = 0x1e,
        XLPS_SuperA = 0x1f,
        XLPS_SuperB = 0x20,
        XLPS_A4_Plus = 0x21,
        XLPS_A3_Extra = 0x22,
        XLPS_A5_Extra = 0x23,
        XLPS_ISO_B5 = 0x24,
    }
    
    public enum XLSXLayoutRetentionModeEnum
    {
        /// <summary>
        /// XLLRM_Default is 0, which is also what an unset field holds.
        /// </summary>
        XLLRM_Default = 0,
        XLLRM_ExactDocument = 0x1,
        XLLRM_ExactLines = 0x2,
    }
    
    public enum WriteTaggedPDFModeEnum
    {
        /// <summary>
        /// WTM_Write is 0, so default(WriteTaggedPDFModeEnum) requests writing. Use WTM_Auto
        /// explicitly to leave the choice to the engine.
        /// </summary>
        WTM_Write = 0,
        WTM_DontWrite = 0x1,
        WTM_Auto = 0x2,
    }
    
    public enum WriteXmpMetadataModeEnum
    {
        /// <summary>
        /// WXM_Write is 0, so default(WriteXmpMetadataModeEnum) requests writing rather than Auto.
        /// </summary>
        WXM_Write = 0,
        WXM_DontWrite = 0x1,
        WXM_Auto = 0x2,
    }
    
    public enum WritingStyleEnum
    {
        /// <summary>
        /// WS_Default and WS_DetectByLocale share the value 0, so they are the same value at run
        /// time. A switch cannot list both as separate cases, and ToString or Enum.GetName may
        /// return either name.
        /// </summary>
        WS_Default = 0,
        /// <summary>
        /// This is an alias of WS_Default, not a distinct style. Comparing a value against either
        /// name gives the same result.
        /// </summary>
        WS_DetectByLocale = 0,
        WS_American = 0x1,
        WS_German = 0x2,
        WS_Russian = 0x3,
        WS_Polish = 0x4,
        WS_Thai = 0x5,
        WS_Japanese = 0x6,
        WS_Arabic = 0x7,
        WS_Baltic = 0x8,
        WS_British = 0x9,
        WS_Bulgarian = 0xa,
        WS_Canadian = 0xb,
        WS_Czech = 0xc,
        WS_Croatian = 0xd,
        WS_French = 0xe,
        WS_Greek = 0xf,
        WS_Hungarian = 0x10,
        WS_Italian = 0x11,
        WS_Romanian = 0x12,
        WS_Slovak = 0x13,
        WS_Spanish = 0x14,
        WS_Turkish = 0x15,
        WS_Ukrainian = 0x16,
        WS_Common = 0x17,
        WS_Chinese = 0x18,
        WS_Azerbaijan = 0x19,
        WS_Kazakh = 0x1a,
        WS_Kirgiz = 0x1b,
        WS_Latvian = 0x1c,
        /// <summary>
        /// WS_Auto is 0x1d, not 0. Unset fields and default(WritingStyleEnum) therefore read as
        /// WS_Default, not as WS_Auto.
        /// </summary>
        WS_Auto = 0x1d,
    }
    
    public enum XPSExportModeEnum
    {
        /// <summary>
        /// XEM_ImageOnly is 0, so default(XPSExportModeEnum) exports without a text layer.
        /// </summary>
        XEM_ImageOnly = 0,
        XEM_ImageOnText = 0x1,
    }
    
    public enum XLFileFormatEnum
    {
        /// <summary>
        /// XLFF_BIFF8 is 0, so an unset file format selects BIFF8.
        /// </summary>
        XLFF_BIFF8 = 0,
        XLFF_BIFF5 = 0x1,
        XLFF_DoubleStream = 0x2,
    }

    /// <summary>
    /// TrainingImage interface
    /// </summary>
    [ComImport()]
    [Guid("11102090-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TrainingImageClass : ITrainingImage, TrainingImage
    {

        /// <summary>
        /// SetBitmapBits method
        /// Sets the image from raw bitmap data of the given size.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetBitmapBits([In] int Height, [In] int Width, [In] long RawDataPointer);

        /// <summary>
        /// SetImageData method
        /// Sets the image from a region of the specified image document.
        /// </summary>
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetImageData([In] [MarshalAs(UnmanagedType.Interface)] ImageDocument ImageDocument, [In] [MarshalAs(UnmanagedType.Interface)] Region CutRegion);
    }

    /// <summary>
    /// TrainingImagesCollection interface
    /// </summary>
    [ComImport()]
    [Guid("11102091-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TrainingImagesCollectionClass : ITrainingImagesCollection, TrainingImagesCollection
    {

        /// <summary>
        /// Enumeration goes through the engine's COM enumerator. The collection itself is not a
        /// managed IEnumerable list.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// This indexes into the engine-side collection. The valid range is set by the engine, and
        /// an out-of-range index fails on the COM side.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TrainingImage Item([In] int Index);

        /// <summary>
        /// The value comes before the index in this signature, unlike List&lt;T&gt;.Insert.
        /// Swapping the arguments does not compile, because the types differ.
        /// </summary>
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void InsertAt([In] [MarshalAs(UnmanagedType.Interface)] TrainingImage Value, [In] int Index);

        /// <summary>
        /// This appends after the last element, unlike InsertAt, which places the image at a given
        /// position.
        /// </summary>
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In] [MarshalAs(UnmanagedType.Interface)] TrainingImage Value);

        /// <summary>
        /// Later elements shift down after a delete. When deleting in a loop, iterate from the
        /// highest index down.
        /// </summary>
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAt([In] int Index);

        /// <summary>
        /// This empties the collection in one call instead of repeated DeleteAt calls.
        /// </summary>
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAll();
    }

    public static class UserPatternsTrainingFlags
    {
        /// <summary>
        /// These are single-bit values meant to be OR-ed together. For example, UPTF_Bold |
        /// UPTF_Italic is 6. Every combination of the five flags above UPTF_UnsupportedFlagValue
        /// stays at or below 31.
        /// </summary>
        public const int UPTF_UnusualScript = 1;
        public const int UPTF_Bold = 2;
        public const int UPTF_Italic = 4;
        public const int UPTF_Subscript = 8;
        public const int UPTF_Superscript = 16;
        /// <summary>
        /// This is the next bit after UPTF_Superscript, so any value with this bit or a higher one
        /// set lies outside the five flags above.
        /// </summary>
        public const int UPTF_UnsupportedFlagValue = 32;
    }

    /// <summary>
    /// VectorPictureBlock interface
    /// </summary>
    [ComImport()]
    [Guid("111020A5-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VectorPictureBlockClass : IVectorPictureBlock, VectorPictureBlock
    {

        /// <summary>
        /// The arguments are offsets from the current position, not absolute coordinates. Move(0,
        /// 0) leaves the block where it is.
        /// </summary>
        [DispId(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Move([In] int DeltaX, [In] int DeltaY);

        /// <summary>
        /// Each GetAs accessor views this block as another block type. Which of them yield a usable
        /// object for a vector picture block is decided by the engine.
        /// </summary>
        [DispId(20)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextBlock GetAsTextBlock();

        [DispId(21)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BarcodeBlock GetAsBarcodeBlock();

        [DispId(22)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RasterPictureBlock GetAsRasterPictureBlock();

        [DispId(23)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TableBlock GetAsTableBlock();

        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkBlock GetAsCheckmarkBlock();

        [DispId(25)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkGroup GetAsCheckmarkGroup();

        [DispId(26)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SeparatorBlock GetAsSeparatorBlock();

        [DispId(27)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SeparatorGroup GetAsSeparatorGroup();

        /// <summary>
        /// This returns the block viewed as its own type, alongside the other GetAs accessors.
        /// </summary>
        [DispId(28)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VectorPictureBlock GetAsVectorPictureBlock();

        /// <summary>
        /// This has DispId 29, the last in the sequence 20 to 29 shared by the GetAs accessors. A
        /// new accessor needs an unused DispId.
        /// </summary>
        [DispId(29)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AutoAnalysisBlock GetAsAutoAnalysisBlock();
    }

    /// <summary>
    /// The numbers are sequential codes the engine returns. Compare against the named members, not
    /// against ranges, since WMT_NoSuitableModel (15) is not the last member.
    /// </summary>
    public enum WordModelTypeEnum
    {
        WMT_MonolingualWord = 0,
        WMT_RegExpWord = 1,
        WMT_BilingualComposite = 2,
        WMT_Acronym = 3,
        WMT_Number = 4,
        WMT_NumberWithQualifier = 5,
        WMT_WordNumberComposite = 6,
        WMT_BilingualWordNumberComposite = 7,
        WMT_RomanNumber = 8,
        WMT_MonolingualWordWithExtras = 9,
        WMT_MixedFormDictionaryWord = 10,
        WMT_PhoneNumber = 11,
        WMT_Punctuation = 12,
        WMT_FileName = 13,
        WMT_UrlOrEmail = 14,
        WMT_NoSuitableModel = 15,
        WMT_MRZString = 16,
    }
}
