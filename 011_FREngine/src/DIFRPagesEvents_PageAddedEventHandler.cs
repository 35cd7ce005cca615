/*
 * Delegate matching DIFRPagesEvents.PageAdded, which passes only the collection and an index.
 */
namespace FREngine
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRPagesEvents_PageAddedEventHandler([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In] int Index);
}
