/*
 * Groups a document's status as two read-only COM collections, status values and status reasons,
 * each returned as an interface pointer by an InternalCall getter.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C00020B9-0000-48FF-9197-57B7554849BA"), TypeLibType(4288)]
    public interface IDocumentStatus
    {
        [DispId(1)]
        FCEngine.IStatusValues StatusValues
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Neither property has a setter, so both collections can be obtained but not replaced.
        /// </summary>
        [DispId(2)]
        FCEngine.IStatusReasons StatusReasons
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
    }
}
