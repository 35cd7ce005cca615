/*
 * Declares a dual COM interface for export settings. The runtime wraps the COM object in a
 * runtime-callable wrapper and forwards every member to it, so no state or logic lives in managed
 * code. DestinationType and FileExportParams can only be read, IgnoreRuleErrors can be read and
 * set, and CopyFrom takes a second instance of the same interface.
 */
namespace FCEngine {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// With no InterfaceType attribute the interface is treated as dual, so early-bound calls go
    /// through vtable slots in declaration order. Adding, removing or reordering members shifts
    /// every later slot and sends calls to the wrong native method. The TypeLibType flags only
    /// describe the type-library entry.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible) 
                | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.GuidAttribute("C0002009-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IExportParams {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        FCEngine.ExportDestinationTypeEnum DestinationType {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool IgnoreRuleErrors {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter passes the bool in only, as a COM VARIANT_BOOL, which is the default for
            // bool on COM interface methods.
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        FCEngine.IFileExportParams FileExportParams {
            // The returned interface pointer comes back inside a runtime-callable wrapper, and a
            // null pointer arrives as null.
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The argument is passed in only. Passing a wrapper that came from COM hands its
        /// underlying COM object to the native side rather than a managed copy, so both instances
        /// can be any objects that implement this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IExportParams From);
    }
}
