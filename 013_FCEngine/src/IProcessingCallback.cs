/*
 * Declares a hidden dual COM interface with four notification-style methods: two take a BSTR text,
 * one takes an int percentage, and one takes nothing and returns a bool.
 */
namespace FCEngine {
    
    /// <summary>
    /// No InterfaceType is given, so the runtime default of a dual interface applies, and FHidden
    /// hides the interface in type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C0002087-0000-48FF-9197-57B7554849BA")]
    public interface IProcessingCallback {
        
        /// <summary>
        /// The text arrives as a BSTR converted to a managed string, and DispId 1 identifies the
        /// method to dispatch callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMessage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Text);
        
        /// <summary>
        /// Has the same shape as OnMessage but sits under DispId 2, so the two are told apart only
        /// by which member is called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnWarning([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Text);
        
        /// <summary>
        /// The percentage arrives as a plain int, and nothing here clamps it to the range 0 to 100.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnProgress([System.Runtime.InteropServices.In()] int PercentCompleted);
        
        /// <summary>
        /// The only member that returns a value; the bool travels back across the COM boundary. If
        /// a managed class implements this method and throws, the caller receives a failing HRESULT
        /// instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool OnUpdateUI();
    }
}
