/*
 * Declares the dispatch events an FRPage raises, each passing that page as Sender.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("11101084-0000-1056-976E-008048D53AE3")]
    public interface DIFRPageEvents
    {
        /// <summary>
        /// Three of the four events carry an [In, Out] ref Cancel, and a value the handler sets
        /// there is returned to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnProgress([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int Percentage, [In, Out] ref bool Cancel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void OnWarning([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, MarshalAs(UnmanagedType.BStr)] string Warning, [In, Out] ref bool Cancel);
        /// <summary>
        /// Called with the recognition pass number and the Region just processed; the handler may
        /// set Cancel, just as in OnProgress.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnRegionProcessed([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int RecognitionPassNumber, [In, MarshalAs(UnmanagedType.Interface)] Region Region, [In, Out] ref bool Cancel);
        /// <summary>
        /// Only Sender and the stage are passed, so this handler has no Cancel to set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void OnPageProcessed([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] PageProcessingStageEnum Stage);
    }
}
