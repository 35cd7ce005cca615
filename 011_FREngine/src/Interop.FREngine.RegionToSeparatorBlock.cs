/*
 * Declares managed wrappers for COM coclasses, plus the enums and int constants passed to them,
 * covering region geometry and region collections, header and footer series, scanner discovery and
 * scanning, and separator layout blocks. Every class is marked ComImport with ClassInterface None
 * and declares only extern InternalCall methods. The runtime creates the native object from the
 * class Guid and routes each call to the native implementation, so these classes hold no managed
 * state. Objects reach each other as interface references. For example, FindScanSources returns a
 * ScanSources collection, its Item returns a ScanSource, and that source's Scan returns a
 * StringsCollection.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace FREngine {
    /// <summary>
    /// Wraps a native region addressed as a list of rectangles. AddRect and MakeEmpty change the
    /// region, the indexed getters read one rectangle by Index, and the remaining methods compare
    /// or test against another Region, a rectangle or a point.
    /// </summary>
    [ComImport(), ClassInterface(ClassInterfaceType.None), 
     Guid("11102023-0000-1056-976E-008048D53AE3")]
    public class RegionClass : IRegion, Region {
        /// <summary>
        /// Arguments come in Left, Top, Right, Bottom order, not as a position plus a size.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual void AddRect([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual void MakeEmpty();
        /// <summary>
        /// SpecialName and the get_ prefix mark this as the accessor of an indexed property. Index
        /// picks the rectangle whose coordinate is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName, DispId(6)]
        public extern virtual int get_Top([In] int Index);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public extern virtual int get_Right([In] int Index);
        [SpecialName, DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int get_Bottom([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public extern virtual void CopyFrom([MarshalAs(UnmanagedType.Interface), In] Region From);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public extern virtual void LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IHandle SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public extern virtual void LoadFromMemory([In] long HGlobal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public extern virtual bool IsEqual([MarshalAs(UnmanagedType.Interface), In] Region Region);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool IsRegionInRegion([MarshalAs(UnmanagedType.Interface), In] Region Region);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        public extern virtual bool IsRectInRegion([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        public extern virtual bool IsPointInRegion([In] int X, [In] int Y);
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool HasIntersectionWithRegion([MarshalAs(UnmanagedType.Interface), In] Region Region);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool HasIntersectionWithRect([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
    }
    /// <summary>
    /// Wraps an ordered native collection of Region objects addressed by int index. The COM
    /// enumerator returned by GetEnumerator lets foreach walk it.
    /// </summary>
    [ComImport(), ClassInterface(ClassInterfaceType.None), Guid("111020D0-0000-1056-976E-008048D53AE3")]
    public class RegionsCollectionClass : IRegionsCollection, RegionsCollection {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual Region Item([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public extern virtual void InsertAt([MarshalAs(UnmanagedType.Interface), In] Region Value, [In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public extern virtual void Add([In, MarshalAs(UnmanagedType.Interface)] Region Value);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void DeleteAt([In] int Index);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void DeleteAll();
    }
    /// <summary>
    /// The value is an int constant, not an enum member, so callers pass it where the native API
    /// expects a plain int flag word.
    /// </summary>
    public static class RemoveGarbageRegionFlags {
        public const int RGR_Invert = 1;
    }
    /// <summary>
    /// No explicit values, so the members are 0, 1 and 2 in declaration order.
    /// </summary>
    public enum ResolutionCorrectionModeEnum {
        RCM_Correct,
        RCM_DontCorrect,
        RCM_Auto
    }
    /// <summary>
    /// Only the first member is set explicitly. The rest count up from it: RT_NoRotation is 0,
    /// RT_Clockwise 1, RT_Counterclockwise 2 and RT_Upsidedown 3.
    /// </summary>
    public enum RotationTypeEnum {
        RT_UnknownRotation = -1,
        RT_NoRotation,
        RT_Clockwise,
        RT_Counterclockwise,
        RT_Upsidedown
    }
    /// <summary>
    /// Exposes read access only, through enumeration and Item by index. Nothing here adds or
    /// removes series.
    /// </summary>
    [ComImport(), ClassInterface(ClassInterfaceType.None), Guid("1110209E-0000-1056-976E-008048D53AE3")]
    public class RunningTitleSeriesArrayClass : IRunningTitleSeriesArray, RunningTitleSeriesArray {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual RunningTitleSeries Item([In] int Index);
    }
    /// <summary>
    /// Wraps a header and footer series. The Create methods each return a RunningTitleSeriesText
    /// object. The page members read and change which FRPage objects belong to the series.
    /// </summary>
    [ComImport(), Guid("11102098-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class RunningTitleSeriesClass : IRunningTitleSeries, RunningTitleSeries {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual RunningTitleSeriesText CreateHeader();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual RunningTitleSeriesText CreateHeaderOnOdd();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual RunningTitleSeriesText CreateHeaderOnEven();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual RunningTitleSeriesText CreateFooter();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual RunningTitleSeriesText CreateFooterOnOdd();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual RunningTitleSeriesText CreateFooterOnEven();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(16)]
        public extern virtual FRPage get_Page([In] int PageIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        public extern virtual void AddPage([MarshalAs(UnmanagedType.Interface), In] FRPage Page);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        public extern virtual void DeletePage([MarshalAs(UnmanagedType.Interface), In] FRPage Page);
    }
    /// <summary>
    /// The explicit values 1, 2 and 4 are powers of two, so 3 is not a member.
    /// </summary>
    public enum ScanBrightnessControlEnum {
        SBC_Fine = 1,
        SBC_Scanner,
        SBC_Manual = 4
    }
    /// <summary>
    /// SCM_Grayscale follows SCM_BlackAndWhite and gets 2. SCM_Color is pinned to 4.
    /// </summary>
    public enum ScanColorModeEnum {
        SCM_BlackAndWhite = 1,
        SCM_Grayscale,
        SCM_Color = 4
    }
    public enum ScanCompressionTypeEnum {
        SCT_NoCompression,
        SCT_CcittGroup3,
        SCT_CcittGroup4,
        /// <summary>
        /// Pinned to 4, so 3 is not a member. The three members before it are 0, 1 and 2.
        /// </summary>
        SCT_JpegJfif = 4
    }
    /// <summary>
    /// Entry point for finding scanners. FindScanSources filters by user-interface type and
    /// scanning API type and returns a collection of sources. PumpMessages carries no arguments or
    /// result.
    /// </summary>
    [ComImport(), Guid("1110203C-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class ScanManagerClass : IScanManager, ScanManager {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        public extern virtual ScanSources FindScanSources([In] ScanSourceUITypeEnum UiType, [In] ScanSourceApiTypeEnum ApiType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public extern virtual void PumpMessages();
    }
    public enum ScanPaperFeedModeEnum {
        SPFM_Flatbed = 1,
        /// <summary>
        /// Numbering starts at 1, so SPFM_AutoFeeder is 2 and 0 is not a member.
        /// </summary>
        SPFM_AutoFeeder
    }
    /// <summary>
    /// Values run in declaration order from SPS_None = 0, so SPS_A4 is 15 and SPS_EnvelopeMonarch
    /// is 41. Inserting a member mid-list would shift every later value. SPS_Custom is pinned to
    /// 65535, apart from the sequence.
    /// </summary>
    public enum ScanPaperSizeEnum {
        SPS_None,
        SPS_Tabloid,
        SPS_Fanfold,
        SPS_Legal,
        SPS_Folio,
        SPS_Letter,
        SPS_Slide,
        SPS_Executive,
        SPS_Statement,
        SPS_GermanLegalFanfold,
        SPS_GermanFanfold,
        SPS_A0,
        SPS_A1,
        SPS_A2,
        SPS_A3,
        SPS_A4,
        SPS_A5,
        SPS_B1_ISO,
        SPS_B2_ISO,
        SPS_B3_ISO,
        SPS_B4_ISO,
        SPS_B5_ISO,
        SPS_B6_ISO,
        SPS_B4_JIS,
        SPS_B5_JIS,
        SPS_B6_JIS,
        SPS_C3,
        SPS_C4,
        SPS_C5,
        SPS_C6,
        SPS_RA2,
        SPS_RA3,
        SPS_RA4,
        SPS_QUARTO,
        SPS_DL,
        SPS_Envelope14,
        SPS_Envelope12,
        SPS_Envelope11,
        SPS_Envelope10,
        SPS_Envelope9,
        SPS_EnvelopeCheck,
        SPS_EnvelopeMonarch,
        /// <summary>
        /// 65535 is the largest value that fits in 16 bits, well clear of the sequential range 0 to
        /// 41.
        /// </summary>
        SPS_Custom = 65535
    }
    public enum ScanPauseModeEnum {
        SPM_None,
        SPM_PresetDelay,
        SPM_PromptForProceeding
    }
    /// <summary>
    /// Each angle is a distinct power of two: 1, 2, 4 and 8.
    /// </summary>
    public enum ScanRotationAngleEnum {
        SPRA_Rotation0 = 1,
        SPRA_Rotation90 = 2,
        SPRA_Rotation180 = 4,
        SPRA_Rotation270 = 8
    }
    /// <summary>
    /// SSAT_All is 2, the next value after the two named APIs, not a combination of their bits.
    /// </summary>
    public enum ScanSourceApiTypeEnum {
        SSAT_Twain,
        SSAT_Wia,
        SSAT_All
    }
    /// <summary>
    /// Wraps one scanner. Scan takes a UI type, a target folder and a callback and returns a
    /// StringsCollection. BeginScan takes the same arguments and returns nothing. CancelScan and
    /// ResetSettings take no arguments.
    /// </summary>
    [ComImport(), Guid("11102102-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class ScanSourceClass : IScanSource, ScanSource {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(10)]
        public extern virtual StringsCollection Scan([In] ScanSourceUITypeEnum UserInterfaceType, [MarshalAs(UnmanagedType.BStr), In] string Folder, [In, MarshalAs(UnmanagedType.Interface)] IScanCallback Callback);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void BeginScan([In] ScanSourceUITypeEnum UserInterfaceType, [MarshalAs(UnmanagedType.BStr), In] string Folder, [In, MarshalAs(UnmanagedType.Interface)] IScanCallback Callback);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public extern virtual void CancelScan();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public extern virtual void ResetSettings();
    }
    public enum ScanSourceStatusEnum {
        SS_Disconnected,
        SS_Idle,
        SS_Busy
    }
    /// <summary>
    /// SSUIT_All is pinned to 4. It is not the bitwise OR of SSUIT_Fine (1) and SSUIT_Scanner (2),
    /// which would be 3.
    /// </summary>
    public enum ScanSourceUITypeEnum {
        SSUIT_None,
        SSUIT_Fine,
        SSUIT_Scanner,
        SSUIT_All = 4
    }
    /// <summary>
    /// Read-only view of the sources found by FindScanSources, enumerable or addressed by index.
    /// </summary>
    [ComImport(), Guid("11102103-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class ScanSourcesClass : IScanSources, ScanSources {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        public extern virtual IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ScanSource Item([In] int Index);
    }
    /// <summary>
    /// Wraps a separator layout block. Move shifts it by signed deltas, and CopyFrom takes another
    /// SeparatorBlock. Each GetAs method asks the native object for one specific block interface,
    /// from text, barcode, picture and table to checkmark, separator and auto-analysis blocks.
    /// </summary>
    [ComImport(), Guid("1110201C-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class SeparatorBlockClass : ISeparatorBlock, SeparatorBlock {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public extern virtual void Move([In] int DeltaX, [In] int DeltaY);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual TextBlock GetAsTextBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual BarcodeBlock GetAsBarcodeBlock();
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual RasterPictureBlock GetAsRasterPictureBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual TableBlock GetAsTableBlock();
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CheckmarkBlock GetAsCheckmarkBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
        public extern virtual CheckmarkGroup GetAsCheckmarkGroup();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual SeparatorBlock GetAsSeparatorBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual SeparatorGroup GetAsSeparatorGroup();
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual VectorPictureBlock GetAsVectorPictureBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual AutoAnalysisBlock GetAsAutoAnalysisBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(57)]
        public extern virtual void CopyFrom([MarshalAs(UnmanagedType.Interface), In] SeparatorBlock From);
    }
}
