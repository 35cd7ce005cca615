/*
 * Delegate with the same parameters as DIExporterEvents.ReportPercentage, not exposed to COM.
 */
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIExporterEvents_ReportPercentageEventHandler([In] int Percentage, [In, Out] ref bool ShouldTerminate);
}
