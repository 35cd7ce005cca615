/*
 * Delegate matching DIFRDocumentEventsEx.OnPageProcessed: sender, page index and stage, with
 * nothing returned to the caller.
 */
namespace FREngine
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRDocumentEventsEx_OnPageProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int Index, [In] PageProcessingStageEnum Stage);
}
