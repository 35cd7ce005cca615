/*
 * Declares the COM interface for a shared store of paragraph styles. It creates new styles, reads
 * and replaces the base style assigned to a paragraph role and level, and empties the store. The
 * base-style lookup is an indexed COM property, exposed as a get_ and set_ method pair.
 */
namespace FREngine {
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("111010BB-0000-1056-976E-008048D53AE3")]
    public interface IGlobalStyleStorage {
        /// <summary>
        /// Returns a new ParagraphStyle as an interface pointer and takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ParagraphStyle CreateParagraphStyle();
        /// <summary>
        /// SpecialName marks this as the getter of an indexed property with DispId 5. A call that
        /// omits both arguments passes Role PR_Text and Level -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ParagraphStyle get_BaseStyleForParagraphRole([System.Runtime.InteropServices.In] ParagraphRoleEnum Role = ParagraphRoleEnum.PR_Text, [System.Runtime.InteropServices.In] int Level = -1);
        /// <summary>
        /// This is the setter paired with the getter above under the same DispId 5. Here Role and
        /// Level have no defaults, and Result is the style being assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(5)]
        void set_BaseStyleForParagraphRole([System.Runtime.InteropServices.In] ParagraphRoleEnum Role, [System.Runtime.InteropServices.In] int Level, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ParagraphStyle Result);
        /// <summary>
        /// DeleteAllStyles and Clean both take no arguments and differ only in name and DispId as
        /// far as this interface shows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void DeleteAllStyles();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void Clean();
    }
}
