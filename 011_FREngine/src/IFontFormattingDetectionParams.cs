/*
 * Declares the COM interface for a font-formatting-detection settings object. Its settings can be
 * copied from another instance, saved to a path and loaded back, or passed through memory. Every
 * member is an InternalCall stub, so the COM object behind the runtime-callable wrapper does the
 * work. Each DispId fixes the number that late-bound IDispatch callers use.
 */
namespace FREngine {
    /// <summary>
    /// FDual lets callers bind either by vtable slot, which follows declaration order, or by DispId
    /// through IDispatch, so members here must keep their order and numbers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("111010D5-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IFontFormattingDetectionParams {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void CopyFrom([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FontFormattingDetectionParams From);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void SaveToFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void LoadFromFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        /// <summary>
        /// SaveToMemory returns an IHandle object rather than raw bytes, while LoadFromMemory takes
        /// a 64-bit integer, the same type that IHandle.HandleAsInt64 exposes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IHandle SaveToMemory();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void LoadFromMemory([System.Runtime.InteropServices.In] long HGlobal);
    }
}
