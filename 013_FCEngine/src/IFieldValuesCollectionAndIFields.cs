/*
 * Declares two COM interfaces imported from the engine's type library: an editable, indexed list
 * of field values and a read-only, indexed list of fields that can also be searched by name. Both
 * are dual interfaces, so the runtime forwards each call to the native object either through the
 * vtable or through IDispatch with the dispatch IDs shown. Each gives three ways to reach items:
 * enumeration, the default indexer and an Item method.
 */
namespace FCEngine {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [System.Runtime.InteropServices.GuidAttribute("C000201E-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IFieldValuesCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// Declaration order fixes the vtable slot each member binds to, so inserting or reordering
        /// members in this ComImport interface would send every later call to the wrong native
        /// method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Renamed to Element because the interface also declares a method called Item, and the
        /// default indexer name Item would clash with it. DispId 0 is the COM default member, so
        /// late-bound clients can reach it without naming a member.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Element")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        FCEngine.IFieldValue this[[In()] int Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// No member here uses PreserveSig, so a failing HRESULT from the native side is rethrown
        /// by the runtime as an exception rather than returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Add([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IFieldValue Value);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }
        
        /// <summary>
        /// Method form of the indexer with its own dispatch ID, for clients that call members by
        /// name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.IFieldValue Item([In()] int Index);
        
        /// <summary>
        /// Index range and base are enforced by the native implementation; nothing in this
        /// declaration checks them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void DeleteAt([In()] int Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void DeleteAll();
        
        /// <summary>
        /// Takes another collection of the same interface, so one list can be filled from a second
        /// in a single call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void CopyFrom([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IFieldValuesCollection From);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C000200E-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IFields : System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Renamed for the same reason as above: the Item method at dispatch ID 3 would otherwise
        /// collide with the indexer.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Element")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        FCEngine.IField this[[In()] int Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Count has dispatch ID 2 here but 3 in the values collection, because this interface has
        /// no Add. IDs are per interface and must match the type library.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.IField Item([In()] int Index);
        
        /// <summary>
        /// Looks a field up by a name passed as a BSTR. What comes back for an unknown name is
        /// decided by the engine.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FCEngine.IField FindByName([In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }
    
    #pragma warning disable 1591
    
    #pragma warning restore 1591
}
