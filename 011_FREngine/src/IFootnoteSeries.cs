/*
 * Declares the COM interface for a footnote series. Its placement is set through two enum values,
 * and its settings can be copied from another series.
 */
namespace FREngine {
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("111010C8-0000-1056-976E-008048D53AE3")]
    public interface IFootnoteSeries {
        /// <summary>
        /// Both placement values go over in one call, and the second parameter keeps the name
        /// ColumnPosition although its type is FootnotePositionOnPageTypeEnum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void SetPosition([System.Runtime.InteropServices.In] FootnotePositionInDocumentTypeEnum Position, [System.Runtime.InteropServices.In] FootnotePositionOnPageTypeEnum ColumnPosition);
        /// <summary>
        /// The source is typed as the FootnoteSeries coclass but crosses the boundary as an
        /// interface pointer, because of MarshalAs Interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void CopyFrom([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FootnoteSeries From);
    }
}
