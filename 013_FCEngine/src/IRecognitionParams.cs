/*
 * Declares a dual COM interface for the recognition settings of one block. It exposes a read-only
 * Type of BlockTypeEnum, two read-write flags named IsReference and IsIdentifier, and eight As*
 * methods that each return a narrower parameter interface; for example, AsPictureParams returns
 * IPictureRecognitionParams with its DontRecognize flag. Every member forwards to the unmanaged
 * object, and each As* result is a separate interface pointer that is wrapped on return. Which As*
 * calls succeed for a given Type is decided by the unmanaged side, so reading Type first is the
 * way to pick one.
 */
namespace FCEngine {
    /// <summary>
    /// IRecognitionParams interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C000203C-0000-48FF-9197-57B7554849BA")]
    public interface IRecognitionParams {
        
        /// 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        FCEngine.BlockTypeEnum Type {
            // Type has no setter, so a block's kind cannot be changed through this interface, and
            // its value is the enum marshalled as an integer.
            [System.Runtime.InteropServices.DispId(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 2
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool IsReference {
            // IsReference and IsIdentifier are independent bools, and nothing in this interface
            // stops both from being true at once.
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The In attribute sends the new value one way into the unmanaged object. If the
            // unmanaged setter reports a failure, it surfaces as an exception rather than a return
            // code.
            [System.Runtime.InteropServices.DispId(2)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// 3
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool IsIdentifier {
            // Read under DispId 3, the same number the setter below uses, so late-bound callers
            // see a single property.
            [System.Runtime.InteropServices.DispId(3)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Sets the flag under DispId 3. As with IsReference, the value is only sent in, so the
            // getter has to be called again to see what the object now holds.
            [System.Runtime.InteropServices.DispId(3)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// 4
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ITextRecognitionParams AsTextParams();
        
        /// 5
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IStaticTextRecognitionParams AsStaticTextParams();
        
        /// 6
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IBarcodeRecognitionParams AsBarcodeParams();
        
        /// 7
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ICheckmarkRecognitionParams AsCheckmarkParams();
        
        /// 8
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ICheckmarkGroupRecognitionParams AsCheckmarkGroupParams();
        
        /// 9
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IPictureRecognitionParams AsPictureParams();
        
        /// 10
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IAnchorRecognitionParams AsAnchorParams();
        
        /// 11
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ISeparatorRecognitionParams AsSeparatorParams();
    }
}
