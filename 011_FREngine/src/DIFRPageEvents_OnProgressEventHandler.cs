/*
 * Delegate matching DIFRPageEvents.OnProgress; the handler may change Cancel, which is passed by
 * reference.
 */
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRPageEvents_OnProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int Percentage, [In, Out] ref bool Cancel);
}
