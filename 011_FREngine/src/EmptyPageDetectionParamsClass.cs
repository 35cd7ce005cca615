/*
 * COM-imported parameter object with the same persistence set as the document processing
 * parameters. It offers saving and loading through a file, saving to memory as an IHandle, loading
 * from an Int64, and copying from another instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace FREngine
{
   [ComImport]
   [Guid("1110210D-0000-1056-976E-008048D53AE3")]
   [ClassInterface(ClassInterfaceType.None)]
   public class EmptyPageDetectionParamsClass : IEmptyPageDetectionParams, EmptyPageDetectionParams
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(11)]
      public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(12)]
      public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(13)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern IHandle SaveToMemory();
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(14)]
      public virtual extern void LoadFromMemory([In] Int64 HGlobal);
      /// <summary>
      /// The parameter is typed as this class's own interface, so only another
      /// EmptyPageDetectionParams implementation can be the source.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(15)]
      public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] EmptyPageDetectionParams From);
   }
}
