/*
 * Wraps a COM class as a .NET type whose extern methods the runtime forwards to the COM object. It
 * exposes a named user property that is read and written as a VARIANT. It also offers CopyFrom
 * from another BaseLanguage, plus save and load methods for files and for memory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	[ComImport, Guid("1110200F-0000-1056-976E-008048D53AE3")]
	[ClassInterface(ClassInterfaceType.None)]
	public class BaseLanguageClass : IBaseLanguage, BaseLanguage
	{
		/// <summary>
		/// get_UserProperty and set_UserProperty share DispId 13 and carry SpecialName, which makes
		/// them the get and set accessors of one indexed property keyed by Name. The value crosses
		/// as a VARIANT, which is why it is typed object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(13)]
		[SpecialName]
		public virtual extern object get_UserProperty([In][MarshalAs(UnmanagedType.BStr)] string Name);

		[DispId(13)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_UserProperty([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Result);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(14)]
		public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] BaseLanguage From);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IHandle SaveToMemory();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(18)]
		public virtual extern void LoadFromMemory([In] long HGlobal);
	}
}
