/*
 * Declares managed views of COM interfaces so .NET code can call an unmanaged engine: string and
 * column collections, table blocks with cells and separators, recognized text with per-character
 * parameters, text blocks, export and recognition settings, and text regions. Every interface is
 * ComImport with a fixed Guid, so a cast of a COM object to it succeeds only if that object
 * answers a query for that identifier. Strings cross the boundary as BSTR and object references as
 * COM interface pointers. The interfaces hand out one another: a table block yields columns and
 * cells, and a text block or region yields its text.
 */
namespace FCEngine
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	#region IStringsCollection
	/// <summary>
	/// The Guid must equal the identifier the unmanaged object exposes. The dual and dispatchable
	/// flags let members be reached through the vtable, in declaration order, and through IDispatch
	/// by DispId. Reordering members or changing DispIds in any interface here breaks calls without
	/// a compile error.
	/// </summary>
	[
	  ComImport,
	  Guid("C0001000-0000-48FF-9197-57B7554849BA"),
	  TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual|TypeLibTypeFlags.FNonExtensible)
	]
	public interface IStringsCollection : System.Collections.IEnumerable
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// DispId 0 makes this indexer the default member for late-bound callers, and IndexerName
		/// gives it the metadata name "Element". It has both a getter and a setter.
		/// </summary>
		[IndexerName("Element"), DispId(0)] // DISPID_VALUE=0
		string this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// Count is read-only, so the collection's size changes only through InsertAt, Add,
		/// DeleteAt and DeleteAll.
		/// </summary>
		[DispId(2)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
		/// <summary>
		/// Item is a method form of indexed read under its own DispId, for callers that cannot use
		/// indexers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Item([In] int Index);
		/// <summary>
		/// InsertAt takes the value first and the position second.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		void InsertAt([In, MarshalAs(UnmanagedType.BStr)] string Value, [In] int Index);
		/// <summary>
		/// Add takes no position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		void Add([In, MarshalAs(UnmanagedType.BStr)] string Value);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		void DeleteAt([In] int Index);
		/// <summary>
		/// DeleteAll takes no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		void DeleteAll();
		/// <summary>
		/// CopyFrom takes another collection as a COM interface pointer, so any object exposing
		/// IStringsCollection can be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] IStringsCollection From);
	}
	#endregion

	#region ITableBlock
	/// <summary>
	/// A table here is a set of columns plus horizontal separators; cells are reached either by two
	/// indexes or by a point.
	/// </summary>
	[
	  ComImport,
	  Guid("C0002029-0000-48FF-9197-57B7554849BA"),
	  TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual|TypeLibTypeFlags.FNonExtensible)
	]
	public interface ITableBlock
	{
		// Methods:
		[DispId(1)]
		int BoundColumnsCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
		[DispId(2)]
		int RowsCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
		[IndexerName("Cell"), DispId(3)]
		IBlock this[[In] int I, [In] int J] { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Columns returns the read-only column collection; columns are added and removed through
		/// AddColumn and DeleteColumn on this interface.
		/// </summary>
		[DispId(4)]
		ITableColumns Columns { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// HSeparators returns a collection of ints, and AddHSeparator and DeleteHSeparator take a
		/// Y value.
		/// </summary>
		[DispId(5)]
		IIntsCollection HSeparators { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IBlock FindCellBlock([In] int X, [In] int Y);
		/// <summary>
		/// AddColumn takes an X position and returns the new column as an ITableColumn.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITableColumn AddColumn([In] int X);
		/// <summary>
		/// DeleteColumn takes an X position, as AddColumn does, rather than a column index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		void DeleteColumn([In] int X);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		void AddHSeparator([In] int Y);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		void DeleteHSeparator([In] int Y);
	}
	#endregion

	#region ITableColumn
	/// <summary>
	/// A column exposes its borders read-only and its field definition read-write.
	/// </summary>
	[
	  ComImport,
	  Guid("C0002048-0000-48FF-9197-57B7554849BA"),
	  TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual|TypeLibTypeFlags.FNonExtensible)
	]
	public interface ITableColumn
	{
		// Methods:
		[DispId(1)]
		IFieldDefinition FieldDefinition { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		/// <summary>
		/// LeftBorder and RightBorder have getters only.
		/// </summary>
		[DispId(2)]
		int LeftBorder { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
		[DispId(3)]
		int RightBorder { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
	}
	#endregion

	#region ITableColumns
	/// <summary>
	/// Unlike IStringsCollection, this collection has no setter, Add or delete members.
	/// </summary>
	[
	  ComImport,
	  Guid("C0002049-0000-48FF-9197-57B7554849BA"),
	  TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual|TypeLibTypeFlags.FNonExtensible)
	]
	public interface ITableColumns : System.Collections.IEnumerable
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// DispId 0 again marks the indexer as the default member; it is read-only here.
		/// </summary>
		[IndexerName("Element"), DispId(0)] // DISPID_VALUE=0
		ITableColumn this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
		/// <summary>
		/// Item is the method form of indexed read under DispId 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITableColumn Item([In] int Index);
	}
	#endregion

	#region IText
	/// <summary>
	/// Text with parameters for each character. Text and PlainText are separate getters, Length is
	/// read-only, and the content changes through Insert and Delete.
	/// </summary>
	[
	  ComImport,
	  Guid("C000201B-0000-48FF-9197-57B7554849BA"),
	  TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual|TypeLibTypeFlags.FNonExtensible)
	]
	public interface IText
	{
		// Methods:
		[DispId(1)]
		string Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(2)]
		string PlainText { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(3)]
		int Length { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
		/// <summary>
		/// Insert takes another IText object, not a string, together with a position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		void Insert([In, MarshalAs(UnmanagedType.Interface)] IText Text, [In] int Pos);
		/// <summary>
		/// Delete takes a From and a To position, whereas SetCharParams takes a start and a count.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		void Delete([In] int From, [In] int To);
		/// <summary>
		/// GetCharParams returns nothing and writes into the ICharParams it is given, so the caller
		/// must supply that object before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		void GetCharParams([In] int Pos, [In, MarshalAs(UnmanagedType.Interface)] ICharParams Params);
		/// <summary>
		/// SetCharParams applies Params to Count characters from Pos; Mask is passed as a plain
		/// int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		void SetCharParams([In] int Pos, [In] int Count, [In, MarshalAs(UnmanagedType.Interface)] ICharParams Params, int Mask);
		[DispId(8)]
		ICharParams DefaultCharParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// NextGroup takes a position and a mask and returns an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		int NextGroup([In] int Pos, [In] int Mask);
		[DispId(10)]
		int RecognizedWordsCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
		/// <summary>
		/// GetRecognizedWord is addressed by a word index and a variant index and fills a
		/// caller-supplied IRecognizedWordInfo instead of returning one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		void GetRecognizedWord([In] int WordIndex, [In] int VariantIndex, [In, MarshalAs(UnmanagedType.Interface)] IRecognizedWordInfo Result);
		/// <summary>
		/// GetCharParamsEx fills two caller-supplied objects in one call: the usual ICharParams and
		/// an IRecognizedCharacterInfo.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		void GetCharParamsEx([In] int Pos, [In, MarshalAs(UnmanagedType.Interface)] ICharParams Params, [In, MarshalAs(UnmanagedType.Interface)] IRecognizedCharacterInfo ParamsEx);
	}
	#endregion

	#region ITextBlock
	/// <summary>
	/// A text block exposes its text and its text type, both read-only.
	/// </summary>
	[
	  ComImport,
	  Guid("C0002025-0000-48FF-9197-57B7554849BA"),
	  TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual|TypeLibTypeFlags.FNonExtensible)
	]
	public interface ITextBlock
	{
		// Methods:
		[DispId(1)]
		IText Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		TextTypeEnum TextType { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
	}
	#endregion

	#region ITextExportParams
	/// <summary>
	/// Export settings are three read-write enums for code page type, code page and encoding type.
	/// </summary>
	[
	  ComImport,
	  Guid("C000202C-0000-48FF-9197-57B7554849BA"),
	  TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual|TypeLibTypeFlags.FNonExtensible)
	]
	public interface ITextExportParams
	{
		// Methods:
		[DispId(1)]
		CodePageTypeEnum CodePageType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
		[DispId(2)]
		CodePageEnum CodePage { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
		[DispId(3)]
		TextEncodingTypeEnum EncodingType { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
	}
	#endregion

	#region ITextRecognitionParams
	/// <summary>
	/// Recognition settings are read-write properties, apart from MarkingRegion, plus two methods
	/// that create embedded languages.
	/// </summary>
	[
	  ComImport,
	  Guid("C000203D-0000-48FF-9197-57B7554849BA"),
	  TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual|TypeLibTypeFlags.FNonExtensible)
	]
	public interface ITextRecognitionParams
	{
		// Methods:
		[DispId(1)]
		ILanguage Language { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		/// <summary>
		/// TextType is an int here, whereas ITextBlock.TextType is a TextTypeEnum.
		/// </summary>
		[DispId(2)]
		int TextType { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
		[DispId(3)]
		CaseRecognitionModeEnum CaseRecognitionMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
		[DispId(4)]
		FieldMarkingTypeEnum FieldMarkingType { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
		[DispId(5)]
		int CellsCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
		[DispId(6)]
		LanguageIdEnum WritingStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
		[DispId(7)]
		bool OneWordPerLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }
		[DispId(8)]
		bool OneLinePerBlock { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
		[DispId(9)]
		ErrorHighlightLevelEnum ErrorHighlightLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] set; }
		[DispId(10)]
		IImageProcessingParams ImageProcessingParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		[DispId(11)]
		bool AdjustPosition { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In] set; }
		/// <summary>
		/// MarkingRegion has a getter only, unlike the other properties of this interface.
		/// </summary>
		[DispId(12)]
		IRegion MarkingRegion { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// UserPatternsFile crosses the boundary as a BSTR in both directions.
		/// </summary>
		[DispId(13)]
		string UserPatternsFile { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// CreateEmbeddedLanguage takes a language type and a prototype ILanguage and returns an
		/// ILanguage.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILanguage CreateEmbeddedLanguage([In] LanguageTypeEnum Type, [In, MarshalAs(UnmanagedType.Interface)] ILanguage Prototype);
		/// <summary>
		/// This variant takes a FieldValueTypeEnum instead of a language type and prototype.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILanguage CreateEmbeddedLanguageByDataType([In] FieldValueTypeEnum Type);
	}
	#endregion

	#region ITextRegion
	/// <summary>
	/// A text region pairs recognized text with the IRegion it covers; both are read-only.
	/// </summary>
	[
	  ComImport,
	  Guid("C000209A-0000-48FF-9197-57B7554849BA"),
	  TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual|TypeLibTypeFlags.FNonExtensible)
	]
	public interface ITextRegion
	{
		// Methods:
		[DispId(1)]
		IText Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Region returns the area as an IRegion interface pointer, the same interface type as
		/// ITextRecognitionParams.MarkingRegion.
		/// </summary>
		[DispId(2)]
		IRegion Region { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
	#endregion
}
