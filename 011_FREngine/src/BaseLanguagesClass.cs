/*
 * Wraps a COM collection as a .NET type whose extern methods the runtime forwards to the COM
 * object. It offers enumeration, access and deletion by int index, deletion of every item, and
 * creation of a new BaseLanguage.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("1110200E-0000-1056-976E-008048D53AE3")]
	public class BaseLanguagesClass : IBaseLanguages, BaseLanguages
	{

		/// <summary>
		/// The returned IEnumerator is marshaled from a COM interface pointer and lets callers walk
		/// the items one by one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern BaseLanguage Item([In] int Index);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void DeleteAt([In] int Index);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void DeleteAll();

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(7)]
		public virtual extern BaseLanguage AddNew();
	}
}
