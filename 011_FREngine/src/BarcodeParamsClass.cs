/*
 * Wraps a COM class as a .NET type made only of extern methods, which the runtime forwards to the
 * COM object. It offers CopyFrom from another BarcodeParams, plus save and load pairs for files
 * and for memory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, Guid("11102020-0000-1056-976E-008048D53AE3")]
	[ClassInterface(ClassInterfaceType.None)]
	public class BarcodeParamsClass : IBarcodeParams, BarcodeParams
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] BarcodeParams From);

		/// <summary>
		/// Both file methods marshal the path as a BSTR string.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

		/// <summary>
		/// SaveToMemory returns an IHandle interface, while LoadFromMemory takes its handle as a
		/// 64-bit long.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(7)]
		public virtual extern IHandle SaveToMemory();

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void LoadFromMemory([In] long HGlobal);
	}
}
