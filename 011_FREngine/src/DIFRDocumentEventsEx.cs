/*
 * Declares the same three document events as DIFRDocumentEvents under another Guid, except that
 * OnWarning also receives a page index.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("11101139-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DIFRDocumentEventsEx
    {
        [MethodImpl(MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnProgress([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int Percentage, [In, Out] ref bool Cancel);
        /// <summary>
        /// PageIndex sits between Sender and Warning, so a handler written for
        /// DIFRDocumentEvents.OnWarning does not match this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void OnWarning([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int PageIndex, [In, MarshalAs(UnmanagedType.BStr)] string Warning, [In, Out] ref bool Cancel);
        /// <summary>
        /// OnPageProcessed keeps exactly the parameters it has in DIFRDocumentEvents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void OnPageProcessed([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int Index, [In] PageProcessingStageEnum Stage);
    }
}
