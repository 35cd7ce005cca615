/*
 * Delegate matching DIFRDocumentEvents.OnWarning, which receives the sender and the warning text
 * but no page index.
 */
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRDocumentEvents_OnWarningEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In, MarshalAs(UnmanagedType.BStr)] string Warning, [In, Out] ref bool Cancel);
}
