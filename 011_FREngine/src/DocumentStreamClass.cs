/*
 * COM-imported element stream whose members step from a given element to the one before it, find
 * the first element on a page, or return all page elements, with each call forwarded to the native
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace FREngine
{
   [ComImport]
   [Guid("111020AA-0000-1056-976E-008048D53AE3")]
   [ClassInterface(ClassInterfaceType.None)]
   public class DocumentStreamClass : IDocumentStream, DocumentStream
   {
      /// <summary>
      /// SpecialName combined with the get_ prefix marks this as the getter of an indexed
      /// PrevElement property that takes the current element as its argument.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      [DispId(8)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern DocumentElement get_PrevElement([In, MarshalAs(UnmanagedType.Interface)] DocumentElement Element);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(9)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern DocumentElement FindFirstObjectOnPage([In, MarshalAs(UnmanagedType.Interface)] FRPage Page);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(12)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern IPageElements GetAllPageElements();
   }
}
