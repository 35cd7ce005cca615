/*
 * Declares managed views of COM interfaces and the enums they use, so .NET code can call into the
 * engine through runtime callable wrappers without any managed implementation. Each ComImport
 * interface routes its calls through the runtime to the COM object, which does the work and owns
 * the state. The verification types chain together: a session exposes options and hands out work
 * sets, a work set hands out groups, a group indexes verification objects, and each object's State
 * can be set before the work set is committed. The enums carry explicit values so each name maps
 * to a fixed integer as it crosses the COM boundary.
 */
namespace FCEngine
{
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// The Guid is the interface ID used when a wrapper is cast to this interface, so it must match
    /// the COM side or the cast throws InvalidCastException. The TypeLibType value is FDispatchable
    /// 4096 plus FNonExtensible 128 plus FDual 64, which is 4288 and fits the Int16 the attribute
    /// takes. Because the interface is dual, calls bind through the vtable, so the members must
    /// stay in their declared order: moving or inserting one shifts every later slot.
    /// </summary>
    [Guid("C000207F-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(((System.Int16)((((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible) 
                    | TypeLibTypeFlags.FDual)))))]
    [ComImport()]
    public interface ITrainingPages : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator with this COM-backed member, and
        /// deriving from IEnumerable lets callers foreach over the pages. The enumerator comes back
        /// as a COM interface pointer wrapped by the runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// IndexerName renames the indexer to Element because the default name Item would clash
        /// with the Item method declared below. DispId 0 makes this the default member for
        /// late-bound callers.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Element")]
        [DispId(0)]
        ITrainingPage this[[In()] int Index] {
            // Index goes to the COM object unchanged, and the runtime wraps the returned interface
            // pointer. The C# code does not check bounds, so any range check happens in the
            // engine.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Count is read from the COM object on each access. Nothing here caches it, so it can
        /// change after a Delete.
        /// </summary>
        [DispId(2)]
        int Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
        
        /// <summary>
        /// Takes the same Index as the Element indexer, but as an ordinary method with its own
        /// DispId and vtable slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITrainingPage Item([In()] int Index);
        
        /// <summary>
        /// The page is passed as an interface pointer, so it has to be a COM-backed page object
        /// such as one taken from this collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Delete([In()] [MarshalAs(UnmanagedType.Interface)] ITrainingPage Page);
    }
    
    /// <summary>
    /// Same dual-interface attributes as above: 4288 in the TypeLibType, vtable binding, and member
    /// order fixed.
    /// </summary>
    [Guid("C000200A-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(((System.Int16)((((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible) 
                    | TypeLibTypeFlags.FDual)))))]
    [ComImport()]
    public interface IVerificationSession
    {
        
        /// <summary>
        /// The options object comes back as an interface. Setting its properties changes the
        /// COM-side state behind this session.
        /// </summary>
        [DispId(1)]
        IVerificationOptions Options {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A plain 32-bit integer read from the engine. Its unit and range are not defined here.
        /// </summary>
        [DispId(2)]
        int TotalProgressEstimation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
        
        /// <summary>
        /// Each call asks the COM object for another work set. What marks the end of the sequence
        /// is decided by the engine, not by this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVerificationWorkSet NextWorkSet();
        
        /// <summary>
        /// Warnings and Errors are both returned as IStringsCollection interfaces and read from the
        /// COM object on each access.
        /// </summary>
        [DispId(4)]
        IStringsCollection Warnings {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(5)]
        IStringsCollection Errors {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Close takes no arguments and returns nothing. Any failure HRESULT from the COM side
        /// surfaces as a .NET exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Close();
    }
    
    /// <summary>
    /// All setters mark their parameter In, so values are only sent to the COM object and never
    /// copied back.
    /// </summary>
    [Guid("C0002052-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(((System.Int16)((((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible) 
                    | TypeLibTypeFlags.FDual)))))]
    [ComImport()]
    public interface IVerificationOptions
    {
        
        /// <summary>
        /// These three bool properties have no MarshalAs, so COM interop passes them as
        /// VARIANT_BOOL, matching the dual-interface convention.
        /// </summary>
        [DispId(1)]
        bool VerifyBaseSymbols {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In()]
            set;
        }
        
        [DispId(2)]
        bool VerifyExtraSymbols {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In()]
            set;
        }
        
        [DispId(3)]
        bool VerifyFields {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The string crosses as a BSTR both ways. The runtime allocates and frees the BSTR, so
        /// callers deal only with .NET strings.
        /// </summary>
        [DispId(4)]
        string ExcludedSymbols {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// A work set is the unit between session and group. Groups are pulled from it one at a time,
    /// and Commit is its only other member.
    /// </summary>
    [Guid("C0002053-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(((System.Int16)((((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible) 
                    | TypeLibTypeFlags.FDual)))))]
    [ComImport()]
    public interface IVerificationWorkSet
    {
        
        /// <summary>
        /// Returns each group as a wrapped interface pointer. As with NextWorkSet, the engine
        /// decides how the end of the sequence is signalled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVerificationGroup NextGroup();
        
        /// <summary>
        /// Commit sends no data of its own. Whatever it applies is the COM object's state, such as
        /// the State values set on objects from this work set's groups.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Commit();
    }
    
    /// <summary>
    /// Built like ITrainingPages: it derives from IEnumerable for foreach, hides GetEnumerator with
    /// a COM member, and renames the indexer to Element to avoid clashing with Item.
    /// </summary>
    [Guid("C0002054-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(((System.Int16)((((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible) 
                    | TypeLibTypeFlags.FDual)))))]
    [ComImport()]
    public interface IVerificationGroup : System.Collections.IEnumerable
    {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes Element the default member for late binding, and the Item method below
        /// reaches the same objects through its own slot.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Element")]
        [DispId(0)]
        IVerificationObject this[[In()] int Index] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(2)]
        int Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVerificationObject Item([In()] int Index);
        
        /// <summary>
        /// A read-only BSTR text for the group, produced by the engine.
        /// </summary>
        [DispId(4)]
        string Description {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// The getters only read engine data. State is the one writable member, and the two As methods
    /// give other interface views of the same object.
    /// </summary>
    [Guid("C0002055-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(((System.Int16)((((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible) 
                    | TypeLibTypeFlags.FDual)))))]
    [ComImport()]
    public interface IVerificationObject
    {
        
        /// <summary>
        /// Declared as a 64-bit C# long, so it crosses the boundary as an 8-byte integer. Its
        /// meaning is not given here.
        /// </summary>
        [DispId(1)]
        long ContextImage {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }
        
        [DispId(2)]
        IRectangle ContextRect {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(3)]
        string BatchName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(4)]
        string DocumentName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(5)]
        string PageName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(6)]
        string FieldName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The only setter on this interface. The enum value is sent as its integer, so
        /// VerificationObjectStateEnum must keep the engine's numbering.
        /// </summary>
        [DispId(7)]
        VerificationObjectStateEnum State {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In()]
            set;
        }
        
        [DispId(8)]
        VerificationObjectTypeEnum Type {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
        }
        
        /// <summary>
        /// The two As methods return other interfaces on the same COM object. What they return for
        /// an object of the wrong Type is up to the engine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGroupVerificationObject AsGroupVerificationObject();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IContextVerificationObject AsContextVerificationObject();
    }
    
    /// <summary>
    /// Five read/write settings for XML export. Each setter sends its value In only, and
    /// EncodingType crosses as the integer of TextEncodingTypeEnum.
    /// </summary>
    [Guid("C000202F-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(((System.Int16)((((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible) 
                    | TypeLibTypeFlags.FDual)))))]
    [ComImport()]
    public interface IXMLExportParams
    {
        
        /// <summary>
        /// Uses the same 4288 TypeLibType flags. Because the interface is dual, member order here
        /// sets the vtable slots.
        /// </summary>
        [DispId(1)]
        TextEncodingTypeEnum EncodingType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In()]
            set;
        }
        
        [DispId(2)]
        bool ExportFieldTypes {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In()]
            set;
        }
        
        [DispId(3)]
        bool MarkSuspiciousSymbols {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In()]
            set;
        }
        
        [DispId(4)]
        bool ExportErrors {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In()]
            set;
        }
        
        [DispId(5)]
        bool ExportFieldPosition {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    /// The state behind these members, such as whether undo is enabled, whether it can undo or
    /// redo, and whether the object is modified, lives in the COM object. Each property read
    /// fetches it fresh.
    /// </summary>
    [Guid("C0002064-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(((System.Int16)((((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible) 
                    | TypeLibTypeFlags.FDual)))))]
    [ComImport()]
    public interface IUndoable
    {
        
        [DispId(1)]
        bool IsUndoRedoEnabled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }
        
        /// <summary>
        /// Value has no In attribute, but a bool passed by value still only goes to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        void EnableUndoRedo(bool Value);
        
        [DispId(3)]
        bool CanUndo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Undo();
        
        [DispId(5)]
        bool CanRedo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Redo();
        
        /// <summary>
        /// Nothing in these declarations ties a BeginUndoGroup call to an EndUndoGroup call. Any
        /// pairing is kept by the caller and the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(7)]
        void BeginUndoGroup();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(8)]
        void EndUndoGroup();
        
        [DispId(9)]
        bool IsObjectModified {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
        }
    }
    
    /// <summary>
    /// Unlike the interfaces above, this one is IUnknown-based with no IDispatch, so only vtable
    /// order matters and DispIds are not used. Its flags are FNonExtensible 128 plus FOleAutomation
    /// 256, which is 384.
    /// </summary>
    [TypeLibType(((System.Int16)((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation))))]
    [Guid("C000205E-0000-48FF-9197-57B7554849BA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWriteStream
    {
        
        /// <summary>
        /// The byte array is marshalled as a SAFEARRAY of VT_UI1 elements, so each .NET byte maps
        /// to one unsigned byte and the array length travels with the data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Write([In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] Data);
    }
    
    /// <summary>
    /// Also IUnknown-only with flags 384. Its three methods are vtable slots in the order declared.
    /// </summary>
    [TypeLibType(((System.Int16)((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation))))]
    [Guid("C0002072-0000-48FF-9197-57B7554849BA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWorkProcessControl
    {
        
        /// <summary>
        /// Both setters pass a 32-bit integer In, unchanged, to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetPriorityClass([In()] int DwPriorityClass);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetParentProcessId([In()] int ID);
        
        /// <summary>
        /// Returns a 32-bit integer straight from the COM call, with no MarshalAs needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetWorkProcessId();
    }
    
    /// <summary>
    /// The explicit values from 0 upward are the integers exchanged with the engine, so inserting
    /// or renumbering a member changes what crosses the boundary.
    /// </summary>
    public enum LanguageCategoryEnum
    {
        
        LC_UserDefinedLanguage = 0,
        
        LC_CoreLanguage = 1,
        
        LC_AdditionalLanguage = 2,
        
        LC_ConstructedLanguage = 3,
        
        LC_FormalLanguage = 4,
        
        LC_DataType = 5,

        /// <summary>
        /// Simulated languages (001 leaves them out of its list). The next free value: no file gives
        /// the engine's own.
        /// </summary>
        LCE_SIMULATED = 6,
    }
    
    /// <summary>
    /// Values 0 to 6 cover rotations, cleanup and flips. A zeroed field of this type means
    /// IT_RotateClockwise.
    /// </summary>
    public enum ImageTransformationEnum
    {
        
        IT_RotateClockwise = 0,
        
        IT_RotateUpsideDown = 1,
        
        IT_RotateCounterclockwise = 2,
        
        IT_Despeckle = 3,
        
        IT_Invert = 4,
        
        IT_FlipHorizontalAxis = 5,
        
        IT_FlipVerticalAxis = 6,
    }
    
    /// <summary>
    /// Three colour depths numbered 0 to 2. The default value 0 is ICT_BlackWhite.
    /// </summary>
    public enum ImageColorTypeEnum
    {
        
        ICT_BlackWhite = 0,
        
        ICT_Gray = 1,
        
        ICT_Color = 2,
    }
    
    /// <summary>
    /// A zero-initialised value of this type is IT_Base.
    /// </summary>
    public enum ImageTypeEnum
    {
        
        IT_Base = 0,
        
        IT_Modified = 1,
        
        IT_Preview = 2,
    }
    
    /// <summary>
    /// The members are not ordered by any scheme of their own. ICT_Default is 8 and not 0, so a
    /// zero-initialised field means ICT_TORLATIXLossless, not the default.
    /// </summary>
    public enum ImageCompressionTypeEnum
    {
        
        ICT_TORLATIXLossless = 0,
        
        ICT_Lzw = 1,
        
        ICT_Jpeg = 2,
        
        ICT_PackBits = 3,
        
        ICT_Png = 4,
        
        ICT_Uncompressed = 5,
        
        ICT_Zip = 6,
        
        ICT_CcittGroup4 = 7,
        
        ICT_Default = 8,
    }
    
    /// <summary>
    /// Values 0 to 3 pick how images are grouped into files. A zeroed field means
    /// IFAR_FilePerImage.
    /// </summary>
    public enum ImageFileAssemblingRuleEnum
    {
        
        IFAR_FilePerImage = 0,
        
        IFAR_FilePerDocument = 1,
        
        IFAR_SingleFile = 2,
        
        IFAR_Embed = 3,
    }
    
    /// <summary>
    /// Zero is IFF_UnknownFormat, so an unset or zeroed field reads as no known format instead of a
    /// real one. The other formats run from 1 to 11 in the order listed.
    /// </summary>
    public enum ImageFileFormatEnum
    {
        
        IFF_UnknownFormat = 0,
        
        IFF_Bmp = 1,
        
        IFF_Dcx = 2,
        
        IFF_Jpg = 3,
        
        IFF_J2k = 4,
        
        IFF_JBIG2 = 5,
        
        IFF_Pcx = 6,
        
        IFF_Pdf = 7,
        
        IFF_Png = 8,
        
        IFF_Tif = 9,
        
        IFF_Gif = 10,
        
        IFF_DjVu = 11,
    }
}
