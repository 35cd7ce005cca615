/*
 * Declares a COM-imported class with four extern methods, each returning the element as a
 * paragraph, table, picture or barcode interface; the runtime forwards every call to the native
 * object identified by the Guid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace FREngine
{
   [ComImport]
   [Guid("111020B0-0000-1056-976E-008048D53AE3")]
   [ClassInterface(ClassInterfaceType.None)]
   public class DocumentElementClass : IDocumentElement, DocumentElement
   {
      /// <summary>
      /// InternalCall together with extern means the method body lives in the runtime's COM bridge,
      /// and DispId gives late-bound callers the member's dispatch number.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(5)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern Paragraph GetAsParagraph();
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(6)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern TextTable GetAsTable();
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(7)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern TextPicture GetAsPicture();
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(8)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern TextBarcode GetAsBarcode();
   }
}
