/*
 * Declares the COM interfaces through which managed code drives a native training engine. A batch
 * takes image files and hands out pages and definitions. A definition owns fields. A page exposes
 * recognized image objects and blocks, where each block pairs a field with a region. The
 * definitions collection also supplies a classifier that maps a page to a definition. Every call
 * crosses into native code: strings travel as BSTRs, objects as COM interface pointers, and a
 * failing HRESULT surfaces as an exception, since no member uses PreserveSig.
 */
namespace FCEngine
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// The Guid is the interface IID the native object must answer to; a mismatch makes the cast
	/// from the COM object throw InvalidCastException. Without an InterfaceType attribute the
	/// interface is treated as dual, so early-bound calls use vtable slots in declaration order and
	/// reordering members here would call the wrong native method.
	/// </summary>
	[ComImport()]
	[Guid("C000207B-0000-48FF-9197-57B7554849BA")]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
	public interface ITrainingBatch {
		
		/// <summary>
		/// The path is marshaled as a BSTR that the runtime allocates for the call and frees
		/// afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void AddImageFile([In(), MarshalAs(UnmanagedType.BStr)]  string FilePath);
		
		/// <summary>
		/// The getter returns a native collection wrapped in a runtime callable wrapper, so each
		/// read may yield a new wrapper around the same object.
		/// </summary>
		[DispId(2)]
		ITrainingPages Pages {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(3)]
		ITrainingDefinitions Definitions {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The page comes back as a COM interface pointer and can then be passed to
		/// SetPageDefinition and SubmitPageForTraining below.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingPage PrepareNextPageNotSubmittedForTraining();
		
		/// <summary>
		/// Both arguments are passed as interface pointers, so they must be objects obtained from
		/// this engine rather than managed implementations.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetPageDefinition([In(), MarshalAs(UnmanagedType.Interface)]  ITrainingPage Page, [In(), MarshalAs(UnmanagedType.Interface)]  ITrainingDefinition Definition);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void SubmitPageForTraining([In(), MarshalAs(UnmanagedType.Interface)]  ITrainingPage Page);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Close();
	}
	
	/// <summary>
	/// Collection pattern shared by every collection interface below: an enumerator, an indexer and
	/// an Item method, all reading from the native collection.
	/// </summary>
	[ComImport()]
	[Guid("C000209B-0000-48FF-9197-57B7554849BA")]
	[TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
	public interface ITextRegions : IEnumerable {
        /// <summary>
        /// Declared first so it takes the first vtable slot even though its DispId is 1; foreach
        /// over the collection goes through this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();
		
		/// <summary>
		/// DispId 0 makes the indexer the default member for late-bound callers. IndexerName
		/// renames the indexer from the default Item, which would otherwise clash with the Item
		/// method declared below.
		/// </summary>
		[DispId(0)]
		[IndexerName("Element")]
		ITextRegion this[[In()]  int Index] {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(2)]
		int Count {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
		}
		
		/// <summary>
		/// Same lookup as the indexer, reached through its own DispId and vtable slot.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITextRegion Item([In()]  int Index);
	}

	/// <summary>
	/// A block links one training field to one region; both sides are read-only here and are set
	/// through ITrainingPage.SetFieldBlock.
	/// </summary>
	[ComImport(), Guid("C0002082-0000-48FF-9197-57B7554849BA"), TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
	public interface ITrainingBlock
    {

        [DispId(1)]
        ITrainingField Field
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(2)]
        IRegion Region
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

	[ComImport(), TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), Guid("C0002083-0000-48FF-9197-57B7554849BA")]
	public interface ITrainingBlocks : IEnumerable{
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();

		[DispId(0)]
		[IndexerName("Element")]
		ITrainingBlock this[[In()]  int Index] 
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(2)]
		int Count 
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingBlock Item([In()]  int Index);
		
		/// <summary>
		/// Removal takes the block object itself, not an index, so the caller must first fetch it
		/// through the indexer, Item or enumeration.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In(), MarshalAs(UnmanagedType.Interface)]  ITrainingBlock Item);
	}

	/// <summary>
	/// IsValid and FastClassify both read from the native classifier; nothing in this interface
	/// builds or trains it.
	/// </summary>
	[ComImport(), Guid("C0002090-0000-48FF-9197-57B7554849BA"), TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
	public interface ITrainingClassifier 
	{

		[DispId(1)]
		bool IsValid 
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Returns a bool and hands the matched definition back through the out parameter as an
		/// interface pointer; callers should check the return value before using the definition.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool FastClassify([In(), MarshalAs(UnmanagedType.Interface)]  ITrainingPage Page, [MarshalAs(UnmanagedType.Interface)]  out ITrainingDefinition Definition);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ExportToCFL([In(), MarshalAs(UnmanagedType.BStr)]  string FilePath);
	}
	
	/// <summary>
	/// Name, Language and PossibleTextTypes each share one DispId between getter and setter;
	/// IDispatch tells them apart by invocation kind, while early binding uses separate vtable
	/// slots in declaration order.
	/// </summary>
	[ComImport(), Guid("C0002084-0000-48FF-9197-57B7554849BA"), TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
	public interface ITrainingDefinition {
		
		[DispId(1)]
		string Name 
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In()]
			set;
		}
		
		[DispId(2)]
		string Language 
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In()]
			set;
		}
		
		/// <summary>
		/// The setter passes a collection object as an interface pointer rather than copying its
		/// values into the parameter.
		/// </summary>
		[DispId(3)]
		IIntsCollection PossibleTextTypes 
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		
		[DispId(4)]
		ITrainingFields Fields 
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ExportToAFL([In(), MarshalAs(UnmanagedType.BStr)]  string FilePath);
	}

	/// <summary>
	/// Unlike the read-only collections, this one can create and delete entries and also carries
	/// the classifier.
	/// </summary>
	[ComImport(), Guid("C0002089-0000-48FF-9197-57B7554849BA"), TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
	public interface ITrainingDefinitions : IEnumerable 
	{

		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumerator GetEnumerator();
		
		[DispId(0)]
		[IndexerName("Element")]
		ITrainingDefinition this[[In()]  int Index] 
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(2)]
		int Count {
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingDefinition Item([In()]  int Index);
		
		/// <summary>
		/// The definition is created natively from the BSTR name and returned ready for its Fields
		/// to be filled.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingDefinition AddNew([In(), MarshalAs(UnmanagedType.BStr)]  string Name);
		
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In(), MarshalAs(UnmanagedType.Interface)]  ITrainingDefinition Item);
		
		[DispId(6)]
		ITrainingClassifier Classifier 
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	
	/// <summary>
	/// ID and Type have getters only, so a field's type is fixed when ITrainingFields.AddNew
	/// creates it; only Name can change afterwards.
	/// </summary>
	[ComImport(), TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), Guid("C000207C-0000-48FF-9197-57B7554849BA")]
	public interface ITrainingField 
	{
		[DispId(1)]
		int ID {
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(2)]
		TrainingFieldTypeEnum Type 
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(3)]
		string Name 
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}

	[ComImport(), TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), Guid("C000207D-0000-48FF-9197-57B7554849BA")]
	public interface ITrainingFields : IEnumerable
	{

		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumerator GetEnumerator();

		[DispId(0)]
		[IndexerName("Element")]
		ITrainingField this[[In()]  int Index] 
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(2)]
		int Count 
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingField Item([In()]  int Index);
		
		/// <summary>
		/// The only member here that sets a field's type; the enum is passed by value.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingField AddNew([In(), MarshalAs(UnmanagedType.BStr)]  string Name, [In()]  TrainingFieldTypeEnum Type);
		
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In(), MarshalAs(UnmanagedType.Interface)]  ITrainingField Item);
	}
	
	/// <summary>
	/// Read-only pair of recognized text and its region, reported by the engine for a page.
	/// </summary>
	[ComImport(), TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), Guid("C0002080-0000-48FF-9197-57B7554849BA")]
	public interface ITrainingImageObject 
	{

		[DispId(1)]
		string RecognizedText 
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		
		[DispId(2)]
		IRegion Region 
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	
	/// <summary>
	/// Offers no AddNew or Delete, so its contents can only be read.
	/// </summary>
	[ComImport(), Guid("C0002081-0000-48FF-9197-57B7554849BA"), TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
	public interface ITrainingImageObjects : IEnumerable {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();
		
		[DispId(0)]
		[IndexerName("Element")]
		ITrainingImageObject this[[In()] int Index] {
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(2)]
		int Count {
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingImageObject Item([In()]  int Index);
	}
	
	/// <summary>
	/// A page exposes its image, image objects, blocks and source location; its Definition can only
	/// be read here.
	/// </summary>
	[ComImport(), TypeLibType((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), Guid("C000207E-0000-48FF-9197-57B7554849BA")]
	public interface ITrainingPage 
	{

		[DispId(1)]
		int ID 
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(2)]
		IImageDocument Image 
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Takes no arguments and returns nothing, so any effect shows only through the page's
		/// other members.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PrepareLayout();
		
		[DispId(4)]
		ITrainingImageObjects ImageObjects 
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// DispIds jump from 4 to 6 here and from 10 to 12 below; late binding matches by number,
		/// so renumbering to close the gaps would send calls to different native members.
		/// </summary>
		[DispId(6)]
		ITrainingBlocks Blocks 
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingBlock GetFieldBlock([In(), MarshalAs(UnmanagedType.Interface)]  ITrainingField Element);
		
		/// <summary>
		/// Assigns a region to a field on this page and returns the resulting block, which
		/// GetFieldBlock can later look up by the same field.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingBlock SetFieldBlock([In(), MarshalAs(UnmanagedType.Interface)]  ITrainingField Element, [In(), MarshalAs(UnmanagedType.Interface)]  IRegion Region);
		
		/// <summary>
		/// Recognizes the text inside one block using the supplied parameters and returns it as a
		/// BSTR.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string RecognizeBlock([In(), MarshalAs(UnmanagedType.Interface)]  ITrainingBlock Block, [In(), MarshalAs(UnmanagedType.Interface)]  IRecognitionParams Params);
		
		/// <summary>
		/// Readable and writable, unlike most page members; the setter passes the flag into native
		/// code.
		/// </summary>
		[DispId(10)]
		bool IsLayoutVerified 
		{
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In()]
			set;
		}
	
		[DispId(12)]
		string SourceImageFileName 
		{
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		
		/// <summary>
		/// Pairs with SourceImageFileName to locate the page within the file it was read from.
		/// </summary>
		[DispId(13)]
		int SourceImageFilePage 
		{
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Has no setter; the only member in these declarations that takes both a page and a
		/// definition is ITrainingBatch.SetPageDefinition.
		/// </summary>
		[DispId(14)]
		ITrainingDefinition Definition 
		{
			[DispId(14)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
