/*
 * Wraps a COM collection of Footnote objects. Elements can be reached through a foreach, the
 * default indexer or Item, and the collection also reports its Count and owning Engine. Every
 * accessor is an InternalCall stub, so each read of Count or each index call goes across to the
 * COM object.
 */
using System.Collections;

namespace FREngine {
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("11101103-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IFootnotes : IEnumerable {
        /// <summary>
        /// With this declaration, a foreach over IFootnotes yields elements typed as object, which
        /// then need a cast to Footnote.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this the default member for late-bound callers. In metadata the C#
        /// indexer is named Element instead of Item, so it does not clash with the Item method
        /// below.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Element")]
        [System.Runtime.InteropServices.DispId(0)]
        Footnote this[[System.Runtime.InteropServices.In] int Index] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Read-only; it returns the Engine object through an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        Engine Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Count is read-only, and it is fetched from the COM object on each access rather than
        /// cached here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        int Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
        }
        /// <summary>
        /// Item takes the same int index as the indexer but has its own DispId, 4, so either route
        /// works from C#.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Footnote Item([System.Runtime.InteropServices.In] int Index);
    }
}
