/*
 * Wraps a COM collection of IBusinessUnitRecord objects that callers index, enumerate, count, grow
 * with AddNew, shrink with DeleteAt or DeleteAll, and search with a string query that returns an
 * ILookUpResult. Every member is an InternalCall forwarded to the COM object, and member order
 * fixes the vtable slots those calls use, so members must not be reordered.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C00020AB-0000-48FF-9197-57B7554849BA"), TypeLibType(4288)]
    public interface IBusinessUnitRecords : IEnumerable
    {
        /// <summary>
        /// Dispatch ID 0 makes Element the default member, so late-bound callers can index the
        /// collection directly.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        FCEngine.IBusinessUnitRecord this[[In] int Index]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        [DispId(2)]
        int Count
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        FCEngine.IBusinessUnitRecord Item([In] int Index);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        FCEngine.IBusinessUnitRecord AddNew();
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAt([In] int Index);
        /// <summary>
        /// The query goes in as a BSTR, and how it is parsed is left to the COM object.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        FCEngine.ILookUpResult LookUp([In, MarshalAs(UnmanagedType.BStr)] string Query);
    }
}
