/*
 * Runtime-callable wrapper for a COM cell collection. Each extern, InternalCall member is routed
 * by the runtime to the underlying COM object, so the class holds no managed state and every
 * result comes from that object. ClassInterfaceType.None means callers reach it only through the
 * interfaces it lists.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, Guid("1110200B-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class TableCellsClass : ITableCells, TableCells
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4)]
		public virtual extern TableCell Item([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void Merge([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void Split([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern int IndexOf([In] int X, [In] int Y);
	}
}
