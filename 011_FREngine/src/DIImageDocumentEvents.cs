/*
 * Declares one dispatch event reporting an image transformation: a rotation, and whether mirroring
 * and inversion were applied.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("1110103D-0000-1056-976E-008048D53AE3")]
    public interface DIImageDocumentEvents
    {
        /// <summary>
        /// All three parameters are [In] and passed by value, so nothing flows back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void TransformationMade([In] RotationTypeEnum Rotation, [In] bool WasMirrored, [In] bool WasInverted);
    }
}
