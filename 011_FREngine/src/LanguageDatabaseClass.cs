/*
 * Wraps a COM language database that loads its data from a folder and produces text-language and
 * dictionary objects, each returned as a COM interface. Dictionaries come from three calls: a
 * dictionary extension opened by language id, a new dictionary created at a file name, or an
 * existing dictionary file opened for a language. The runtime forwards every call to the COM
 * object.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1110203B-0000-1056-976E-008048D53AE3")]
    [ComImport]
    public class LanguageDatabaseClass : ILanguageDatabase, LanguageDatabase
    {
        /// <summary>
        /// FolderPath crosses to COM as a BSTR string.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadFrom([In, MarshalAs(UnmanagedType.BStr)] string FolderPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextLanguage CreateTextLanguage();
        /// <summary>
        /// Unlike CreateTextLanguage, this call takes a language name, marshalled as a BSTR.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextLanguage CreateCompoundTextLanguage([MarshalAs(UnmanagedType.BStr), In] string LanguageName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        public virtual extern Dictionary OpenDictionaryExtension([In] LanguageIdEnum LanguageId);
        /// <summary>
        /// Takes the same BSTR file name and language id as OpenExistingDictionary below, but is a
        /// separate COM member with its own dispatch id.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Dictionary CreateNewDictionary([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] LanguageIdEnum LanguageId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Dictionary OpenExistingDictionary([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] LanguageIdEnum LanguageId);
    }
}
