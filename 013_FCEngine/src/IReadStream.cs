/*
 * Declares a COM stream based only on IUnknown, with a Read method that hands back a byte array
 * and an int, and a Close method. It has no IDispatch, so late-bound callers cannot reach it.
 */
namespace FCEngine {
    
    /// <summary>
    /// Because the interface is IUnknown-based, members are found only by vtable order, which is
    /// why they carry no DispIds.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.Guid("C000205D-0000-48FF-9197-57B7554849BA")]
    public interface IReadStream {
        
        /// <summary>
        /// Count is passed in as a 4-byte int. Data comes back as a SAFEARRAY of unsigned bytes,
        /// which is marshalled into a managed byte array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        int Read([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out byte[] Data, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int Count);
        
        /// <summary>
        /// Close occupies the second vtable slot and must stay declared after Read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close();
    }
}
