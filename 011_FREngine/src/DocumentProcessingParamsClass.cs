/*
 * COM-imported settings object whose five members save, load or copy its state through the native
 * implementation. State can go to and from a file path passed as a BSTR, out to memory returned as
 * an IHandle, in from a raw 64-bit handle value, or be copied from another object of the same
 * interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace FREngine
{
   [ComImport]
   [Guid("111020D5-0000-1056-976E-008048D53AE3")]
   [ClassInterface(ClassInterfaceType.None)]
   public class DocumentProcessingParamsClass : IDocumentProcessingParams, DocumentProcessingParams
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(12)]
      public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(13)]
      public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(14)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern IHandle SaveToMemory();
      /// <summary>
      /// The handle is passed as a plain Int64 rather than an IntPtr, so callers convert it
      /// themselves.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(15)]
      public virtual extern void LoadFromMemory([In] Int64 HGlobal);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(16)]
      public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams From);
   }
}
