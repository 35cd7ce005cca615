/*
 * COM-imported document structure whose calls reach the native object to look up a section by page
 * index, look up a footnote by hyperlink target string, list all footnote targets, and unload
 * pages.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace FREngine
{
   [ComImport]
   [Guid("111020A7-0000-1056-976E-008048D53AE3")]
   [ClassInterface(ClassInterfaceType.None)]
   public class DocumentStructureClass : IDocumentStructure, DocumentStructure
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(7)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern DocumentSection FindFirstSectionOnPage([In] int PageIndex);
      /// <summary>
      /// Target is marshaled as a BSTR, so the native side receives a length-prefixed COM string.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(8)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern Footnote FindFootnoteByHyperlinkTarget([In, MarshalAs(UnmanagedType.BStr)] string Target);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(9)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern StringsCollection GetAllFootnoteTargets();
      /// <summary>
      /// With no MarshalAs attribute, the bool crosses the COM boundary using the default
      /// VARIANT_BOOL marshaling.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(10)]
      public virtual extern void UnloadUnusedPages([In] bool IsSaveRequired);
   }
}
