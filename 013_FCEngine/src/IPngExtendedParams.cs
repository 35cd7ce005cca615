/*
 * Declares a dual COM interface holding a single read-write int, TransparentColor, whose get and
 * set both forward to the unmanaged object under DispId 1.
 */
namespace FCEngine {
    /// <summary>
    /// IPngExtendedParams interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C000209F-0000-48FF-9197-57B7554849BA")]
    public interface IPngExtendedParams {
        
        /// 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int TransparentColor {
            // Returns the raw int held by the unmanaged object. How its bits encode a colour is
            // not defined at this level, so values should be written back in the same form they
            // were read.
            [System.Runtime.InteropServices.DispId(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The value is passed in only. Any range check happens in the unmanaged setter, if
            // anywhere, because this declaration rejects no int.
            [System.Runtime.InteropServices.DispId(1)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
}
