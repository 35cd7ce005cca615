/*
 * Wraps a COM collection of FootnoteSeries objects. Callers can enumerate it or fetch one element
 * by integer index.
 */
using System.Collections;

namespace FREngine {
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("111010C7-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IFootnoteSeriesArray : IEnumerable {
        /// <summary>
        /// A foreach over a variable of this interface type binds to this declared GetEnumerator.
        /// It returns a non-generic IEnumerator, so each element comes out as object and must be
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// The index is a plain int, and nothing on the managed side checks its range before the
        /// call reaches the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FootnoteSeries Item([System.Runtime.InteropServices.In] int Index);
    }
}
