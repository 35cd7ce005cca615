/*
 * COM-imported class with two dispatch members: one passes an ImageDocument interface pointer in,
 * and the other takes no arguments; the runtime forwards both calls to native code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace FREngine
{
   [ComImport]
   [Guid("11102055-0000-1056-976E-008048D53AE3")]
   [ClassInterface(ClassInterfaceType.None)]
   public class DocumentInfoClass : IDocumentInfo, DocumentInfo
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(17)]
      public virtual extern void AddImageDocument([In, MarshalAs(UnmanagedType.Interface)] ImageDocument ImageDocument);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3)]
      public virtual extern void Close();
   }
}
