/*
 * Declares the COM interface for a field's value. It reports the value's type, its validity and
 * verification state, and collections of warnings and errors. It also exposes the value through
 * typed views: string, text object, date, 64-bit integer, double, boolean, choice and picture. The
 * date, integer, double and boolean views can be set, while the other views and AsString can only
 * be read. Nothing in the declaration ties a view to Type, so any conversion or refusal happens
 * inside the COM object.
 */
namespace FCEngine {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// Member order fixes the vtable slots for early-bound calls, and the dispatch IDs serve
    /// late-bound calls. Both must stay matched to the COM type.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible) 
                | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.GuidAttribute("C0002017-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IFieldValue {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        FCEngine.FieldValueTypeEnum Type {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees the native one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string AsString {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Warnings and Errors both return the IStringsCollection type as wrapped interface
        /// pointers. Each read is a separate COM call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        FCEngine.IStringsCollection Warnings {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        FCEngine.IStringsCollection Errors {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This and the other bool members in this interface cross as VARIANT_BOOL, the default for
        /// bool on COM interface methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool IsSuspicious {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool IsVerified {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. Afterwards, read IsVerified and
        /// NeedsVerification again rather than assuming their values, because the declaration does
        /// not say how the call changes them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetVerified();
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        bool NeedsVerification {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a wrapped IText interface pointer, or null if the COM object supplies none.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        FCEngine.IText AsText {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// By default System.DateTime crosses COM as an OLE Automation DATE. That format has no
        /// time-zone field, so DateTime.Kind is not preserved through a set followed by a get.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        System.DateTime AsDateTime {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Declared as long, so 64-bit values pass through both the getter and the setter without
        /// narrowing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        long AsInteger {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Crosses as a 64-bit double in both directions, so no precision is lost in marshaling.
        /// Any rounding comes from the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        double AsDouble {
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        bool AsBoolean {
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Returns the choice interface, whose SelectedChoices can be replaced, or null if the COM
        /// object returns no pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        FCEngine.IFieldChoiceValue AsChoice {
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the read-only picture description as a wrapped interface, or null if the COM
        /// object returns no pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        FCEngine.IFieldPictureValue AsPicture {
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
