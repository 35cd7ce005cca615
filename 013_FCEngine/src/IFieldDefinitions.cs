/*
 * Declares a COM collection of field definitions that can be counted, indexed and enumerated.
 * Indexing works two ways: through the Element indexer, with dispatch ID 0, and through the Item
 * method, with ID 3. Both take an int and return a wrapped IFieldDefinition. A foreach over the
 * interface uses the GetEnumerator declared here rather than the inherited one.
 */
namespace FCEngine {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible) 
                | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.GuidAttribute("C0002032-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IFieldDefinitions : IEnumerable {
        
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so calls through this interface,
        /// including foreach, bind to this COM member with dispatch ID 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// IndexerName renames the compiled indexer from the default Item to Element, which keeps
        /// it from clashing with the Item method below. Dispatch ID 0 marks it as the COM default
        /// member.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Element")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        FCEngine.IFieldDefinition this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Gives the size against which indexes passed to the indexer or to Item must be checked.
        /// Out-of-range handling is up to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes the same argument and returns the same type as the indexer, but is a separate COM
        /// member. Whether indexes start at zero or one is decided by the COM object, not by this
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        FCEngine.IFieldDefinition Item([System.Runtime.InteropServices.InAttribute()] int Index);
    }
}
