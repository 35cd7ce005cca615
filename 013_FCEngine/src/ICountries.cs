/*
 * Wraps a COM collection of ICountry objects that callers index, enumerate, count, add to with
 * AddNew and remove from with DeleteAt or DeleteAll. Each call is forwarded to the COM object
 * through the vtable slot fixed by member order.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C00020AD-0000-48FF-9197-57B7554849BA"), TypeLibType(4288)]
    public interface ICountries : IEnumerable
    {
        [IndexerName("Element")]
        [DispId(0)]
        FCEngine.ICountry this[[In] int Index]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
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
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        FCEngine.ICountry AddNew();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAt([In] int Index);
        /// <summary>
        /// Item comes last here with dispatch ID 6, while in the business-unit record collection it
        /// is ID 3. Members therefore cannot be copied between the two interfaces without changing
        /// their slots.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        FCEngine.ICountry Item([In] int Index);
    }
}
