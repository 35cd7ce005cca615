/*
 * Wraps a COM language object; every member forwards to it and keeps no managed state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, Guid("1110200D-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class TextLanguageClass : ITextLanguage, TextLanguage
	{
		/// <summary>
		/// get_UserProperty and set_UserProperty share DispId 10 and form the getter and setter of
		/// one named, indexed property. Values cross as COM VARIANTs because of
		/// UnmanagedType.Struct, and names cross as BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(10)]
		public virtual extern object get_UserProperty([In][MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void set_UserProperty([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Result);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] TextLanguage From);

		/// <summary>
		/// The file and memory save and load calls follow the same pattern as
		/// TextExportParamsClass, and LoadFromMemory takes its handle as a raw 64-bit value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(14)]
		public virtual extern IHandle SaveToMemory();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern void LoadFromMemory([In] long HGlobal);
	}
}
