/*
 * Declares a COM collection of field instances that can be changed as well as read. It supports
 * counting, indexing through Element or Item, enumeration, adding with AddNew and removing with
 * DeleteAt. Because AddNew and DeleteAt change the collection, any Count or index read earlier
 * must be read again after either call.
 */
namespace FCEngine {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible) 
                | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.GuidAttribute("C0002018-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IFieldInstances : IEnumerable {
        
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so foreach through this interface
        /// binds to this COM member with dispatch ID 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// IndexerName turns the compiled indexer into Element rather than the default Item, which
        /// would clash with the Item method. Dispatch ID 0 makes it the COM default member.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Element")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        FCEngine.IField this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// C# compiles the default into each call site, so callers that omit Index send -1. What -1
        /// selects, and where the new field is placed, is decided by the COM object. The new field
        /// is returned as a wrapped IField.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        FCEngine.IField AddNew([System.Runtime.InteropServices.InAttribute()] int Index = -1);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A separate COM member with the same int argument and IField result as the indexer. The
        /// valid range is set by the COM object, with Count as the size.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        FCEngine.IField Item([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Removes the entry at the given int index. After the call, Count and any positions
        /// computed earlier no longer describe the collection and must be read again.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteAt([System.Runtime.InteropServices.InAttribute()] int Index);
    }
}
