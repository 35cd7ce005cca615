/*
 * Declares the COM interface for an image. It can be written to a file in a chosen format,
 * rendered to a bitmap handle, or asked to estimate that bitmap's size. Every operation takes an
 * ImageModification describing the changes to apply.
 */
namespace FREngine {
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("11101024-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IImage {
        /// <summary>
        /// Modification and ExtendedParams are optional. When Modification is omitted, C# passes
        /// null, and when ExtendedParams is omitted, IUnknownConstant makes C# pass a null IUnknown
        /// instead of Missing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void WriteToFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In] ImageFileFormatEnum Format, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ImageModification Modification, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] [System.Runtime.CompilerServices.IUnknownConstant] object ExtendedParams);
        /// <summary>
        /// Unlike WriteToFile, GetBitmap requires its ImageModification argument, and the result
        /// comes back as an IHandle object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IHandle GetBitmap([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ImageModification Modification);
        /// <summary>
        /// EstimateBitmapSize takes the same argument type as GetBitmap and returns an int, so it
        /// can be called with the same modification before requesting the bitmap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        int EstimateBitmapSize([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ImageModification Modification);
    }
}
