/*
 * Delegate matching DIFRPageEvents.OnWarning, taking the page, the warning text as a BSTR, and
 * Cancel.
 */
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRPageEvents_OnWarningEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, MarshalAs(UnmanagedType.BStr)] string Warning, [In, Out] ref bool Cancel);
}
