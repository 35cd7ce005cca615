/*
 * COM-imported collection wrapper that sends every call straight to the native object:
 * enumeration, indexed lookup, removal by index or of everything, and appending a fresh item. No
 * state is kept on the managed side, so counts and valid index ranges are whatever the native
 * dictionary enforces.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace FREngine
{
   [ComImport]
   [Guid("11102087-0000-1056-976E-008048D53AE3")]
   [ClassInterface(ClassInterfaceType.None)]
   public class DocumentInformationDictionaryClass : IDocumentInformationDictionary, DocumentInformationDictionary
   {
      /// <summary>
      /// Returns the native enumerator marshaled as System.Collections.IEnumerator, which lets
      /// foreach walk the items.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern IEnumerator GetEnumerator();
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(4)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern DocumentInformationDictionaryItem Item([In] int Index);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(5)]
      public virtual extern void DeleteAt([In] int Index);
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(6)]
      public virtual extern void DeleteAll();
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(7)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern DocumentInformationDictionaryItem AddNew();
   }
}
