/*
 * Declares COM interfaces from the FREngine type library so managed code can call engine objects
 * through runtime-callable wrappers. They cover collections of running-title series, scan sources,
 * split regions and strings, separator blocks and groups, the scan manager and its callback,
 * synthesis parameters, tab positions and the standard dictionary description. Each interface is
 * bound to its COM counterpart by its Guid, and the dual ones also give each member a DispId for
 * late-bound calls. Scanning goes from IScanManager.FindScanSources to an IScanSource, whose scan
 * methods take a managed IScanCallback.
 */
namespace FREngine
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;
	/// <summary>
	/// ComImport means the runtime only wraps an existing COM object whose interface matches this
	/// Guid. Member declaration order fixes the vtable slots, so reordering members breaks
	/// early-bound calls.
	/// </summary>
	[Guid("111010AE-0000-1056-976E-008048D53AE3"), ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface IRunningTitleSeriesArray : IEnumerable
	{
		/// <summary>
		/// The new modifier hides IEnumerable.GetEnumerator with this dispatch member. The COM
		/// enumerator it returns is marshaled as an interface pointer.
		/// </summary>
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// Index is not checked on the managed side; the engine decides which values are valid.
		/// </summary>
		[DispId(4)]
		RunningTitleSeries Item([In] int Index);
	}
	[Guid("11101043-0000-1056-976E-008048D53AE3"), ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface IScanManager
	{
		/// <summary>
		/// UiType and ApiType together select which sources are listed. The ScanSources result is
		/// indexed and enumerated like the other collections here.
		/// </summary>
		[DispId(3)]
		ScanSources FindScanSources([In] ScanSourceUITypeEnum UiType, [In] ScanSourceApiTypeEnum ApiType);
		[DispId(4)]
		void PumpMessages();
	}
	[Guid("11101117-0000-1056-976E-008048D53AE3"), ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface IScanSources : IEnumerable
	{
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		[DispId(4)]
		ScanSource Item([In] int Index);
	}
	/// <summary>
	/// Same collection shape as IScanSources: the enumerator is at DispId 1 and Item is at DispId
	/// 4.
	/// </summary>
	[Guid("11101107-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), ComImport]
	public interface ISplitRegions : IEnumerable
	{
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		[DispId(4)]
		SplitRegion Item([In] int Index);
		/// <summary>
		/// Takes the same kind of Index as Item and returns an int for that position.
		/// </summary>
		[DispId(5)]
		int GetSourcePageIndex([In] int Index);
	}
	/// <summary>
	/// The GetAs* members, at DispIds 20 to 29, give one conversion per block type.
	/// </summary>
	[Guid("1110101B-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface ISeparatorBlock : IBlock
	{
		[DispId(10)]
		void Move([In] int DeltaX, [In] int DeltaY);
		[DispId(20)]
		TextBlock GetAsTextBlock();
		[DispId(21)]
		BarcodeBlock GetAsBarcodeBlock();
		[DispId(22)]
		RasterPictureBlock GetAsRasterPictureBlock();
		[DispId(23)]
		TableBlock GetAsTableBlock();
		[DispId(24)]
		CheckmarkBlock GetAsCheckmarkBlock();
		[DispId(25)]
		CheckmarkGroup GetAsCheckmarkGroup();
		[DispId(26)]
		SeparatorBlock GetAsSeparatorBlock();
		[DispId(27)]
		SeparatorGroup GetAsSeparatorGroup();
		[DispId(28)]
		VectorPictureBlock GetAsVectorPictureBlock();
		[DispId(29)]
		AutoAnalysisBlock GetAsAutoAnalysisBlock();
		/// <summary>
		/// CopyFrom is typed on the SeparatorBlock coclass, so another separator block's wrapper
		/// can be passed directly.
		/// </summary>
		[DispId(57)]
		void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] SeparatorBlock From);
	}
	[Guid("1110101A-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface ISeparatorGroup : IBlock
	{
		[DispId(10)]
		void Move([In] int DeltaX, [In] int DeltaY);
		[DispId(20)]
		TextBlock GetAsTextBlock();
		[DispId(21)]
		BarcodeBlock GetAsBarcodeBlock();
		[DispId(22)]
		RasterPictureBlock GetAsRasterPictureBlock();
		[DispId(23)]
		TableBlock GetAsTableBlock();
		[DispId(24)]
		CheckmarkBlock GetAsCheckmarkBlock();
		[DispId(25)]
		CheckmarkGroup GetAsCheckmarkGroup();
		[DispId(26)]
		SeparatorBlock GetAsSeparatorBlock();
		[DispId(27)]
		SeparatorGroup GetAsSeparatorGroup();
		[DispId(28)]
		VectorPictureBlock GetAsVectorPictureBlock();
		[DispId(29)]
		AutoAnalysisBlock GetAsAutoAnalysisBlock();
		/// <summary>
		/// DispId 0 makes get_Element the default member for late-bound callers. Item at DispId 51
		/// also takes an Index.
		/// </summary>
		[DispId(0)]
		SeparatorBlock get_Element([In] int Index);
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		[DispId(51)]
		SeparatorBlock Item([In] int Index);
		[DispId(52)]
		void DeleteAt([In] int Index);
		[DispId(53)]
		void DeleteAll();
		/// <summary>
		/// The Optional attribute lets callers leave out BlockRegion and pass only Position.
		/// </summary>
		[DispId(54)]
		SeparatorBlock AddNew([In] int Position, [In, Optional, MarshalAs(UnmanagedType.Interface)] Region BlockRegion);
	}
	[Guid("11101116-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface IScanSource
	{
		/// <summary>
		/// Scan returns a StringsCollection, while BeginScan returns nothing. Both take the same UI
		/// type, Folder and callback.
		/// </summary>
		[DispId(10)]
		StringsCollection Scan([In] ScanSourceUITypeEnum UserInterfaceType, [In, MarshalAs(UnmanagedType.BStr)] string Folder, [In, MarshalAs(UnmanagedType.Interface)] IScanCallback Callback);
		[DispId(11)]
		void BeginScan([In] ScanSourceUITypeEnum UserInterfaceType, [In, MarshalAs(UnmanagedType.BStr)] string Folder, [In, MarshalAs(UnmanagedType.Interface)] IScanCallback Callback);
		[DispId(12)]
		void CancelScan();
		[DispId(13)]
		void ResetSettings();
	}
	/// <summary>
	/// Unlike the dual interfaces above, this one is IUnknown-based and has no DispIds, so the
	/// engine calls its three methods by vtable order alone. A managed class implements it to
	/// receive scan events.
	/// </summary>
	[Guid("11101119-0000-1056-976E-008048D53AE3"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	public interface IScanCallback
	{
		/// <summary>
		/// Cancel is passed by reference in both directions, so a value the implementation assigns
		/// is seen by the engine.
		/// </summary>
		void OnImageScanned([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string Path, [In, Out] ref bool Cancel);
		void OnScanComplete();
		void OnError([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string Message);
	}
	[Guid("11101036-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface IStringsCollection : IEnumerable
	{
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// The return value has no MarshalAs, so it uses the interop default for COM strings, a
		/// BSTR.
		/// </summary>
		[DispId(4)]
		string Item([In] int Index);
		/// <summary>
		/// Value comes before Index here. Both InsertAt and Add pass Value as a BSTR.
		/// </summary>
		[DispId(5)]
		void InsertAt([In, MarshalAs(UnmanagedType.BStr)] string Value, [In] int Index);
		[DispId(6)]
		void Add([In, MarshalAs(UnmanagedType.BStr)] string Value);
		[DispId(7)]
		void DeleteAt([In] int Index);
		[DispId(8)]
		void DeleteAll();
		[DispId(9)]
		void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] StringsCollection From);
	}
	[Guid("1110108C-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface ISynthesisParamsForDocument
	{
		[DispId(12)]
		void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForDocument From);
		[DispId(13)]
		void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
		[DispId(14)]
		void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
		[DispId(15)]
		IHandle SaveToMemory();
		/// <summary>
		/// The handle is taken as a 64-bit integer, while SaveToMemory returns an IHandle object,
		/// so the two differ in type.
		/// </summary>
		[DispId(16)]
		void LoadFromMemory([In] long HGlobal);
	}
	[Guid("1110108B-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface ISynthesisParamsForPage
	{
		/// <summary>
		/// These DispIds (2 to 6) differ from the document variant's (12 to 16), so the two
		/// interfaces' IDs are not interchangeable.
		/// </summary>
		[DispId(2)]
		void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForPage From);
		[DispId(3)]
		void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
		[DispId(4)]
		void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
		[DispId(5)]
		IHandle SaveToMemory();
		[DispId(6)]
		void LoadFromMemory([In] long HGlobal);
	}
	[Guid("11101035-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface ITabPosition
	{
		[DispId(5)]
		void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TabPosition From);
	}
	/// <summary>
	/// Only the four GetAs* conversions, at DispIds 4 to 7, are declared here. Each returns this
	/// description as one specific dictionary kind.
	/// </summary>
	[Guid("1110105E-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	public interface IStandardDictionaryDescription : IDictionaryDescription
	{
		[DispId(4)]
		StandardDictionaryDescription GetAsStandardDictionaryDescription();
		[DispId(5)]
		UserDictionaryDescription GetAsUserDictionaryDescription();
		[DispId(6)]
		RegExpDictionaryDescription GetAsRegExpDictionaryDescription();
		[DispId(7)]
		ExternalDictionaryDescription GetAsExternalDictionaryDescription();
	}
}
