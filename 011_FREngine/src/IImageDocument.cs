/*
 * Declares the COM interface for an editable image document. It covers resolution changes,
 * rotation, mirroring and inversion, skew correction, colour-object removal, blur, noise, garbage
 * and texture cleanup, brightness and contrast work, dithering and cropping, plus saving to a
 * folder, a file or memory. Most operations return void, so their effect is held by the document
 * object, while RemoveColorObjectsEx returns an Image. Each member is an InternalCall stub, and
 * the dual interface binds by both vtable order and DispId.
 */
namespace FREngine {
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("11101023-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IImageDocument {
        /// <summary>
        /// NewResolution is a plain int, and its range is not checked on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        void ChangeResolution([System.Runtime.InteropServices.In] int NewResolution);
        /// <summary>
        /// The three values go over in one call, and IImageDocumentEvents.TransformationMade has
        /// the same three parameter types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        void Transform([System.Runtime.InteropServices.In] RotationTypeEnum Rotation, [System.Runtime.InteropServices.In] bool Mirror, [System.Runtime.InteropServices.In] bool Invert);
        /// <summary>
        /// Modify takes an ImageModification, the same argument type that IImage.WriteToFile,
        /// GetBitmap and EstimateBitmapSize use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        void Modify([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ImageModification Modification);
        /// <summary>
        /// SaveModified takes no arguments, so what it acts on comes entirely from state inside the
        /// document object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        void SaveModified();
        /// <summary>
        /// PrepareMode is optional, and omitting it makes C# pass null. FolderName and Rects are
        /// required.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        void SaveImageRegionTo([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FolderName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Region Rects, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PrepareImageMode PrepareMode);
        /// <summary>
        /// The rectangle is passed as four separate ints plus Flags. The text and background
        /// colours come back only through the two out parameters, and the call itself returns
        /// nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        void GetTextBackgroundColor([System.Runtime.InteropServices.In] int Left, [System.Runtime.InteropServices.In] int Top, [System.Runtime.InteropServices.In] int Right, [System.Runtime.InteropServices.In] int Bottom, [System.Runtime.InteropServices.In] int Flags, out int TextColor, out int BackgroundColor);
        /// <summary>
        /// Skew correction is controlled by a single int of flags rather than an enum, so no bit
        /// values are checked before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        void CorrectSkew([System.Runtime.InteropServices.In] int CorrectSkewFlags);
        /// <summary>
        /// SaveTo and SaveToFile each take one BSTR string. SaveToMemory instead returns an IHandle
        /// object, through which the caller reaches the saved data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        void SaveTo([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FolderName);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(28)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IHandle SaveToMemory();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(29)]
        void SaveToFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// RemoveColorObjects requires all three arguments: the Region and two enums that choose
        /// the colour and the object type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(30)]
        void RemoveColorObjects([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Region Region, [System.Runtime.InteropServices.In] ObjectsColorEnum Color, [System.Runtime.InteropServices.In] ObjectsTypeEnum Mode);
        /// <summary>
        /// ReferenceHue is a byte, so only values 0 to 255 can be passed. SaturationBoundary is an
        /// unrestricted int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(31)]
        void SuppressColorObjects([System.Runtime.InteropServices.In] byte ReferenceHue, [System.Runtime.InteropServices.In] int SaturationBoundary);
        /// <summary>
        /// Region is optional, so RemoveMotionBlur() with no argument sends a null region.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(32)]
        void RemoveMotionBlur([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Region Region);
        /// <summary>
        /// Both parameters can be left out. For example, RemoveGarbage() sends a null Region and a
        /// GarbageSize of -1, and RemoveGarbage(r) still sends -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(33)]
        void RemoveGarbage([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Region Region, [System.Runtime.InteropServices.In] int GarbageSize = -1);
        /// <summary>
        /// SmoothImage() sends a null Region and an AreaSize of 3, and SmoothImage(r, 5) overrides
        /// only the size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(34)]
        void SmoothImage([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Region Region, [System.Runtime.InteropServices.In] int AreaSize = 3);
        /// <summary>
        /// HasWhiteBackground has no default, so every caller must state it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(35)]
        void EqualizeBrightness(bool HasWhiteBackground);
        /// <summary>
        /// SmoothTexture, CropImage and EnhanceLocalContrast take no Region, so unlike SmoothImage
        /// they cannot be limited to an area through this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(36)]
        void SmoothTexture();
        /// <summary>
        /// The method is required and has no default value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(37)]
        void DitherImage([System.Runtime.InteropServices.In] DitheringMethodEnum Method);
        /// <summary>
        /// Both arguments are required and have no defaults.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(38)]
        void RemoveNoise([System.Runtime.InteropServices.In] NoiseModelEnum NoiseModel, [System.Runtime.InteropServices.In] bool HasLargeCharacters);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(39)]
        void CropImage();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(40)]
        void EnhanceLocalContrast();
        /// <summary>
        /// FHidden hides this method from type-library browsers, but C# code can still call it like
        /// any other member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(46)]
        void CorrectShadowsAndHighlights();
        /// <summary>
        /// RemoveColorObjectsEx returns an Image rather than void. The hues arrive as an
        /// IntsCollection, and the background colour is a plain int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(47)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Image RemoveColorObjectsEx([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IntsCollection ColorHues, [System.Runtime.InteropServices.In] int BackgroundColor);
        /// <summary>
        /// RemoveGarbageEx has the same parameters and defaults as RemoveGarbage and differs only
        /// in name and DispId 48.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(48)]
        void RemoveGarbageEx([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Region Region, [System.Runtime.InteropServices.In] int GarbageSize = -1);
    }
}
