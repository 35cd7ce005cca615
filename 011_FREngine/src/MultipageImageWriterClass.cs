/*
 * Wraps a COM writer that takes image pages one at a time through AddPage. Each page is passed as
 * an Image interface and forwarded by the runtime to the COM object.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("11102029-0000-1056-976E-008048D53AE3")]
    public class MultipageImageWriterClass : IMultipageImageWriter, MultipageImageWriter
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        public virtual extern void AddPage([In, MarshalAs(UnmanagedType.Interface)] Image ImagePage);
    }
}
