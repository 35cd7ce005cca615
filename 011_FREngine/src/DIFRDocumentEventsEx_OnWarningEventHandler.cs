/*
 * Delegate matching DIFRDocumentEventsEx.OnWarning, including the PageIndex parameter that the
 * non-Ex warning delegate lacks.
 */
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRDocumentEventsEx_OnWarningEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int PageIndex, [In, MarshalAs(UnmanagedType.BStr)] string Warning, [In, Out] ref bool Cancel);
}
