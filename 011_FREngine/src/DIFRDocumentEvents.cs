/*
 * Declares document-level dispatch events, each passing the FRDocument that raised it as Sender.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("11101089-0000-1056-976E-008048D53AE3")]
    public interface DIFRDocumentEvents
    {
        /// <summary>
        /// Sender and Percentage go in; the handler may set Cancel, which is copied back because it
        /// is an [In, Out] ref parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnProgress([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int Percentage, [In, Out] ref bool Cancel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void OnWarning([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In, MarshalAs(UnmanagedType.BStr)] string Warning, [In, Out] ref bool Cancel);
        /// <summary>
        /// Index and a PageProcessingStageEnum stage report on a page; with no Cancel parameter,
        /// this event gives the handler no way to answer.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnPageProcessed([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int Index, [In] PageProcessingStageEnum Stage);
    }
}
