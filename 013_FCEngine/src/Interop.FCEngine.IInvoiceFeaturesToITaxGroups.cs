/*
 * Declares managed views of COM interfaces for an invoice engine, so .NET code can call a COM
 * object without writing any marshalling by hand. Each interface has no body: it is marked
 * ComImport with a fixed Guid, the runtime wraps the COM object, and each call crosses into native
 * code. IInvoiceSettings is the entry point, and its properties return collection interfaces such
 * as languages and features. The collections share one shape: an enumerator, a default indexer,
 * Count and Item, and some add AddNew, DeleteAt and DeleteAll. Elements reached through them, such
 * as IInvoiceLanguage, IKeywordList, ITax and IStatusReason, expose further properties and
 * methods.
 */
using System.Collections;

namespace FCEngine
{

	/// <summary>
	/// Casting a COM object to this interface makes the runtime query it for the Guid below, so the
	/// Guid must match the one the COM object exposes exactly. With no InterfaceType attribute the
	/// interface is treated as dual, so calls bind through vtable slots in declaration order, and
	/// reordering, inserting or removing members breaks calls into the native object.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	[System.Runtime.InteropServices.Guid("C00020B7-0000-48FF-9197-57B7554849BA")]
	public interface IInvoiceFeatures : IEnumerable
	{
		/// <summary>
		/// The new modifier hides IEnumerable.GetEnumerator so this declaration, with its own
		/// dispatch ID and interface marshalling, is the slot the runtime calls; the enumerator
		/// returned is a wrapper over a COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1/*0x1*/)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// IndexerName renames the indexer from the default Item because this interface also
		/// declares a method named Item, and C# rejects two members with the same name. DispId 0
		/// makes the indexer the default member for late-bound callers.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Element")]
		[System.Runtime.InteropServices.DispId(0)]
		IInvoiceFeature this[[System.Runtime.InteropServices.In] int Index] { [System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		/// <summary>
		/// Count comes from the COM object on every read, so it is a native call and not a cached
		/// field; a loop that reads it each pass makes that many calls.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		int Count { [System.Runtime.InteropServices.DispId(2)] get; }
		/// <summary>
		/// Item has the same signature as the indexer but a separate dispatch ID and vtable slot,
		/// so it is a distinct call into the COM object; what it returns for a given Index is
		/// decided by the native side.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IInvoiceFeature Item([System.Runtime.InteropServices.In] int Index);
		/// <summary>
		/// FeatureId crosses as a BSTR that the marshaller allocates and frees around the call; a
		/// null string goes across as a null BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IInvoiceFeature FindById([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string FeatureId);
		/// <summary>
		/// IsFieldDisabledByFeature and IsFeatureField both take a field name, while
		/// IsFeatureEnabled below takes a feature ID, so callers must pass the right kind of key to
		/// each.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		bool IsFieldDisabledByFeature([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string FieldName);
		[System.Runtime.InteropServices.DispId(6)]
		bool IsFeatureField([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string FieldName);
		[System.Runtime.InteropServices.DispId(7)]
		bool IsFeatureEnabled([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string ID);
	}

	/// <summary>
	/// A single language entry: its name and keyword lists are read-only, and its enabled state
	/// changes only through Enable and Disable.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C00020B4-0000-48FF-9197-57B7554849BA")]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	public interface IInvoiceLanguage
	{
		[System.Runtime.InteropServices.DispId(1)]
		string Name { [System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
		/// <summary>
		/// The keyword lists come back as an IKeywordLists wrapper, and individual IKeywordList
		/// entries are reached through that collection's indexer, Item or enumerator.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		IKeywordLists KeywordLists { [System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(3)]
		bool IsEnabled { [System.Runtime.InteropServices.DispId(3)] get; }
		/// <summary>
		/// IsEnabled has no setter, so flipping the state means calling Enable or Disable and, if
		/// needed, reading IsEnabled again afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		void Enable();
		[System.Runtime.InteropServices.DispId(5)]
		void Disable();
	}

	/// <summary>
	/// The languages collection follows the shared collection shape and also allows removal, but
	/// declares no AddNew, so entries can be deleted here and not created.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C00020B3-0000-48FF-9197-57B7554849BA")]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	public interface IInvoiceLanguages : IEnumerable
	{
		[System.Runtime.InteropServices.DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		[System.Runtime.CompilerServices.IndexerName("Element")]
		[System.Runtime.InteropServices.DispId(0)]
		IInvoiceLanguage this[[System.Runtime.InteropServices.In] int Index] { [System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(2)]
		int Count { [System.Runtime.InteropServices.DispId(2)] get; }
		/// <summary>
		/// DeleteAll and DeleteAt change the native collection, so any Count or index read before
		/// the call must be read again afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		void DeleteAll();
		[System.Runtime.InteropServices.DispId(4)]
		void DeleteAt([System.Runtime.InteropServices.In] int Index);
		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IInvoiceLanguage Item([System.Runtime.InteropServices.In] int Index);
	}

	/// <summary>
	/// Root of the settings object graph: each property returns a separate COM collection wrapper,
	/// so repeated reads are repeated native calls.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	[System.Runtime.InteropServices.Guid("C00020AC-0000-48FF-9197-57B7554849BA")]
	public interface IInvoiceSettings
	{
		[System.Runtime.InteropServices.DispId(1)]
		ICountries Countries { [System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(2)]
		IInvoiceLanguages InvoiceLanguages { [System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(3)]
		IInvoiceFeatures InvoiceFeatures { [System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(4)]
		IDocumentStatus DocumentStatus { [System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(5)]
		IVendorRecords VendorRecords { [System.Runtime.InteropServices.DispId(5)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(6)]
		IBusinessUnitRecords BusinessUnitRecords { [System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		/// <summary>
		/// Submit is a separate call with no arguments and no result.
		/// </summary>
		[System.Runtime.InteropServices.DispId(7)]
		void Submit();
	}

	/// <summary>
	/// A training entry point whose single method hands a callback object to the COM side.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	[System.Runtime.InteropServices.Guid("C00020BE-0000-48FF-9197-57B7554849BA")]
	public interface IInvoiceTrainer
	{
		/// <summary>
		/// A managed object passed as Callback is exposed to native code through a COM-callable
		/// wrapper, and that wrapper keeps the managed object alive for as long as the COM side
		/// holds a reference to it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		void SubmitForTraining([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] ITrainingCallback Callback);
	}

	/// <summary>
	/// A named keyword list whose name is read-only and whose keywords can be read and replaced.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C00020B6-0000-48FF-9197-57B7554849BA")]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	public interface IKeywordList
	{
		[System.Runtime.InteropServices.DispId(1)]
		string Name { [System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
		/// <summary>
		/// Keywords is one BSTR and not a collection, so reading or replacing it moves the whole
		/// text across the boundary in a single call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		string Keywords { [System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(2)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
	}

	/// <summary>
	/// Collection of keyword lists with enumeration, indexing, Count and Item only, so lists cannot
	/// be added or removed through this interface.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	[System.Runtime.InteropServices.Guid("C00020B5-0000-48FF-9197-57B7554849BA")]
	public interface IKeywordLists : IEnumerable
	{
		[System.Runtime.InteropServices.DispId(1/*0x1*/)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		[System.Runtime.CompilerServices.IndexerName("Element")]
		[System.Runtime.InteropServices.DispId(0)]
		IKeywordList this[[System.Runtime.InteropServices.In] int Index] { [System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(2)]
		int Count { [System.Runtime.InteropServices.DispId(2)] get; }
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IKeywordList Item([System.Runtime.InteropServices.In] int Index);
	}

	/// <summary>
	/// A tabular result: read ColumnsNames for the headers, then RowsCount, then call GetRow for
	/// each row index, and each row comes back as its own string collection.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C00020A6-0000-48FF-9197-57B7554849BA")]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	public interface ILookUpResult
	{
		[System.Runtime.InteropServices.DispId(1)]
		IStringsCollection ColumnsNames { [System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(2)]
		int RowsCount { [System.Runtime.InteropServices.DispId(2)] get; }
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IStringsCollection GetRow([System.Runtime.InteropServices.In] int Index);
	}

	/// <summary>
	/// A status reason record with three read-write strings, each assignment being a separate
	/// native call.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	[System.Runtime.InteropServices.Guid("C00020BD-0000-48FF-9197-57B7554849BA")]
	public interface IStatusReason
	{
		[System.Runtime.InteropServices.DispId(1)]
		string StatusValueName { [System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(1)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(2)]
		string ReasonCode { [System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(2)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(3)]
		string ReasonDescription { [System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(3)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
	}

	/// <summary>
	/// Unlike IStatusValues, this collection can be changed: AddNew creates an entry and DeleteAt
	/// and DeleteAll remove entries.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	[System.Runtime.InteropServices.Guid("C00020BC-0000-48FF-9197-57B7554849BA")]
	public interface IStatusReasons : IEnumerable
	{
		[System.Runtime.InteropServices.DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		[System.Runtime.CompilerServices.IndexerName("Element")]
		[System.Runtime.InteropServices.DispId(0)]
		IStatusReason this[[System.Runtime.InteropServices.In] int Index] { [System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(2)]
		int Count { [System.Runtime.InteropServices.DispId(2)] get; }
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IStatusReason Item([System.Runtime.InteropServices.In] int Index);
		[System.Runtime.InteropServices.DispId(4)]
		void DeleteAll();
		/// <summary>
		/// AddNew returns the created element so the caller can fill in its properties through the
		/// returned wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IStatusReason AddNew();
		[System.Runtime.InteropServices.DispId(6)]
		void DeleteAt([System.Runtime.InteropServices.In] int Index);
	}

	/// <summary>
	/// A status value whose name is read-only and whose custom-reason flag can be read and set.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C00020BB-0000-48FF-9197-57B7554849BA")]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	public interface IStatusValue
	{
		[System.Runtime.InteropServices.DispId(1)]
		string Name { [System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
		[System.Runtime.InteropServices.DispId(2)]
		bool IsCustomReasonAllowed { [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.InteropServices.DispId(2)] [param: System.Runtime.InteropServices.In] set; }
	}

	/// <summary>
	/// Read-only collection of status values, exposing only enumeration, indexing, Count and Item.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C00020BA-0000-48FF-9197-57B7554849BA")]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	public interface IStatusValues : IEnumerable
	{
		[System.Runtime.InteropServices.DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		[System.Runtime.CompilerServices.IndexerName("Element")]
		[System.Runtime.InteropServices.DispId(0)]
		IStatusValue this[[System.Runtime.InteropServices.In] int Index] { [System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(2)]
		int Count { [System.Runtime.InteropServices.DispId(2)] get; }
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IStatusValue Item([System.Runtime.InteropServices.In] int Index);
	}

	/// <summary>
	/// A tax entry with start and end dates, keywords, a name and two flags, all stored in the COM
	/// object.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C00020B0-0000-48FF-9197-57B7554849BA")]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	public interface ITax
	{
		/// <summary>
		/// Dates cross the boundary as three separate integers instead of a DateTime, so no date
		/// conversion happens here; the getters also return a bool whose meaning the native side
		/// defines.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		bool GetStartDate([System.Runtime.InteropServices.Out] out int Year, [System.Runtime.InteropServices.Out] out int Month, [System.Runtime.InteropServices.Out] out int Day);
		/// <summary>
		/// The setters take year, month and day as plain integers, so any building or checking of a
		/// valid calendar date is left to the caller or the native side.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		void SetStartDate([System.Runtime.InteropServices.In] int Year, [System.Runtime.InteropServices.In] int Month, [System.Runtime.InteropServices.In] int Day);
		[System.Runtime.InteropServices.DispId(5)]
		bool GetEndDate([System.Runtime.InteropServices.Out] out int Year, [System.Runtime.InteropServices.Out] out int Month, [System.Runtime.InteropServices.Out] out int Day);
		[System.Runtime.InteropServices.DispId(6)]
		void SetEndDate([System.Runtime.InteropServices.In] int Year, [System.Runtime.InteropServices.In] int Month, [System.Runtime.InteropServices.In] int Day);
		[System.Runtime.InteropServices.DispId(7)]
		string Keywords { [System.Runtime.InteropServices.DispId(7)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(7)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(8)]
		string Name { [System.Runtime.InteropServices.DispId(8)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(8)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// IsStandalone and IsNegative are independent read-write flags, and each get or set is its
		/// own native call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(9)]
		bool IsStandalone { [System.Runtime.InteropServices.DispId(9)] get; [System.Runtime.InteropServices.DispId(9)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(10)]
		bool IsNegative { [System.Runtime.InteropServices.DispId(10)] get; [System.Runtime.InteropServices.DispId(10)] [param: System.Runtime.InteropServices.In] set; }
	}

	/// <summary>
	/// A tax group holds only its list of tax names.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	[System.Runtime.InteropServices.Guid("C00020B2-0000-48FF-9197-57B7554849BA")]
	public interface ITaxGroup
	{
		/// <summary>
		/// TaxNames can be replaced as a whole: the setter passes an IStringsCollection interface
		/// pointer to the COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		IStringsCollection TaxNames { [System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.InteropServices.DispId(1)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] set; }
	}

	/// <summary>
	/// A collection of tax groups that can be changed: AddNew creates a group, and DeleteAt and
	/// DeleteAll remove groups.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C00020B1-0000-48FF-9197-57B7554849BA")]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4288)]
	public interface ITaxGroups : IEnumerable
	{
		[System.Runtime.InteropServices.DispId(1/*0x1*/)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
		[System.Runtime.CompilerServices.IndexerName("Element")]
		[System.Runtime.InteropServices.DispId(0)]
		ITaxGroup this[[System.Runtime.InteropServices.In] int Index] { [System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(2)]
		int Count { [System.Runtime.InteropServices.DispId(2)] get; }
		[System.Runtime.InteropServices.DispId(3)]
		void DeleteAll();
		/// <summary>
		/// The ITaxGroup returned by AddNew is the entry to fill in, for example by assigning its
		/// TaxNames.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		ITaxGroup AddNew();
		[System.Runtime.InteropServices.DispId(5)]
		void DeleteAt([System.Runtime.InteropServices.In] int Index);
		/// <summary>
		/// As in the other collections, Item sits in its own vtable slot after DeleteAt, so its
		/// declaration position must stay where it is.
		/// </summary>
		[System.Runtime.InteropServices.DispId(6)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		ITaxGroup Item([System.Runtime.InteropServices.In] int Index);
	}
}
