/*
 * Exposes a native region made of rectangles as a dual COM interface. Callers add rectangles or
 * empty the region, read each rectangle's edges by index, copy and compare regions, and test
 * containment or intersection against regions, rectangles and points. A region can also be saved
 * to and loaded from a file or memory. Its state lives in the native object, so Count and IsEmpty
 * are answered by the engine on each call.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C0002024-0000-48FF-9197-57B7554849BA")]
    public interface IRegion
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void AddRect([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void MakeEmpty();
        [DispId(3)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; }
        /// <summary>
        /// C# allows only one indexer name per type, so the Left edge of rectangle Index is the
        /// indexer, renamed by IndexerName, while Top, Right and Bottom are SpecialName get_
        /// methods at DispIds 5 to 7; reading one rectangle's edges takes this indexer plus those
        /// three calls with the same Index.
        /// </summary>
        [IndexerName("Left"), DispId(4)]
        int this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5), SpecialName]
        int get_Top([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6), SpecialName]
        int get_Right([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7), SpecialName]
        int get_Bottom([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] IRegion From);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)] [return: MarshalAs(UnmanagedType.Interface)]
        IHandle SaveToMemory();
        /// <summary>
        /// The raw global memory handle is passed as a 64-bit long, which is wide enough to hold a
        /// handle in both 32-bit and 64-bit processes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void LoadFromMemory([In] long HGlobal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IRegion Region);
        [DispId(14)]
        bool IsEmpty { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        bool IsRegionInRegion([In, MarshalAs(UnmanagedType.Interface)] IRegion Region);
        /// <summary>
        /// The hexadecimal DispIds 0x10 to 0x13 are 16 to 19, which continue the sequence that
        /// BoundingRectangle ends at 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        bool IsRectInRegion([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        bool IsPointInRegion([In] int X, [In] int Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        bool HasIntersectionWithRegion([In, MarshalAs(UnmanagedType.Interface)] IRegion Region);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        bool HasIntersectionWithRect([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [DispId(20)]
        IRectangle BoundingRectangle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
