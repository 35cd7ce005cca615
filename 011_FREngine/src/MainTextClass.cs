/*
 * Wraps a COM main-text object. Its columns are added by left and right bounds and removed by
 * index, and each column's right bound is read or written through an indexed property.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1110209C-0000-1056-976E-008048D53AE3")]
    public class MainTextClass : IMainText, MainText
    {
        /// <summary>
        /// The getter and setter share DispId 7 because they are the get and put halves of one
        /// indexed COM property, and SpecialName marks them as accessors.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern int get_RightColumnBound([In] int Index);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void set_RightColumnBound([In] int Index, [In] int Result);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddColumn([In] int Left, [In] int Right);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern void RemoveColumn([In] int Index);
    }
}
