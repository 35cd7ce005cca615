/*
 * Wraps a COM list made of levels. Levels are reached by enumeration or by index, cleared with
 * DeleteAll, or appended with AddNew. The runtime forwards every call to the COM object.
 */
namespace FREngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("111020AD-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ListClass : IList, List
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ListLevel Item([In] int Index);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteAll();
        /// <summary>
        /// Takes no arguments and hands back the created ListLevel as a COM interface.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ListLevel AddNew();
    }
}
