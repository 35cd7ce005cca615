/*
 * COM-imported settings object that copies its values from another instance of the same interface,
 * or saves and loads them through a file path or memory. The native implementation handles each
 * call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace FREngine
{
   [ComImport]
   [Guid("111020C0-0000-1056-976E-008048D53AE3")]
   [ClassInterface(ClassInterfaceType.None)]
   public class DocumentStructureDetectionParamsClass : IDocumentStructureDetectionParams, DocumentStructureDetectionParams
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(2)]
      public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] DocumentStructureDetectionParams From);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3)]
      public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(4)]
      public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
      /// <summary>
      /// Saving yields an IHandle interface, but LoadFromMemory expects a raw Int64, so the two do
      /// not connect unless the caller converts between them.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(5)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern IHandle SaveToMemory();
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(6)]
      public virtual extern void LoadFromMemory([In] Int64 HGlobal);
   }
}
