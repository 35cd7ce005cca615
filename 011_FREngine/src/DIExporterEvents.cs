/*
 * Declares one dispatch event that reports export progress as a percentage.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("11101041-0000-1056-976E-008048D53AE3")]
    public interface DIExporterEvents
    {
        /// <summary>
        /// ShouldTerminate is passed by ref in both directions, so the value the handler sets
        /// returns to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ReportPercentage([In] int Percentage, [In, Out] ref bool ShouldTerminate);
    }
}
