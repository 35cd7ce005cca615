/*
 * Delegate matching DIFRDocumentEventsEx.OnProgress; a handler may set Cancel, which flows back by
 * ref.
 */
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRDocumentEventsEx_OnProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int Percentage, [In, Out] ref bool Cancel);
}
