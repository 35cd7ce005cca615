/*
 * Declares an IUnknown-only COM interface that sets a process priority class and a client process
 * id, each passed as a plain int.
 */
namespace FREngine {
    /// <summary>
    /// InterfaceIsIUnknown means calls go only through vtable slots in declaration order, with no
    /// DispIds, so reordering these two methods would call the wrong native function.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.Guid("111010ED-0000-1056-976E-008048D53AE3")]
    public interface IHostProcessControl {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetPriorityClass([System.Runtime.InteropServices.In] int PriorityClass);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetClientProcessId([System.Runtime.InteropServices.In] int Id);
    }
}
