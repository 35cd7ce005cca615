/*
 * Exposes a COM record whose string fields are read and written through one indexer keyed by
 * RecordFieldTypeEnum, with values marshaled as BSTRs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C00020A9-0000-48FF-9197-57B7554849BA"), TypeLibType(4288)]
    public interface IBusinessUnitRecord
    {
        /// <summary>
        /// IndexerName names this property Field instead of Item, and both accessors share dispatch
        /// ID 1.
        /// </summary>
        [IndexerName("Field")]
        [DispId(1)]
        string this[[In] FCEngine.RecordFieldTypeEnum FieldType]
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }
}
