/*
 * Declares managed bindings for a set of COM interfaces so .NET code can call objects of an
 * unmanaged engine directly. Each interface is marked ComImport with a fixed GUID, and every
 * member is an InternalCall that the runtime forwards through a runtime callable wrapper to the
 * COM object instead of to managed code. Dual interfaces can be reached both through their vtable
 * and through IDispatch by each member's DispId, while ICollectionEvents is vtable-only. The
 * collection interfaces offer a Count, a default indexer, an Item method and an enumerator over
 * the same element type, and several other interfaces are plain get/set property bags.
 */
namespace FCEngine {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// The GUID must match the interface identifier the COM server answers to, and the members must
    /// stay in declaration order because that order fixes the vtable slots the runtime calls
    /// through; inserting or reordering members would send calls to the wrong native method.
    /// </summary>
    [ComImport, Guid("C0002028-0000-48FF-9197-57B7554849BA"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface ICheckmarkGroupBlock : IEnumerable {
        /// <summary>
        /// GetEnumerator is redeclared with new so it has a slot in this COM interface, since COM
        /// interop does not lay out members inherited from IEnumerable; foreach over a variable of
        /// this type binds to this declaration.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// IndexerName compiles the indexer under the name Element, and DispId(0) makes it the
        /// default member, so late-bound callers can reach it with a plain index such as group[0].
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        ICheckmarkBlock this[[In] int Index] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(2)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Item takes the same Index and returns the same element type as the indexer, but it is a
        /// separate method with its own dispatch id and its own vtable slot.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICheckmarkBlock Item([In] int Index);
    }

    /// <summary>
    /// InterfaceType is omitted here, so the runtime applies its default for ComImport interfaces,
    /// which is dual.
    /// </summary>
    [ComImport, Guid("C0002041-0000-48FF-9197-57B7554849BA"), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface ICheckmarkGroupRecognitionParams {
        /// <summary>
        /// Getter and setter share DispId 1; over IDispatch they are told apart by the invoke kind,
        /// property get or property put, not by separate ids.
        /// </summary>
        [DispId(1)]
        CheckmarkTypeEnum CheckmarkType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]set; }
        [DispId(2)]
        int MinimumCheckedInGroup { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]set; }
        [DispId(3)]
        int MaximumCheckedInGroup { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]set; }
        [DispId(4)]
        bool IsCorrectionEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]set; }
        /// <summary>
        /// Both accessors marshal the value as an interface pointer, so the setter passes a
        /// reference to the caller's object across the boundary.
        /// </summary>
        [DispId(5)]
        IImageProcessingParams ImageProcessingParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)][return: MarshalAs(UnmanagedType.Interface)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)][param: MarshalAs(UnmanagedType.Interface)]set; }
    }

    /// <summary>
    /// DispIds here follow ICheckmarkGroupRecognitionParams but without the two group-count
    /// properties, so IsCorrectionEnabled and ImageProcessingParams sit at ids 2 and 3 instead of 4
    /// and 5.
    /// </summary>
    [ComImport, Guid("C0002040-0000-48FF-9197-57B7554849BA"), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable) | TypeLibTypeFlags.FDual)]
    public interface ICheckmarkRecognitionParams {
        [DispId(1)]
        CheckmarkTypeEnum CheckmarkType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]set; }
        [DispId(2)]
        bool IsCorrectionEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]set; }
        [DispId(3)]
        IImageProcessingParams ImageProcessingParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.Interface)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][param: MarshalAs(UnmanagedType.Interface)]set; }
    }

    [ComImport, Guid("C00020C1-0000-48FF-9197-57B7554849BA"), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface IClassConfidence {
        /// <summary>
        /// Name arrives as a BSTR, which the marshaller converts to a managed string.
        /// </summary>
        [DispId(1)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(2)]
        int Confidence {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    [ComImport, Guid("C00020C2-0000-48FF-9197-57B7554849BA"), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface IClassConfidences : IEnumerable {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        [IndexerName("Element")]
        [DispId(0)]
        IClassConfidence this[[In] int Index] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(2)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Attribute order on Item differs from the indexer's, which has no effect; only member
        /// order affects the vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        IClassConfidence Item([In] int Index);
    }

    [ComImport, Guid("C000209C-0000-48FF-9197-57B7554849BA"), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable) | TypeLibTypeFlags.FDual)]
    public interface IClassificationResult {
        [DispId(1)]
        PageTypeEnum PageType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]get; }
        /// <summary>
        /// GetClassNames sits between two properties, and that position is its vtable slot, so it
        /// must not be moved to group it with other methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        IStringsCollection GetClassNames();
        [DispId(3)]
        ISourceImageInfo SourceImageInfo { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }
        [DispId(4)]
        IClassConfidences Classes { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }
        [DispId(5)]
        bool IsConfident { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]get; }
    }
    [ComImport, Guid("C000209E-0000-48FF-9197-57B7554849BA"), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable) | TypeLibTypeFlags.FDual)]
    public interface IClassificationTree {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        IStringsCollection GetClassNames();
        /// <summary>
        /// Because PreserveSig is not set, a failing HRESULT from the server is thrown as an
        /// exception instead of being returned.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string FilePath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void LoadFromStream([In, MarshalAs(UnmanagedType.Interface)] IReadStream Stream);
    }

    /// <summary>
    /// InterfaceIsIUnknown makes this a vtable-only callback interface with no IDispatch, and
    /// FOleAutomation restricts its parameters to automation-compatible types; an implementer
    /// receives a Reloaded flag plus three int collections for added, deleted and modified items.
    /// </summary>
    [ComImport, Guid("C0002060-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICollectionEvents {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnCollectionChanged([In] bool Reloaded, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection AddedItems, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection DeletedItems, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection ModifiedItems);
    }
    /// <summary>
    /// ComVisible(false) keeps this delegate out of COM exposure; its parameter list matches
    /// OnCollectionChanged exactly, so a handler receives the same four arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICollectionEvents_OnCollectionChangedEventHandler([In] bool Reloaded, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection AddedItems, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection DeletedItems, [In, MarshalAs(UnmanagedType.Interface)] IIntsCollection ModifiedItems);
    [ComImport, Guid("C0002057-0000-48FF-9197-57B7554849BA"), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable) | TypeLibTypeFlags.FDual)]
    public interface IContextVerificationObject {
        [DispId(1)]
        IField Field { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(1)]get; }
        /// <summary>
        /// CheckRules takes no arguments and returns nothing, so its outcome can only show through
        /// later reads of this object's members or through an exception from a failing HRESULT.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void CheckRules();
        [DispId(3)]
        IRuleErrors RuleErrors { [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(3)]get; }
    }

    /// <summary>
    /// Each save member has a load counterpart taking the same kind of argument, a file path as
    /// BSTR or a stream, with writing and reading done through separate IWriteStream and
    /// IReadStream interfaces.
    /// </summary>
    [ComImport, Guid("C0002062-0000-48FF-9197-57B7554849BA"), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable) | TypeLibTypeFlags.FDual)]
    public interface ICustomStorage {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FilePath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string FilePath);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToStream([In, MarshalAs(UnmanagedType.Interface)] IWriteStream Stream);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void LoadFromStream([In, MarshalAs(UnmanagedType.Interface)] IReadStream Stream);
    }

    [ComImport, Guid("C000202E-0000-48FF-9197-57B7554849BA"), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable) | TypeLibTypeFlags.FDual)]
    public interface IDBFExportParams {
        /// <summary>
        /// Enum properties cross the boundary as their underlying integer, so the managed enum
        /// values must match the server's numbering.
        /// </summary>
        [DispId(1)]
        DBFVersionEnum DBFVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]set; }
        [DispId(2)]
        bool PreserveValueTypes { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]set; }
        [DispId(3)]
        CodePageEnum CodePage { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]set; }
    }

    [ComImport, Guid("C0002086-0000-48FF-9197-57B7554849BA"), TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable) | TypeLibTypeFlags.FDual)]
    public interface IDenoiseFilterParams {
        /// <summary>
        /// IsNoiseDetected has only a getter, so callers can read it but cannot set it.
        /// </summary>
        [DispId(1)]
        bool IsNoiseDetected { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]get; }
    }

    /// <summary>
    /// This is the engine's own interface, not System.Collections.IDictionary; inside namespace
    /// FCEngine an unqualified IDictionary resolves to this one because namespace members are found
    /// before using directives, but code that imports both namespaces must qualify it.
    /// </summary>
    [ComImport, TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable) | TypeLibTypeFlags.FDual), Guid("C000206D-0000-48FF-9197-57B7554849BA")]
    public interface IDictionary {
        [DispId(1)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Weight defaults to 100 when omitted; C# copies that default into each call site at
        /// compile time, so changing it here only affects callers once they are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void AddWord([In, MarshalAs(UnmanagedType.BStr)] string Word, [In] int Weight = 100);
        /// <summary>
        /// Weights is marked Optional, so C# callers may leave it out, while Words is always
        /// required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void AddWords([In, MarshalAs(UnmanagedType.Interface)] IStringsCollection Words, [In, Optional, MarshalAs(UnmanagedType.Interface)] IIntsCollection Weights);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteWord([In, MarshalAs(UnmanagedType.BStr)] string Word);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void DeleteWords([In, MarshalAs(UnmanagedType.Interface)] IStringsCollection Words);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAllWords();
        [DispId(7)]
        int WordsCount { [MethodImpl(MethodImplOptions.InternalCall)]get; }
        /// <summary>
        /// EnumWords returns a dedicated enumerator interface and this interface does not derive
        /// from IEnumerable, so a dictionary cannot be used directly in foreach.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        IEnumDictionaryWords EnumWords();
        /// <summary>
        /// Save takes no path or stream, unlike the members of ICustomStorage.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
    }
}
