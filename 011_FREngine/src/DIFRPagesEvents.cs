/*
 * Declares dispatch events for changes to a page collection (a removal, an addition and a
 * renumbering), each passing the FRPages as Sender.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("11101087-0000-1056-976E-008048D53AE3")]
    public interface DIFRPagesEvents
    {
        /// <summary>
        /// Besides the collection, PageRemoved passes the page itself and an index.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void PageRemoved([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In, MarshalAs(UnmanagedType.Interface)] FRPage Page, [In] int Index);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void PageAdded([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In] int Index);
        /// <summary>
        /// None of these events has a Cancel or any other by-ref parameter, so handlers only
        /// observe the changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void PagesRenumbered([MarshalAs(UnmanagedType.Interface)] FRPages Sender);
    }
}
