/*
 * Declares COM interop interfaces in the FREngine namespace through which managed code drives
 * native objects for tab positions, tables and their cells and separators, text, text blocks,
 * export and analysis parameters, language and orientation. Each interface is bound to a native
 * interface by its Guid, and each member is an InternalCall whose body the runtime supplies, so no
 * managed state or logic lives here. Objects move between calls as interface pointers wrapped in
 * runtime callable wrappers, strings travel as BSTRs, and values typed object travel as VARIANTs.
 * The types share recurring shapes: collections with GetEnumerator, Item, DeleteAt, DeleteAll and
 * AddNew; parameter sets with CopyFrom and file or memory save and load; and blocks with Move and
 * the GetAs conversions.
 */
namespace FREngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Represents the dual interface TabPositions.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("11101062-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITabPositions : IEnumerable
    {
        /// <summary>
        /// Satisfies IEnumerable.GetEnumerator, which lets a foreach over ITabPositions reach the
        /// native collection. The native enumerator comes back as an interface pointer that the
        /// runtime exposes as IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Returns one TabPosition selected by an integer index. The result is a wrapper around a
        /// native object, not a copied value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TabPosition Item([In] int Index);

        /// <summary>
        /// Removes one entry by position. No method here maps a TabPosition object back to its
        /// index, so callers have to track positions themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeleteAt([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DeleteAll();

        /// <summary>
        /// Takes no arguments and returns the created TabPosition, which the caller then sets up
        /// through that returned object. ITableSeparators.AddNew, by contrast, needs a position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TabPosition AddNew();
    }

    /// <summary>
    /// Represents the dual interface TableAnalysisParams.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("1110101D-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITableAnalysisParams
    {
        /// <summary>
        /// Takes the TableAnalysisParams class type rather than this interface, so callers pass a
        /// wrapper of that class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] TableAnalysisParams From);

        /// <summary>
        /// The path is marshalled as a BSTR. SaveToFile and LoadFromFile form a pair for keeping
        /// these parameters on disk.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Returns an IHandle wrapper for the saved data. LoadFromMemory, in turn, takes a raw long
        /// handle value instead of an IHandle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHandle SaveToMemory();

        /// <summary>
        /// The handle is declared as a 64-bit long, so the same signature holds the value in both
        /// 32-bit and 64-bit processes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void LoadFromMemory([In] long HGlobal);
    }

    /// <summary>
    /// Represents the dual interface TableBlock.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("11101008-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITableBlock : IBlock
    {
        /// <summary>
        /// Shifts the block by relative offsets, not to absolute coordinates. ITextBlock.Move uses
        /// the same DispId 10 and signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Move([In] int DeltaX, [In] int DeltaY);

        /// <summary>
        /// Starts the GetAs family, DispIds 20 to 29, each returning this block as one specific
        /// block interface. ITextBlock declares the same ten methods with identical DispIds, so a
        /// late-bound caller can use one DispId for either block kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextBlock GetAsTextBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BarcodeBlock GetAsBarcodeBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RasterPictureBlock GetAsRasterPictureBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TableBlock GetAsTableBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CheckmarkBlock GetAsCheckmarkBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CheckmarkGroup GetAsCheckmarkGroup();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorBlock GetAsSeparatorBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorGroup GetAsSeparatorGroup();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VectorPictureBlock GetAsVectorPictureBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AutoAnalysisBlock GetAsAutoAnalysisBlock();

        /// <summary>
        /// Takes two IntsCollection objects holding integer positions, one for horizontal
        /// separators and one for vertical separators.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        void InitializeGrid([In] [MarshalAs(UnmanagedType.Interface)] IntsCollection HorzSeparators, [In] [MarshalAs(UnmanagedType.Interface)] IntsCollection VertSeparators);

        /// <summary>
        /// X and Y go in, and the base cell coordinates come back through the two out parameters,
        /// which are marshalled as pointers to ints. Callers must declare both out variables even
        /// when they need only one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        void FindBaseCellFromPoint([In] int X, [In] int Y, out int BaseX, out int BaseY);
    }

    /// <summary>
    /// Represents the dual interface TableCell.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("1110100C-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITableCell
    {
        /// <summary>
        /// Takes a BlockTypeEnum value, so the allowed types are limited to that enum's members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void ChangeBlockType([In] BlockTypeEnum Value);
    }

    /// <summary>
    /// Represents the dual interface TableCells.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("1110100B-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITableCells : IEnumerable
    {
        /// <summary>
        /// Satisfies IEnumerable.GetEnumerator, which makes ITableCells usable in a foreach the
        /// same way as ITabPositions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TableCell Item([In] int Index);

        /// <summary>
        /// Merge and Split take the same four arguments in the same order: Left, Top, Right,
        /// Bottom. Swapping any pair passes a different rectangle to the native side with no
        /// compile-time error, because all four are ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Merge([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Split([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);

        /// <summary>
        /// Takes two coordinates and returns a single int cell index, where Item takes one index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int IndexOf([In] int X, [In] int Y);
    }

    /// <summary>
    /// Represents the dual interface TableSeparator.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("1110100A-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITableSeparator
    {
        /// <summary>
        /// Count is optional with a default of 1. When a C# caller leaves it out, the compiler
        /// inserts 1 at the call site, so SetType(c, t) and SetType(c, t, 1) are the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SetType([In] int Coord, [In] TableSeparatorTypeEnum NewType, [In] int Count = 1);
    }

    /// <summary>
    /// Represents the dual interface TableSeparators.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("11101009-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITableSeparators : IEnumerable
    {
        /// <summary>
        /// Satisfies IEnumerable.GetEnumerator for ITableSeparators, the same way as the other
        /// collections here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TableSeparator Item([In] int Index);

        /// <summary>
        /// Removes the separator at a position. IndexOf can find that position from a
        /// TableSeparator object first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeleteAt([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DeleteAll();

        /// <summary>
        /// Unlike ITabPositions.AddNew, this requires a Position argument and returns the created
        /// TableSeparator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TableSeparator AddNew([In] int Position);

        /// <summary>
        /// Maps a separator object back to its int position, which is the kind of value DeleteAt
        /// and Item take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int IndexOf([In] [MarshalAs(UnmanagedType.Interface)] TableSeparator Separator);
    }

    /// <summary>
    /// Represents the dual interface Text.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("11101012-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface IText
    {
        /// <summary>
        /// Takes no arguments. IText has no method here for filling the new paragraph.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void AppendEmptyParagraph();

        /// <summary>
        /// Remove and GetRange address text the same way: a start paragraph and position, then an
        /// end paragraph and position, all as ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void Remove([In] int FromParagraph, [In] int FromPos, [In] int ToParagraph, [In] int ToPos);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void RemoveAll();

        /// <summary>
        /// Returns the selected range as a Text wrapper rather than as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Text GetRange([In] int FromParagraph, [In] int FromPos, [In] int ToParagraph, [In] int ToPos);
    }

    /// <summary>
    /// Represents the dual interface TextBlock.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("11101004-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITextBlock : IBlock
    {
        /// <summary>
        /// Same relative Move as ITableBlock, sharing DispId 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Move([In] int DeltaX, [In] int DeltaY);

        /// <summary>
        /// The GetAs family, DispIds 20 to 29, mirrors ITableBlock's set exactly. Keep the two
        /// interfaces in step when editing either.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextBlock GetAsTextBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BarcodeBlock GetAsBarcodeBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RasterPictureBlock GetAsRasterPictureBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TableBlock GetAsTableBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CheckmarkBlock GetAsCheckmarkBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CheckmarkGroup GetAsCheckmarkGroup();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorBlock GetAsSeparatorBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorGroup GetAsSeparatorGroup();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VectorPictureBlock GetAsVectorPictureBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AutoAnalysisBlock GetAsAutoAnalysisBlock();

        /// <summary>
        /// Takes the TextBlock class type, like the other CopyFrom methods here take their own
        /// class types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] TextBlock From);
    }

    /// <summary>
    /// Represents the dual interface TextExportParams.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("1110102A-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITextExportParams
    {
        /// <summary>
        /// TextExportParams follows the same CopyFrom, file and memory pattern as
        /// ITableAnalysisParams, but at DispIds 13 to 17.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] TextExportParams From);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHandle SaveToMemory();

        /// <summary>
        /// Takes the handle as a 64-bit long, like ITableAnalysisParams.LoadFromMemory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void LoadFromMemory([In] long HGlobal);

        /// <summary>
        /// FHidden only hides this method from type library browsers. It can still be called
        /// through this interface. The XML pair uses DispIds 19 and 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SaveToXML([In] [MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void LoadFromXML([In] [MarshalAs(UnmanagedType.BStr)] string Path);
    }

    /// <summary>
    /// Represents the dual interface TextLanguage.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("1110100D-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITextLanguage
    {
        /// <summary>
        /// Reads a named user property as a VARIANT, so the result can be any boxed type or null.
        /// It shares DispId 10 with set_UserProperty because the two are the get and put accessors
        /// of one indexed dispatch property. SpecialName marks them as accessors, but C# callers
        /// still invoke them as plain methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserProperty([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Writes a named user property. The value is marshalled as a VARIANT, so its managed type
        /// must be one that can be converted to a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [SpecialName]
        void set_UserProperty([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Result);

        /// <summary>
        /// Takes the TextLanguage class type. Like the other parameter interfaces, it is followed
        /// by file and memory save and load at the next DispIds, 12 to 15.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] TextLanguage From);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHandle SaveToMemory();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void LoadFromMemory([In] long HGlobal);
    }

    /// <summary>
    /// Represents the dual interface TextOrientation.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("111010B6-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITextOrientation
    {
        /// <summary>
        /// Compares against another TextOrientation and returns a managed bool. It works alongside
        /// CopyFrom, which makes this object's settings match the argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool IsEqualTo([In] [MarshalAs(UnmanagedType.Interface)] TextOrientation Orientation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] TextOrientation From);
    }

    /// <summary>
    /// Represents the dual interface TextPicture.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("111010B1-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public interface ITextPicture
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It is the only member declared on ITextPicture.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DeleteCaptions();
    }
}
