/*
 * Wraps a COM separator collection. Every member forwards to the COM object and no managed state
 * is kept, so the items, their indexes, additions and deletions all live on the COM side.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, Guid("11102009-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class TableSeparatorsClass : ITableSeparators, TableSeparators
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4)]
		public virtual extern TableSeparator Item([In] int Index);

		/// <summary>
		/// Deletion happens in the COM object, and this wrapper caches nothing, so any later Item
		/// or IndexOf call sees the updated collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void DeleteAt([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void DeleteAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(7)]
		public virtual extern TableSeparator AddNew([In] int Position);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern int IndexOf([In][MarshalAs(UnmanagedType.Interface)] TableSeparator Separator);
	}
}
