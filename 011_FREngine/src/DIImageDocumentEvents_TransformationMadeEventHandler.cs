/*
 * Delegate with the same three parameters as DIImageDocumentEvents.TransformationMade, hidden from
 * COM.
 */
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIImageDocumentEvents_TransformationMadeEventHandler([In] RotationTypeEnum Rotation, [In] bool WasMirrored, [In] bool WasInverted);
}
