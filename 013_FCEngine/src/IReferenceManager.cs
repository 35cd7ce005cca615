/*
 * Declares a vtable-only COM interface, derived from IUnknown with no IDispatch support, whose one
 * method turns a file reference string, passed as a BSTR, into an IFileAdapter.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), Guid("C0002063-0000-48FF-9197-57B7554849BA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IReferenceManager
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFileAdapter ResolveReference([In, MarshalAs(UnmanagedType.BStr)] string FileReference);
    }
}
