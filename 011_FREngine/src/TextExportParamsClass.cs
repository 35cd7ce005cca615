/*
 * Wraps a COM parameter object whose state lives entirely on the COM side, with the managed class
 * only forwarding calls. The settings can be copied from another instance, written to and read
 * from a file path, or saved to and loaded from memory. Paths cross as BSTRs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("1110202B-0000-1056-976E-008048D53AE3")]
	public class TextExportParamsClass : ITextExportParams, TextExportParams
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] TextExportParams From);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(16)]
		public virtual extern IHandle SaveToMemory();

		/// <summary>
		/// The handle arrives as a 64-bit integer, so it crosses the boundary as a plain number
		/// rather than as a marshalled object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		public virtual extern void LoadFromMemory([In] long HGlobal);

		/// <summary>
		/// FHidden marks this pair as hidden in the type library for browsing tools. They remain
		/// callable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void SaveToXML([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void LoadFromXML([In][MarshalAs(UnmanagedType.BStr)] string Path);
	}
}
