/*
 * Wraps a COM separator object and forwards SetType to it; a call that leaves out Count passes 1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("1110200A-0000-1056-976E-008048D53AE3")]
	public class TableSeparatorClass : ITableSeparator, TableSeparator
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void SetType([In] int Coord, [In] TableSeparatorTypeEnum NewType, [In] int Count = 1);
	}
}
