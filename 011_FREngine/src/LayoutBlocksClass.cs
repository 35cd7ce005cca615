/*
 * Wraps a COM collection of layout blocks, each handed out as an IBlock interface. The collection
 * can be enumerated, read by index, searched with IndexOf, trimmed one block or all at once, and
 * extended with new blocks. The runtime forwards every call to the COM object, which holds the
 * blocks.
 */
namespace FREngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [Guid("11102002-0000-1056-976E-008048D53AE3")]
    public class LayoutBlocksClass : ILayoutBlocks, LayoutBlocks
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IBlock Item([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern void DeleteAt([In] int Index);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteAll();
        /// <summary>
        /// BlockRegion may be omitted, and Position is sent as -1 when the caller gives none. The
        /// block type is the only required argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IBlock AddNew([In] BlockTypeEnum BlockType, [In, Optional, MarshalAs(UnmanagedType.Interface)] Region BlockRegion, [In] int Position = -1);
        /// <summary>
        /// Returns an int index for the given block, the same kind of index that Item and DeleteAt
        /// take.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IndexOf([In, MarshalAs(UnmanagedType.Interface)] IBlock Block);
    }
}
