/*
 * Declares an IUnknown-based callback interface whose single method reports a rotation, mirroring
 * and inversion. Its parameters match the types of IImageDocument.Transform.
 */
namespace FREngine {
    /// <summary>
    /// With FOleAutomation and InterfaceIsIUnknown, the callback has no DispId and is reached only
    /// through its vtable slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("1110103E-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImageDocumentEvents {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TransformationMade([System.Runtime.InteropServices.In] RotationTypeEnum Rotation, [System.Runtime.InteropServices.In] bool WasMirrored, [System.Runtime.InteropServices.In] bool WasInverted);
    }
}
