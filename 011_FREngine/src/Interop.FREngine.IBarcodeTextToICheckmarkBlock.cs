/*
 * Declares managed views of COM interfaces so .NET code can drive a native engine through
 * runtime-callable wrappers. The interfaces cover barcode text and its symbols, language
 * definitions and their collections, a batch page processor, layout blocks, business cards with
 * their fields, captions, character parameters and character recognition variants. Each interface
 * is ComImport with a fixed GUID, and every method and getter is InternalCall, so nothing runs in
 * managed code and the runtime forwards each call to the native object. Objects returned by one
 * interface, such as blocks, pages, languages and CharParams, are passed as arguments to members
 * of others.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
    /// <summary>
    /// The GUID must match the native interface ID exactly, or casting a wrapper to this type
    /// fails. FDual means members are reachable both through the vtable and through IDispatch by
    /// DispId, so declaration order and DispIds must both stay as they are.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("111010C6-0000-1056-976E-008048D53AE3")]
    public interface IBarcodeText : IEnumerable
    {
        /// <summary>
        /// Returns the native collection's enumerator, which lets the interface be walked with
        /// foreach; each element comes back as a COM wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this indexer the default member for late-bound callers. IndexerName makes
        /// C# emit its accessor as get_Element rather than get_Item, which keeps it from clashing
        /// with the Item method declared below.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        IBarcodeSymbol this[[In] int Index] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only link from this collection back to the owning Engine object.
        /// </summary>
        [DispId(2)]
        Engine Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Number of symbols the native object reports; the getter is a call into native code each
        /// time it is read.
        /// </summary>
        [DispId(3)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }

        /// <summary>
        /// Same lookup by Index as the indexer, but reached through its own DispId 4 as an ordinary
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBarcodeSymbol Item([In] int Index);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("1110100F-0000-1056-976E-008048D53AE3")]
    public interface IBaseLanguage
    {
        /// <summary>
        /// The getter and setter share DispId 13, forming one named property that takes a Name
        /// argument; late-bound callers tell them apart by the get or put invoke kind.
        /// UnmanagedType.Struct on object marshals the value as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserProperty([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void set_UserProperty([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Result);

        /// <summary>
        /// Takes the concrete BaseLanguage coclass type, not IBaseLanguage, so the argument must be
        /// an engine-created object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] BaseLanguage From);

        /// <summary>
        /// Paths cross the boundary as BSTR strings; file access and its errors happen on the
        /// native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Returns the serialized language as an IHandle object; LoadFromMemory below takes its
        /// memory as a raw integer handle instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHandle SaveToMemory();

        /// <summary>
        /// The handle is passed by value as a 64-bit integer, which is wide enough for a
        /// pointer-sized value on both 32-bit and 64-bit processes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        void LoadFromMemory([In] long HGlobal);
    }

    /// <summary>
    /// Editable collection of BaseLanguage objects: items are read by Index, removed singly or all
    /// at once, and created through AddNew.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("1110100E-0000-1056-976E-008048D53AE3")]
    public interface IBaseLanguages : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BaseLanguage Item([In] int Index);

        /// <summary>
        /// Removes the item at Index; any index-to-item pairing taken before the call should be
        /// fetched again afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeleteAt([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DeleteAll();

        /// <summary>
        /// Creates a new item in the collection and returns it, so callers configure the returned
        /// object rather than building one themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BaseLanguage AddNew();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("111010DB-0000-1056-976E-008048D53AE3")]
    public interface IBatchProcessor
    {
        /// <summary>
        /// Everything after ImageSource is marked Optional, so callers may leave out the callback
        /// and the opening, processing and splitting parameter objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Start([In, MarshalAs(UnmanagedType.Interface)] IImageSource ImageSource, [Optional, In, MarshalAs(UnmanagedType.Interface)] IAsyncProcessingCallback ProcessingCallback, [Optional, In, MarshalAs(UnmanagedType.Interface)] PrepareImageMode OpeningParams, [Optional, In, MarshalAs(UnmanagedType.Interface)] PageProcessingParams ProcessingParams, [Optional, In, MarshalAs(UnmanagedType.Interface)] PageSplittingParams PageSplittingParams);

        /// <summary>
        /// Returns one processed page as an FRPage wrapper per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRPage GetNextProcessedPage();

        /// <summary>
        /// Queues a single page with its own PageProcessingParams; Mode selects how the page is
        /// pushed into the queue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void ProcessPageAsync([In, MarshalAs(UnmanagedType.Interface)] FRPage Page, [In, MarshalAs(UnmanagedType.Interface)] PageProcessingParams Params, [In] QueuePushingModeEnum Mode);

        /// <summary>
        /// Takes the same parameters as Start, but the image source is an IImageSourceEx rather
        /// than an IImageSource.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void StartEx([In, MarshalAs(UnmanagedType.Interface)] IImageSourceEx ImageSource, [Optional, In, MarshalAs(UnmanagedType.Interface)] IAsyncProcessingCallback ProcessingCallback, [Optional, In, MarshalAs(UnmanagedType.Interface)] PrepareImageMode OpeningParams, [Optional, In, MarshalAs(UnmanagedType.Interface)] PageProcessingParams ProcessingParams, [Optional, In, MarshalAs(UnmanagedType.Interface)] PageSplittingParams PageSplittingParams);
    }

    /// <summary>
    /// Base block interface. Its member order defines vtable slots, so inserting or reordering
    /// declarations would make calls land on the wrong native method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("11101003-0000-1056-976E-008048D53AE3")]
    public interface IBlock
    {
        /// <summary>
        /// Shifts the block by DeltaX and DeltaY in whole integer units.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Move([In] int DeltaX, [In] int DeltaY);

        /// <summary>
        /// The GetAs methods, DispIds 20 to 29, each return the same block as one specific block
        /// type.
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
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("111010E8-0000-1056-976E-008048D53AE3")]
    public interface IBusinessCard
    {
        /// <summary>
        /// The indexed property is exposed as a get_ method so that Index can default to 0, meaning
        /// a call with no argument asks for index 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BusinessCardField get_Field([In] int Index = 0);

        /// <summary>
        /// Looks a field up by its type, with Index choosing among fields of that type; it defaults
        /// to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BusinessCardField get_FieldByType([In] BusinessCardFieldTypeEnum Type, [In] int Index = 0);

        /// <summary>
        /// Writes the card's fields to the file named by FileName, passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void ExportToVCard([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("111010E7-0000-1056-976E-008048D53AE3")]
    public interface IBusinessCardField
    {
        /// <summary>
        /// Returns the part of this field that matches the requested component type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BusinessCardFieldComponent FindComponent([In] BusinessCardFieldComponentTypeEnum Type);

        /// <summary>
        /// Returns character formatting for the character at Position within the field's text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CharParams GetCharParams([In] int Position);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("111010EB-0000-1056-976E-008048D53AE3")]
    public interface IBusinessCardFieldComponent
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CharParams GetCharParams([In] int Position);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("111010E9-0000-1056-976E-008048D53AE3")]
    public interface IBusinessCards : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BusinessCard Item([In] int Index);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("111010CD-0000-1056-976E-008048D53AE3")]
    public interface ICaptions : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Caption Item([In] int Index);
    }

    /// <summary>
    /// Character formatting object shared by business card fields and their components through
    /// GetCharParams.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("11101016-0000-1056-976E-008048D53AE3")]
    public interface ICharParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] CharParams From);

        /// <summary>
        /// Sets the font by name together with a FontTypeEnum value in a single call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        void SetFont([In, MarshalAs(UnmanagedType.BStr)] string FontName, [In] FontTypeEnum FontType);

        /// <summary>
        /// Sets the character rectangle from four edges given as Left, Top, Right and Bottom.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        void SetRect([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("1110106B-0000-1056-976E-008048D53AE3")]
    public interface ICharacterRecognitionVariants : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CharacterRecognitionVariant Item([In] int Index);
    }

    /// <summary>
    /// A ComImport interface does not inherit its base interface's vtable layout in .NET, so every
    /// IBlock member is declared again here in the same order and with the same DispIds. This keeps
    /// the shared slots at the start of the vtable, ahead of the checkmark-specific member.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("11101056-0000-1056-976E-008048D53AE3")]
    public interface ICheckmarkBlock : IBlock
    {
        /// <summary>
        /// The new keyword only hides the IBlock declaration for C#; both declarations reach the
        /// same native slot and DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        new void Move([In] int DeltaX, [In] int DeltaY);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new TextBlock GetAsTextBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new BarcodeBlock GetAsBarcodeBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new RasterPictureBlock GetAsRasterPictureBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new TableBlock GetAsTableBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new CheckmarkBlock GetAsCheckmarkBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new CheckmarkGroup GetAsCheckmarkGroup();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new SeparatorBlock GetAsSeparatorBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new SeparatorGroup GetAsSeparatorGroup();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new VectorPictureBlock GetAsVectorPictureBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new AutoAnalysisBlock GetAsAutoAnalysisBlock();

        /// <summary>
        /// The only member specific to checkmark blocks, placed after all inherited slots; it takes
        /// the concrete CheckmarkBlock type as its source.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] CheckmarkBlock From);
    }
}
