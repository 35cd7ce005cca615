/*
 * Exposes a single call on a font style COM object that sets its font from a name and a
 * FontTypeEnum value, with the name marshaled as a BSTR.
 */
namespace FREngine {
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("111010BF-0000-1056-976E-008048D53AE3")]
    public interface IFontStyle {
        /// <summary>
        /// Name and type are set together, because this interface has no separate setter for
        /// either.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        void SetFont([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FontName, [System.Runtime.InteropServices.In] FontTypeEnum FontType);
    }
}
