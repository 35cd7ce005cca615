/*
 * Wraps a COM object holding extended JPEG parameters, with every call forwarded by the runtime to
 * that object. Settings can be copied from another instance, or saved and loaded through a file
 * path or through memory. SaveToMemory returns a handle object, while LoadFromMemory takes the
 * memory address as a 64-bit integer.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [Guid("11102028-0000-1056-976E-008048D53AE3")]
    public class JpegExtendedParamsClass : IJpegExtendedParams, JpegExtendedParams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] JpegExtendedParams From);
        /// <summary>
        /// Path is marshalled to COM as a BSTR string.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IHandle SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        public virtual extern void LoadFromMemory([In] long HGlobal);
    }
}
