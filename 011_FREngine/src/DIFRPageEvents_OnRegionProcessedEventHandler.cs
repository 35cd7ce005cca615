/*
 * Delegate matching DIFRPageEvents.OnRegionProcessed: page, recognition pass number and Region,
 * plus a Cancel flag returned by reference.
 */
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRPageEvents_OnRegionProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int RecognitionPassNumber, [In, MarshalAs(UnmanagedType.Interface)] Region Region, [In, Out] ref bool Cancel);
}
