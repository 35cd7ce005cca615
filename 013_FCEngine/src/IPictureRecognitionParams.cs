/*
 * Declares a dual COM interface with a single read-write bool, DontRecognize, which is reached
 * through IRecognitionParams.AsPictureParams; its get and set both forward to the unmanaged object
 * under DispId 1.
 */
namespace FCEngine {
    /// <summary>
    /// IPictureRecognitionParams interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C0002042-0000-48FF-9197-57B7554849BA")]
    public interface IPictureRecognitionParams {
        
        /// 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool DontRecognize {
            // The getter and setter share DispId 1, so late-bound callers see them as one
            // property.
            [System.Runtime.InteropServices.DispId(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The In attribute marshals the bool one way into the unmanaged object, and nothing is
            // copied back to the caller.
            [System.Runtime.InteropServices.DispId(1)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
}
