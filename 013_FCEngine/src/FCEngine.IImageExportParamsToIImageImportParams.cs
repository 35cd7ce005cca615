/*
 * Declares .NET views of COM interfaces so that managed code can call an unmanaged engine's
 * objects for image export settings, multi-page image files, page grouping and image import
 * settings. No logic runs here: each call goes through the runtime's COM interop, which marshals
 * strings as BSTRs and object references as COM interface pointers. The import settings interface
 * links the pieces by exposing a grouping-settings object and a loading-settings object as
 * properties. Because these are imported interfaces, the order of members in each declaration
 * fixes its vtable layout, so members must not be reordered or inserted.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	/// <summary>
	/// The GUID must match the interface ID the unmanaged object answers in QueryInterface, or
	/// casting the COM object to this interface fails. FDual lets callers bind either through the
	/// vtable or late through IDispatch using the DispId values below.
	/// </summary>
	[ComImport, Guid("C0002030-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface IImageExportParams
	{
		[DispId(1)]
		string Path
		{
			// The getter and setter share DispId 1, as IDispatch expects for a property get/put
			// pair. InternalCall with no body means the runtime forwards the call to the COM
			// object. BStr makes the string cross as a BSTR that the marshaler allocates and
			// frees.
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(2)]
		string Prefix
		{
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(3)]
		ImageFileFormatEnum Format
		{
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(4)]
		ImageColorTypeEnum ColorType
		{
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(5)]
		ImageCompressionTypeEnum CompressionType
		{
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Plain int and enum values pass by value with no conversion, so any range checking
		/// happens on the unmanaged side.
		/// </summary>
		[DispId(6)]
		int CompressionRatio
		{
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(7)]
		int Resolution
		{
			[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(8)]
		ImageFileAssemblingRuleEnum FileAssemblingRule
		{
			[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(9)]
		bool OverwriteFiles
		{
			[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(10)]
		bool CreateSearchablePDF
		{
			[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(11)]
		bool CreatePDFA
		{
			[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(12)]
		string PDFRecognitionLanguage
		{
			[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(13)]
		bool UseMRCCompression
		{
			[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(14)]
		bool MRCPicturesInBackground
		{
			[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(15)]
		bool EnableFastWebView
		{
			[DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(16)]
		bool WriteTaggedPdf
		{
			[DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(17)]
		PdfAModeEnum PdfAMode
		{
			[DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// Exposes an opened multi-page image through three members: its page count, opening a single
	/// page, and closing.
	/// </summary>
	[ComImport, Guid("C0002071-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface IImageFile
	{
		[DispId(1)]
		int PagesCount
		{
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Returns a COM interface pointer wrapped as IImage. The unmanaged object decides which
		/// PageIndex values it accepts and what happens outside them.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IImage OpenImagePage([In] int PageIndex);

		/// <summary>
		/// Close is a separate COM call from releasing the runtime callable wrapper. The runtime
		/// does not invoke it when the managed reference is dropped.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		void Close();
	}

	/// <summary>
	/// Holds page-grouping settings as read/write properties, plus CopyFrom, which takes another
	/// object of the same interface as its source.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), Guid("C0002013-0000-48FF-9197-57B7554849BA")]
	public interface IImageGroupingParams
	{
		[DispId(1)]
		PagesGroupingEnum GroupingRule
		{
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(2)]
		bool DeleteDelimiters
		{
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(3)]
		int PagesCount
		{
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(4)]
		BarcodeTypeEnum BarcodeType
		{
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(5)]
		string BarcodeValue
		{
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The argument crosses as a COM interface pointer. A managed implementation would
		/// therefore be seen by the engine only through a COM callable wrapper.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] IImageGroupingParams From);
	}

	/// <summary>
	/// Combines the two settings objects used for import. Both properties have setters, so a caller
	/// can assign a different sub-object rather than only edit the one the getter returns.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), Guid("C0002047-0000-48FF-9197-57B7554849BA")]
	public interface IImageImportParams
	{
		[DispId(1)]
		IImageGroupingParams ImageGroupingParams
		{
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(2)]
		IImageLoadingParams ImageLoadingParams
		{
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
	}
}
