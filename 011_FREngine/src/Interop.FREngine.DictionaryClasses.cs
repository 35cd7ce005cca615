/*
 * Exposes COM coclasses to .NET, identified by GUID. Each member is an extern InternalCall, so the
 * runtime forwards the call to the COM object through the member's DispId. A caller adds a
 * description to the DictionaryDescriptionsClass collection with AddNew, passing a
 * DictionaryTypeEnum. Descriptions are read back by index with Item, and the GetAs methods narrow
 * one to a specific description type. DictionaryClass changes a word list directly.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace FREngine
{
	/// <summary>
	/// ClassInterface None means no class interface is generated, so callers reach these methods
	/// through the interfaces listed after the colon.
	/// </summary>
	[Guid("11102030-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class DictionaryClass : IDictionary, Dictionary
	{
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Edit();

		/// <summary>
		/// The default Weight of 100 is filled in by the C# compiler at each call site, so the COM
		/// method receives 100 when the caller omits it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void AddWord([MarshalAs(UnmanagedType.BStr), In] string Word, [In] int Weight = 100);

		/// <summary>
		/// [Optional] with no default lets callers leave Weights out.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddWords([MarshalAs(UnmanagedType.Interface), In] StringsCollection Words, [Optional, MarshalAs(UnmanagedType.Interface), In] IntsCollection Weights);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DeleteWord([MarshalAs(UnmanagedType.BStr), In] string Word);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DeleteWords([MarshalAs(UnmanagedType.Interface), In] StringsCollection Words);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DeleteAllWords();

		/// <summary>
		/// The returned object is marshalled as a COM interface pointer and wrapped as
		/// EnumDictionaryWords.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(10)]
		public virtual extern EnumDictionaryWords EnumWords();
	}

	[ClassInterface(ClassInterfaceType.None), Guid("11102050-0000-1056-976E-008048D53AE3")]
	[ComImport]
	public class DictionaryDescriptionClass : IDictionaryDescription, DictionaryDescription
	{
		/// <summary>
		/// There are four GetAs accessors, one for each DictionaryTypeEnum kind.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern StandardDictionaryDescription GetAsStandardDictionaryDescription();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(5)]
		public virtual extern UserDictionaryDescription GetAsUserDictionaryDescription();

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RegExpDictionaryDescription GetAsRegExpDictionaryDescription();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(7)]
		public virtual extern ExternalDictionaryDescription GetAsExternalDictionaryDescription();
	}

	[Guid("1110205F-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class DictionaryDescriptionsClass : IDictionaryDescriptions, DictionaryDescriptions
	{
		/// <summary>
		/// Declaring GetEnumerator lets foreach walk the collection.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IEnumerator GetEnumerator();

		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IDictionaryDescription Item([In] int Index);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DeleteAt([In] int Index);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DeleteAll();

		/// <summary>
		/// The Type argument is the link to DictionaryTypeEnum. The result is typed only as
		/// IDictionaryDescription, so callers narrow it with a GetAs method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDictionaryDescription AddNew([In] DictionaryTypeEnum Type);
	}
}
