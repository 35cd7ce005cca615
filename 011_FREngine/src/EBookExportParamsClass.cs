/*
 * COM-imported export settings object with the same copy, file and memory save-and-load members as
 * the other parameter classes, plus an XML save and load pair. Every member is an extern call
 * handled by the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace FREngine
{
   [ComImport]
   [Guid("111020CB-0000-1056-976E-008048D53AE3")]
   [ClassInterface(ClassInterfaceType.None)]
   public class EBookExportParamsClass : IEBookExportParams, EBookExportParams
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(2)]
      public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] EBookExportParams From);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3)]
      public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(4)]
      public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(5)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern IHandle SaveToMemory();
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(6)]
      public virtual extern void LoadFromMemory([In] Int64 HGlobal);
      /// <summary>
      /// FHidden marks the member as not shown to users when browsing the type library, though it
      /// stays bindable and callable through dispatch number 15.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(15)]
      [TypeLibFunc(TypeLibFuncFlags.FHidden)]
      public virtual extern void SaveToXML([In, MarshalAs(UnmanagedType.BStr)] string Path);
      /// <summary>
      /// Hidden in the same way as SaveToXML; the path crosses as a BSTR.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(16)]
      [TypeLibFunc(TypeLibFuncFlags.FHidden)]
      public virtual extern void LoadFromXML([In, MarshalAs(UnmanagedType.BStr)] string Path);
   }
}
