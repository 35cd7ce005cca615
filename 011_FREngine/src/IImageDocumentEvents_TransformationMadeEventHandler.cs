/*
 * Declares a delegate whose parameters exactly match IImageDocumentEvents.TransformationMade, and
 * ComVisible(false) keeps it out of COM's view.
 */
namespace FREngine {
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IImageDocumentEvents_TransformationMadeEventHandler([System.Runtime.InteropServices.In] RotationTypeEnum Rotation, [System.Runtime.InteropServices.In] bool WasMirrored, [System.Runtime.InteropServices.In] bool WasInverted);
}
