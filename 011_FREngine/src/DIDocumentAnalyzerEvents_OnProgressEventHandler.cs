/*
 * Delegate matching DIDocumentAnalyzerEvents.OnProgress, kept out of COM by ComVisible(false).
 */
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIDocumentAnalyzerEvents_OnProgressEventHandler([In] int Percentage, [In, Out] ref bool Cancel);
}
