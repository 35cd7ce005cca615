/*
 * Declares a read-only COM collection of ILanguage objects, reached through
 * IProject.LanguageDatabase. Entries can be fetched by position through the default indexer or
 * Item, counted, enumerated, or looked up with FindLanguage, whose string argument is passed
 * across as a BSTR. No member adds or removes entries. As with the other dual interfaces, the
 * declaration order and DispIds must stay as they are for binding to keep working.
 */
namespace FCEngine {
    /// <summary>
    /// IPredefinedLanguages interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C000204A-0000-48FF-9197-57B7554849BA")]
    public interface IPredefinedLanguages : System.Collections.IEnumerable {
        
        /// 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// 0
        [System.Runtime.CompilerServices.IndexerNameAttribute("Element")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        ILanguage this[[System.Runtime.InteropServices.In()] int Index] {
            // DispId 0 makes this the default member for late-bound indexing, and IndexerName
            // publishes it as Element. The returned interface pointer is wrapped as ILanguage, and
            // any failure the unmanaged side reports for a bad index surfaces as an exception from
            // the marshaller.
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 2
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Count {
            // Count is read fresh from the unmanaged object on each access. Together with the
            // indexer it bounds a loop, but which index base the engine expects is not stated at
            // this level.
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 3
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ILanguage Item([System.Runtime.InteropServices.In()] int Index);
        
        /// 4
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ILanguage FindLanguage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string InternalName);
    }
}
