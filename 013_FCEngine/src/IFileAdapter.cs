/*
 * Declares a COM interface based directly on IUnknown, so it is bound only through its vtable with
 * no dispatch IDs. It describes an object that supplies a file to the engine either as a BSTR
 * reference or as a read stream, and GetMarshallingType reports which marshalling type the object
 * uses.
 */
namespace FCEngine {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("C000205C-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileAdapter {
        
        /// <summary>
        /// With no dispatch table, vtable order is the only binding, so these three methods must
        /// keep this sequence.
        /// </summary>
        FileMarshallingTypeEnum GetMarshallingType();
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFileReference();
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.IReadStream GetFileStream();
    }
    
    #pragma warning disable 1591
    
    #pragma warning restore 1591
}
