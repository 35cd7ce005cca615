/*
 * Delegate matching DIFRPageEvents.OnPageProcessed: the page and its stage, with no cancel flag.
 */
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRPageEvents_OnPageProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] PageProcessingStageEnum Stage);
}
