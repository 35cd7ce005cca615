/*
 * Declares the .NET interop surface for a COM OCR engine: integer enums that name option and state
 * values, and ComImport coclass wrappers whose extern methods have no managed body and are
 * forwarded by the runtime to the registered COM object. The wrappers fall into two groups. The
 * parameter classes share a copy, file, memory and sometimes XML persistence set. The collection
 * classes (PageStreamClass, PageSectionsClass) hand out elements through Item and GetEnumerator,
 * and PageElementClass converts each element with its GetAs methods. Enum values and DispIds are
 * fixed by the native side, so renumbering any of them silently changes what the engine receives.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{

    /// <summary>
    /// Values run without gaps from 0 through 60 and cross the COM boundary as plain integers, so
    /// each number must stay exactly as declared; inserting a member in the middle would shift
    /// every later style.
    /// </summary>
    public enum NumberingStyleEnum
    {
        /// <summary>
        /// Zero is the default of any uninitialised NumberingStyleEnum field or variable, so an
        /// unset value reads as NS_None.
        /// </summary>
        NS_None = 0,
        NS_Decimal = 1,
        NS_UpperRoman = 2,
        NS_LowerRoman = 3,
        NS_UpperLetter = 4,
        NS_LowerLetter = 5,
        NS_Ordinal = 6,
        NS_CardinalText = 7,
        NS_OrdinalText = 8,
        NS_Hex = 9,
        NS_Chicago = 10,
        NS_IdeographDigital = 11,
        NS_JapaneseCounting = 12,
        NS_Aiueo = 13,
        NS_Iroha = 14,
        NS_DecimalFullWidth = 15,
        NS_DecimalHalfWidth = 16,
        NS_JapaneseLegal = 17,
        NS_JapaneseDigitalTenThousand = 18,
        NS_DecimalEnclosedCircle = 19,
        NS_DecimalFullWidth2 = 20,
        NS_AiueoFullWidth = 21,
        NS_IrohaFullWidth = 22,
        NS_DecimalZero = 23,
        NS_Bullet = 24,
        NS_Ganada = 25,
        NS_Chosung = 26,
        NS_DecimalEnclosedFullstop = 27,
        NS_DecimalEnclosedParen = 28,
        NS_DecimalEnclosedCircleChinese = 29,
        NS_IdeographEnclosedCircle = 30,
        NS_IdeographTraditional = 31,
        NS_IdeographZodiac = 32,
        NS_IdeographZodiacTraditional = 33,
        NS_TaiwaneseCounting = 34,
        NS_IdeographLegalTraditional = 35,
        NS_TaiwaneseCountingThousand = 36,
        NS_TaiwaneseDigital = 37,
        NS_ChineseCounting = 38,
        NS_ChineseLegalSimplified = 39,
        NS_ChineseCountingThousand = 40,
        NS_ApplicationDefined = 41,
        NS_KoreanDigital = 42,
        NS_KoreanCounting = 43,
        NS_KoreanLegal = 44,
        NS_KoreanDigital2 = 45,
        NS_Hebrew1 = 46,
        NS_ArabicAlpha = 47,
        NS_Hebrew2 = 48,
        NS_ArabicAbjad = 49,
        NS_HindiVowels = 50,
        NS_HindiConsonants = 51,
        NS_HindiNumbers = 52,
        NS_HindiCounting = 53,
        NS_ThaiLetters = 54,
        NS_ThaiNumbers = 55,
        NS_ThaiCounting = 56,
        NS_VietnameseCounting = 57,
        NS_NumberInDash = 58,
        NS_RussianLower = 59,
        /// <summary>
        /// Sixty is the highest named value; casting a larger integer still compiles but yields an
        /// unnamed enum value.
        /// </summary>
        NS_RussianUpper = 60
    }

    /// <summary>
    /// The four colours take values 0 to 3 in declaration order; the numbers, not the names, are
    /// what reach the engine.
    /// </summary>
    public enum ObjectsColorEnum
    {
        OC_Red = 0,
        OC_Green = 1,
        OC_Blue = 2,
        OC_Yellow = 3
    }

    /// <summary>
    /// Zero is OT_Full, so a default-initialised ObjectsTypeEnum means the full object set.
    /// </summary>
    public enum ObjectsTypeEnum
    {
        OT_Full = 0,
        OT_Background = 1,
        OT_Stamp = 2
    }

    /// <summary>
    /// The three modes are numbered 0 to 2 in the order written, with ODM_Fast as the zero default.
    /// </summary>
    public enum OrientationDetectionModeEnum
    {
        ODM_Fast = 0,
        ODM_Normal = 1,
        ODM_Thorough = 2
    }

    /// <summary>
    /// PCM_None is zero and the six compliance levels follow in order from 1 to 6.
    /// </summary>
    public enum PDFAComplianceModeEnum
    {
        PCM_None = 0,
        PCM_Pdfa_1a = 1,
        PCM_Pdfa_1b = 2,
        PCM_Pdfa_2a = 3,
        PCM_Pdfa_2u = 4,
        PCM_Pdfa_3a = 5,
        PCM_Pdfa_3u = 6
    }

    /// <summary>
    /// Only two bindings exist, 0 and 1; any other integer cast to this type has no name.
    /// </summary>
    public enum PDFAttachmentBindingEnum
    {
        PAB_Annotation = 0,
        PAB_Document = 1
    }

    /// <summary>
    /// Zero, the default, is PEM_TextWithPictures; the other four modes follow as 1 to 4.
    /// </summary>
    public enum PDFExportModeEnum
    {
        PEM_TextWithPictures = 0,
        PEM_TextOnImage = 1,
        PEM_ImageOnText = 2,
        PEM_ImageOnly = 3,
        PEM_TextOnly = 4
    }

    /// <summary>
    /// Scenarios are numbered 0 to 3, with PES_MaxQuality as the zero default.
    /// </summary>
    public enum PDFExportScenarioEnum
    {
        PES_MaxQuality = 0,
        PES_Balanced = 1,
        PES_MinSize = 2,
        PES_MaxSpeed = 3
    }

    /// <summary>
    /// Each value is the key length in bytes rather than bits, so no member is zero and a
    /// default-initialised field holds an unnamed value.
    /// </summary>
    public enum PDFKeyLengthEnum
    {
        /// <summary>
        /// Forty bits divided by eight gives 5 bytes.
        /// </summary>
        PDFKL_40Bit = 5,
        PDFKL_48Bit = 6,
        PDFKL_56Bit = 7,
        PDFKL_64Bit = 8,
        PDFKL_72Bit = 9,
        PDFKL_80Bit = 10,
        PDFKL_88Bit = 11,
        PDFKL_96Bit = 12,
        PDFKL_104Bit = 13,
        PDFKL_112Bit = 14,
        PDFKL_120Bit = 15,
        /// <summary>
        /// One hundred twenty-eight bits divided by eight gives 16, the largest value here.
        /// </summary>
        PDFKL_128Bit = 16
    }

    public enum PDFMRCModeEnum
    {
        MRC_Auto = 0,
        MRC_Always = 1,
        MRC_Disable = 2
    }

    public enum PDFResolutionTypeEnum
    {
        PRT_Desired = 0,
        PRT_Exact = 1,
        PRT_Source = 2
    }

    /// <summary>
    /// Values 3 to 7 carry the minor digit of versions 1.3 to 1.7. Zero and 2 have no name, so a
    /// default-initialised field does not equal PVN_Auto.
    /// </summary>
    public enum PDFVersionEnum
    {
        /// <summary>
        /// PVN_Auto is 1, not 0, so code must assign it explicitly rather than rely on a zero
        /// default.
        /// </summary>
        PVN_Auto = 1,
        PVN_Version13 = 3,
        PVN_Version14 = 4,
        PVN_Version15 = 5,
        PVN_Version16 = 6,
        PVN_Version17 = 7
    }

    /// <summary>
    /// Roles are numbered 0 to 10 in declaration order, with PBSR_Unclassified as zero.
    /// </summary>
    public enum PageBlackSeparatorRoleEnum
    {
        PBSR_Unclassified = 0,
        PBSR_TablePart = 1,
        PBSR_PicturePart = 2,
        PBSR_TextPart = 3,
        PBSR_RunningTitle = 4,
        PBSR_FootNote = 5,
        PBSR_Incut = 6,
        PBSR_InterColumn = 7,
        PBSR_InterSection = 8,
        PBSR_ParagraphBorderBox = 9,
        PBSR_IncutBorderBox = 10
    }

    /// <summary>
    /// Two separator styles, solid at 0 and dotted at 1.
    /// </summary>
    public enum PageBlackSeparatorTypeEnum
    {
        PBST_Solid = 0,
        PBST_Dotted = 1
    }

    /// <summary>
    /// The four kinds, 0 to 3, are the same four that PageElementClass offers GetAs conversions
    /// for: text, table, picture and barcode.
    /// </summary>
    public enum PageElementTypeEnum
    {
        PET_Text = 0,
        PET_Table = 1,
        PET_Picture = 2,
        PET_Barcode = 3
    }

    /// <summary>
    /// PFP_Auto is 2, not 0, so a zero default means PFP_KeepInMemory.
    /// </summary>
    public enum PageFlushingPolicyEnum
    {
        PFP_KeepInMemory = 0,
        PFP_FlushToDisk = 1,
        PFP_Auto = 2
    }

    /// <summary>
    /// POM_Auto is the last value, 2; zero is POM_Portrait.
    /// </summary>
    public enum PageOrientationEnum
    {
        POM_Portrait = 0,
        POM_Landscape = 1,
        POM_Auto = 2
    }

    /// <summary>
    /// The seven stages are numbered 0 to 6 in the order they are written, starting at PPS_Open.
    /// </summary>
    public enum PageProcessingStageEnum
    {
        PPS_Open = 0,
        PPS_Preprocess = 1,
        PPS_Analysis = 2,
        PPS_Recognition = 3,
        PPS_Synthesis = 4,
        PPS_Export = 5,
        PPS_UserUpdate = 6
    }

    /// <summary>
    /// PSD_NoSplit is 2, so a zero default means a horizontal split rather than none.
    /// </summary>
    public enum PageSplitDirectionEnum
    {
        PSD_HorizontalSplit = 0,
        PSD_VerticalSplit = 1,
        PSD_NoSplit = 2
    }

    /// <summary>
    /// Here zero is PST_None, unlike PageSplitDirectionEnum where the no-split choice is the last
    /// value.
    /// </summary>
    public enum PageSplitTypeEnum
    {
        PST_None = 0,
        PST_DoublePageSplit = 1,
        PST_BusinessCardSplit = 2
    }

    /// <summary>
    /// ComImport with a Guid makes new PageStreamClass() activate the COM class with that CLSID.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach members only
    /// through the listed interfaces.
    /// </summary>
    [ComImport]
    [Guid("11102096-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PageStreamClass : IPageStream, PageStream, IPageElements
    {
        /// <summary>
        /// The marshaller turns the COM enumerator interface pointer into a managed IEnumerator, so
        /// foreach over the object works; this member carries no DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IEnumerator GetEnumerator();

        /// <summary>
        /// Index is passed as a 32-bit integer and the returned interface pointer is wrapped as a
        /// PageElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual PageElement Item([In] int Index);

        /// <summary>
        /// Declared as an explicit interface member, so it is reachable only through an
        /// IPageElements reference, not on a PageStreamClass variable.
        /// </summary>
        extern Engine IPageElements.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Settings object whose members persist or copy its state; the DispIds 15 to 19 must match the
    /// ones the COM object reports for late-bound calls.
    /// </summary>
    [ComImport]
    [Guid("11102093-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ObjectsExtractionParamsClass : IObjectsExtractionParams, ObjectsExtractionParams
    {
        /// <summary>
        /// Path is marshalled as a BSTR, so the managed string is copied into a COM-allocated
        /// string for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public extern virtual void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Returns an IHandle interface rather than a raw handle, while LoadFromMemory takes a
        /// 64-bit integer, so the two calls do not exchange the same type directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IHandle SaveToMemory();

        /// <summary>
        /// A long parameter fits a pointer-sized handle in both 32-bit and 64-bit processes.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LoadFromMemory([In] long HGlobal);

        /// <summary>
        /// The source is typed as the coclass interface ObjectsExtractionParams, so any object
        /// implementing it can be passed.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams From);
    }

    /// <summary>
    /// Same persistence set as ObjectsExtractionParamsClass, but CopyFrom comes first with DispId
    /// 11, so identifiers cannot be copied between classes.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("111020C1-0000-1056-976E-008048D53AE3")]
    public class OrientationDetectionParamsClass : IOrientationDetectionParams, OrientationDetectionParams
    {
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] OrientationDetectionParams From);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IHandle SaveToMemory();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LoadFromMemory([In] long HGlobal);
    }

    /// <summary>
    /// Adds XML save and load to the usual persistence set, with DispIds 9 to 13 and then 17 and
    /// 18.
    /// </summary>
    [ComImport]
    [Guid("11102077-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PDFExportParamsClass : IPDFExportParams, PDFExportParams
    {
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] PDFExportParams From);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public extern virtual void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public extern virtual void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IHandle SaveToMemory();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public extern virtual void LoadFromMemory([In] long HGlobal);

        /// <summary>
        /// FHidden only hides the method in type library browsers; it stays callable from .NET.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(17)]
        public extern virtual void SaveToXML([In][MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Also hidden in the type library, and paired with SaveToXML through the same BStr path
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(18)]
        public extern virtual void LoadFromXML([In][MarshalAs(UnmanagedType.BStr)] string Path);
    }

    /// <summary>
    /// Same member set as PDFExportParamsClass, with DispIds 3 to 7 and 25 to 26.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("11102045-0000-1056-976E-008048D53AE3")]
    public class PPTExportParamsClass : IPPTExportParams, PPTExportParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] PPTExportParams From);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IHandle SaveToMemory();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LoadFromMemory([In] long HGlobal);

        /// <summary>
        /// DispId 25 differs from PDFExportParamsClass's 17 for the same method name, because each
        /// interface numbers its own members.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SaveToXML([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(26)]
        public extern virtual void LoadFromXML([In][MarshalAs(UnmanagedType.BStr)] string Path);
    }

    /// <summary>
    /// Persistence set with DispIds 21 to 25, CopyFrom first.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1110201D-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public class PageAnalysisParamsClass : IPageAnalysisParams, PageAnalysisParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public extern virtual void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] PageAnalysisParams From);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public extern virtual void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IHandle SaveToMemory();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public extern virtual void LoadFromMemory([In] long HGlobal);
    }

    /// <summary>
    /// Wraps one element from PageStreamClass.Item; each GetAs method returns a different interface
    /// for the element's content.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("11102089-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public class PageElementClass : IPageElement, PageElement
    {
        /// <summary>
        /// Each GetAs method returns its own interface type, so a caller picks the one matching the
        /// element kind in PageElementTypeEnum.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual Text GetAsText();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual TextTable GetAsTable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual TextPicture GetAsPicture();

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual TextBarcode GetAsBarcode();
    }

    /// <summary>
    /// Persistence set numbered 12 to 16, the same layout as PageProcessingParamsClass.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("111020D9-0000-1056-976E-008048D53AE3")]
    public class PagePreprocessingParamsClass : IPagePreprocessingParams, PagePreprocessingParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public extern virtual void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] PagePreprocessingParams From);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public extern virtual void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IHandle SaveToMemory();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LoadFromMemory([In] long HGlobal);
    }

    /// <summary>
    /// Identical DispId layout to PagePreprocessingParamsClass, 12 through 16.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("11102022-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public class PageProcessingParamsClass : IPageProcessingParams, PageProcessingParams
    {
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] PageProcessingParams From);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public extern virtual void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IHandle SaveToMemory();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LoadFromMemory([In] long HGlobal);
    }

    /// <summary>
    /// Collection wrapper; unlike PageStreamClass, its enumerator and indexer carry DispIds 1 and
    /// 4.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("11102092-0000-1056-976E-008048D53AE3")]
    public class PageSectionsClass : IPageSections, PageSections
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual PageSection Item([In] int Index);

        /// <summary>
        /// Takes no arguments and returns nothing, so any call to it applies to the whole
        /// collection.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void DeleteAll();
    }
}
