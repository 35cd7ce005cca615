/*
 * Declares the COM collection of IPage objects that managed code reaches through a runtime
 * callable wrapper. Every member is an InternalCall stub, so each call is forwarded to the
 * unmanaged object. Pages can be read through the default indexer or Item, counted with Count, or
 * enumerated. MoveByID, DeleteByID and Attach change the collection, either by page ID or by
 * inserting an IPage at an int position. Because the interface is dual, the declaration order of
 * the members fixes their vtable slots and the DispId values fix late-bound lookup, so neither may
 * be reordered or renumbered.
 */
namespace FCEngine {
    /// <summary>
    /// IPages interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C0002010-0000-48FF-9197-57B7554849BA")]
    public interface IPages : System.Collections.IEnumerable {
        
        /// 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// 0
        [System.Runtime.CompilerServices.IndexerNameAttribute("Element")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        IPage this[[System.Runtime.InteropServices.In()] int Index] {
            // DispId 0 makes this indexer the COM default member, so late-bound callers can index
            // the collection directly. IndexerName exposes it to other .NET languages as Element,
            // and the returned interface pointer is wrapped as IPage. Item (DispId 3) takes the
            // same int argument, and whether the index starts at zero or one is up to the
            // unmanaged side.
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 2
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Count {
            // Count is read-only and fetched from the unmanaged object on every access. Reading it
            // once before a loop saves a COM call per pass, but a stored count can go stale if the
            // loop also changes the collection.
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 3
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IPage Item([System.Runtime.InteropServices.In()] int Index);
        
        /// 4
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveByID([System.Runtime.InteropServices.In()] int ID, [System.Runtime.InteropServices.In()] int Position);
        
        /// 5
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteByID([System.Runtime.InteropServices.In()] int ID);
        
        /// 6
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Attach([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] IPage Page, [System.Runtime.InteropServices.In()] int Position);
    }
}
