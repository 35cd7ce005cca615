/*
 * Wraps a COM page-layout object. Its state can be copied from another layout, saved to or loaded
 * from a file path or memory, and cleared with Clean. SaveToMemory returns a handle object, while
 * LoadFromMemory takes the memory address as a 64-bit integer. GetImageRects returns a rectangles
 * object and accepts optional extraction parameters.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("11102001-0000-1056-976E-008048D53AE3")]
    public class LayoutClass : ILayout, Layout
    {
        /// <summary>
        /// From is passed to COM as an interface pointer to another layout.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CopyFrom([MarshalAs(UnmanagedType.Interface), In] Layout From);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        public virtual extern IHandle SaveToMemory();
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadFromMemory([In] long HGlobal);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clean();
        /// <summary>
        /// DispId 0x11 is 17. FHidden marks the member as hidden in the type library, and
        /// ExtractionParams may be omitted.
        /// </summary>
        [DispId(0x11), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern FRRectangles GetImageRects([In, Optional, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams);
    }
}
