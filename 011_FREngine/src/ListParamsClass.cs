/*
 * Wraps COM list parameters that can join another list, passed in as a ListParams interface, or
 * leave their current list. The runtime forwards both calls to the COM object.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport]
    [Guid("111020B9-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ListParamsClass : IListParams, ListParams
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddToList([MarshalAs(UnmanagedType.Interface), In] ListParams ListParams);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveFromList();
    }
}
