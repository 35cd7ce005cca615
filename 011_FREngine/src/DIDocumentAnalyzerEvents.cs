/*
 * Declares the dispatch events an analyzer raises: progress, warnings and each processed region,
 * each with a Cancel flag the handler may change.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("1110103F-0000-1056-976E-008048D53AE3")]
    public interface DIDocumentAnalyzerEvents
    {
        /// <summary>
        /// Cancel is an [In, Out] ref parameter, so a value the handler sets is marshaled back to
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnProgress([In] int Percentage, [In, Out] ref bool Cancel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void OnWarning([In, MarshalAs(UnmanagedType.BStr)] string Warning, [In, Out] ref bool Cancel);
        /// <summary>
        /// RecognitionPassNumber and the Region come in; only Cancel goes back out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void OnRegionProcessed([In] int RecognitionPassNumber, [In, MarshalAs(UnmanagedType.Interface)] Region Region, [In, Out] ref bool Cancel);
    }
}
