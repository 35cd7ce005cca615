/*
 * Declares a dual COM interface for scanning. Scan reads from a named source into a destination
 * folder and returns an IStringsCollection. FindScanSources lists the ScanSources for a given
 * options-interface type and API type. PumpMessages takes no input and returns nothing.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C0002065-0000-48FF-9197-57B7554849BA")]
    public interface IScanManager
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)]
        IStringsCollection Scan([In, MarshalAs(UnmanagedType.BStr)] string ScanSource, [In, MarshalAs(UnmanagedType.BStr)] string DestinationFolder, [In] bool ScanMultiplePages);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)]
        ScanSources FindScanSources([In] ScanOptionsInterfaceTypeEnum OptionsInterfaceType, [In] ScanSourceApiTypeEnum ApiType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void PumpMessages();
    }
}
