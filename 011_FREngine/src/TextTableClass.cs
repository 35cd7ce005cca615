/*
 * Wraps a COM table object with no managed state, forwarding every member to it. Cells are reached
 * by index or by an X, Y point. The grid is shaped by horizontal separators indexed by Row and
 * vertical ones indexed by Column, whose positions, types and widths are read and set through
 * paired calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, Guid("111020A0-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class TextTableClass : ITextTable, TextTable
	{
		/// <summary>
		/// The bounds go in as an FRRectangle interface pointer, and the new cell comes back as
		/// another COM interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3)]
		public virtual extern TextTableCell CreateCell([In][MarshalAs(UnmanagedType.Interface)] FRRectangle Position);

		/// <summary>
		/// GetCellIndexByPos and GetCellByPos take the same point. One returns an int index, the
		/// other the cell object itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern int GetCellIndexByPos([In] int X, [In] int Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(7)]
		public virtual extern TextTableCell GetCellByPos([In] int X, [In] int Y);

		/// <summary>
		/// Both setters take a Column and Row pair, and the get_ methods below read type and width
		/// back for that same pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void SetVSeparator([In] int Column, [In] int Row, [In] TextTableSeparatorTypeEnum Type, [In] int SeparatorWidth);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void SetHSeparator([In] int Column, [In] int Row, [In] TextTableSeparatorTypeEnum Type, [In] int SeparatorWidth);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern TextTableSeparatorTypeEnum get_VSeparatorType([In] int Column, [In] int Row);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern int get_VSeparatorWidth([In] int Column, [In] int Row);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		public virtual extern TextTableSeparatorTypeEnum get_HSeparatorType([In] int Column, [In] int Row);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		public virtual extern int get_HSeparatorWidth([In] int Column, [In] int Row);

		/// <summary>
		/// The position getters take only a Row or Column index, unlike the type and width getters,
		/// which need both.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		public virtual extern int get_HSeparatorPos([In] int Row);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern int get_VSeparatorPos([In] int Column);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern void SetHSeparatorPos([In] int Row, [In] int Position);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		public virtual extern void SetVSeparatorPos([In] int Column, [In] int Position);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		public virtual extern void InsertHSeparator([In] int Row, [In] int Position);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		public virtual extern void InsertVSeparator([In] int Column, [In] int Position);

		/// <summary>
		/// The delete calls return a bool from the COM object, while the insert calls return
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		public virtual extern bool DeleteHSeparator([In] int Row);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		public virtual extern bool DeleteVSeparator([In] int Column);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		public virtual extern void DeleteCaptions();
	}
}
