/*
 * Delegate matching DIFRPagesEvents.PagesRenumbered, which passes only the page collection.
 */
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRPagesEvents_PagesRenumberedEventHandler([MarshalAs(UnmanagedType.Interface)] FRPages Sender);
}
