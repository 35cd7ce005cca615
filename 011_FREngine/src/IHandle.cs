/*
 * Declares the COM interface for a wrapper around a native handle. It exposes the handle as an
 * IntPtr and as a 64-bit integer, names its owning Engine, and lets the caller either detach the
 * raw handle or close it.
 */
namespace FREngine {
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("111010FD-0000-1056-976E-008048D53AE3")]
    public interface IHandle {
        [System.Runtime.InteropServices.DispId(1)]
        Engine Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Handle is IntPtr-sized, so it is pointer width in the calling process.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        System.IntPtr Handle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
        }
        /// <summary>
        /// HandleAsInt64 gives the same kind of value as a fixed 64-bit long, which is the type
        /// that the LoadFromMemory methods elsewhere accept.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        long HandleAsInt64 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
        }
        /// <summary>
        /// Detach hands back a raw IntPtr, and CloseHandle takes nothing and returns nothing, so
        /// neither one reports success through its signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        System.IntPtr Detach();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void CloseHandle();
    }
}
