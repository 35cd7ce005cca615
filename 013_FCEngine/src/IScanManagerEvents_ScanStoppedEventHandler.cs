/*
 * Parameterless handler for the scan-stopped event; ComVisible(false) keeps the delegate from
 * being exposed to COM.
 */
namespace FCEngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IScanManagerEvents_ScanStoppedEventHandler();
}
