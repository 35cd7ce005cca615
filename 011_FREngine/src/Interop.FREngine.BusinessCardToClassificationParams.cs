/*
 * Binds managed classes to native COM objects so .NET code can read business-card results, walk
 * collections of captions, recognition variants and classification classes, edit checkmark blocks
 * and groups, and persist training and classification settings. Each class carries a GUID that
 * selects the native object, and it declares only extern methods, so the runtime forwards every
 * call to that object and wraps any interface it returns for managed use. The objects are reached
 * through one another: a card collection yields cards, a card yields fields, a field yields
 * components, and fields and components yield character parameters. The enums and flag constants
 * name integers that cross to native code unchanged, so their numbers must stay exactly as
 * written.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
	/// <summary>
	/// The GUID picks which native object this class maps to, and ClassInterfaceType.None means no
	/// extra class interface is generated, so callers work only through the two interfaces listed.
	/// Changing the GUID would bind the class to a different object or to none.
	/// </summary>
	[ComImport, Guid("111020CD-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class BusinessCardClass : IBusinessCard, BusinessCard
	{
		/// <summary>
		/// Index is optional with a default of 0, so a call without an index returns the field at
		/// position 0. SpecialName and the get_ prefix mark this as a property accessor taking an
		/// argument, not an ordinary method.
		/// </summary>
		[DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern BusinessCardField get_Field([Optional, In, DefaultParameterValue(0)] int Index);
		/// <summary>
		/// Looks up a field by its kind rather than its position. Index again defaults to 0, which
		/// selects the first field of that kind, for example the first BCFT_Phone field when a card
		/// has more than one phone number.
		/// </summary>
		[DispId(5), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern BusinessCardField get_FieldByType([In] BusinessCardFieldTypeEnum Type, [Optional, In, DefaultParameterValue(0)] int Index);
		/// <summary>
		/// The file name is marshalled as a BSTR, so the managed string is copied into a native
		/// string before the call.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ExportToVCard([In, MarshalAs(UnmanagedType.BStr)] string FileName);
	}

	/// <summary>
	/// Fields sit one level below a card and expose both their named parts and per-character
	/// details.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("111020CE-0000-1056-976E-008048D53AE3")]
	public class BusinessCardFieldClass : IBusinessCardField, BusinessCardField
	{
		/// <summary>
		/// Returns the part of the field that matches Type, such as BCFCT_City inside a
		/// BCFT_Address field.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern BusinessCardFieldComponent FindComponent([In] BusinessCardFieldComponentTypeEnum Type);
		/// <summary>
		/// Position selects one character within the field's text, and the result describes that
		/// single character.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CharParams GetCharParams([In] int Position);
	}

	[ComImport, Guid("111020D1-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class BusinessCardFieldComponentClass : IBusinessCardFieldComponent, BusinessCardFieldComponent
	{
		/// <summary>
		/// Same per-character lookup as on a field, but Position is counted within this component.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CharParams GetCharParams([In] int Position);
	}

	/// <summary>
	/// These numbers are sent to native code as plain integers through FindComponent, so
	/// renumbering a member would silently request a different component. The values run without
	/// gaps from 0 to 17.
	/// </summary>
	public enum BusinessCardFieldComponentTypeEnum
	{
		BCFCT_FirstName = 0,
		BCFCT_MiddleName = 1,
		BCFCT_LastName = 2,
		BCFCT_ExtraName = 3,
		BCFCT_Title = 4,
		BCFCT_Degree = 5,
		BCFCT_PhonePrefix = 6,
		BCFCT_PhoneCountryCode = 7,
		BCFCT_PhoneCode = 8,
		BCFCT_PhoneBody = 9,
		BCFCT_PhoneExtension = 10,
		BCFCT_ZipCode = 11,
		BCFCT_Country = 12,
		BCFCT_City = 13,
		BCFCT_StreetAddress = 14,
		BCFCT_Region = 15,
		BCFCT_JobPosition = 16,
		BCFCT_JobDepartment = 17
	}

	/// <summary>
	/// Taken by get_FieldByType. BCFT_Unknown is the last value, 10; the values run without gaps
	/// from 0.
	/// </summary>
	public enum BusinessCardFieldTypeEnum
	{
		BCFT_Phone = 0,
		BCFT_Fax = 1,
		BCFT_Mobile = 2,
		BCFT_Email = 3,
		BCFT_Web = 4,
		BCFT_Address = 5,
		BCFT_Name = 6,
		BCFT_Company = 7,
		BCFT_Job = 8,
		BCFT_Text = 9,
		BCFT_Unknown = 10
	}

	/// <summary>
	/// Both GetEnumerator and Item reach the same native card list, one for sequential walking and
	/// one for direct access by index.
	/// </summary>
	[ComImport, Guid("111020CF-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class BusinessCardsClass : IBusinessCards, BusinessCards
	{
		/// <summary>
		/// Because this public method returns IEnumerator, C# foreach can iterate the collection
		/// directly. Each element comes back typed as object and has to be cast to BusinessCard.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// Index is passed straight to the native object, so a valid range is decided there rather
		/// than in managed code.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern BusinessCard Item([In] int Index);
	}

	/// <summary>
	/// The values are distinct powers of two, so a combined value such as 6 (BWPF_JBIG2 |
	/// BWPF_JBIG2Lossless) can be formed by casting. The enum has no Flags attribute, so ToString
	/// on such a value prints the number rather than the names.
	/// </summary>
	public enum BwPictureFormatsEnum
	{
		BWPF_CCITT4 = 1,
		BWPF_JBIG2 = 2,
		BWPF_JBIG2Lossless = 4,
		BWPF_Auto = 8
	}

	/// <summary>
	/// The values run without gaps from 0, with CP_Inside as 4.
	/// </summary>
	public enum CaptionPositionEnum
	{
		CP_Top = 0,
		CP_Bottom = 1,
		CP_Left = 2,
		CP_Right = 3,
		CP_Inside = 4
	}

	/// <summary>
	/// Same collection shape as the card list: one enumerator plus indexed access by Item.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("111020B8-0000-1056-976E-008048D53AE3")]
	public class CaptionsClass : ICaptions, Captions
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IEnumerator GetEnumerator();
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Caption Item([In] int Index);
	}

	/// <summary>
	/// CRM_AutoCase is 0, which makes it the value of default(CaseRecognitionModeEnum).
	/// </summary>
	public enum CaseRecognitionModeEnum
	{
		CRM_AutoCase = 0,
		CRM_SmallCase = 1,
		CRM_CapitalCase = 2
	}

	/// <summary>
	/// The methods below change an existing native object in place and return nothing, so results
	/// are read back through the object's interfaces.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("11102016-0000-1056-976E-008048D53AE3")]
	public class CharParamsClass : ICharParams, CharParams
	{
		/// <summary>
		/// Takes another CharParams by interface and copies its state into this object, leaving
		/// From unchanged on the managed side.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] CharParams From);
		/// <summary>
		/// The font is given by its name together with a type drawn from FontTypeEnum. Both values
		/// travel to native code in one call.
		/// </summary>
		[DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetFont([In, MarshalAs(UnmanagedType.BStr)] string FontName, [In] FontTypeEnum FontType);
		/// <summary>
		/// The four integers are passed in this order, left, top, right, bottom, so swapping
		/// arguments at a call site changes the rectangle.
		/// </summary>
		[DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetRect([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
	}

	/// <summary>
	/// Every constant here is a single power of two, so they work as bit flags: combine them with
	/// OR and test them with AND. For example, CFL_Subscript | CFL_Suspicious is 1 + 256 = 257, and
	/// 257 &amp; CFL_Suspicious is nonzero.
	/// </summary>
	public static class CharacterFlags
	{
		public const int CFL_Subscript = 1;
		public const int CFL_Superscript = 2;
		public const int CFL_LanguageName = 131072;
		public const int CFL_Picture = 262144;
		public const int CFL_Suspicious = 256;
		public const int CFL_Proofed = 2048;
		public const int CFL_LanguageID = 65536;
	}

	[ComImport, Guid("1110205D-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class CharacterRecognitionVariantsClass : ICharacterRecognitionVariants, CharacterRecognitionVariants
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IEnumerator GetEnumerator();
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CharacterRecognitionVariant Item([In] int Index);
	}

	/// <summary>
	/// The block exposes one GetAs method for each block type. The native object decides which of
	/// them yield a usable result for this block.
	/// </summary>
	[ComImport, Guid("11102049-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class CheckmarkBlockClass : ICheckmarkBlock, CheckmarkBlock
	{
		/// <summary>
		/// Shifts the block by a relative offset in both directions. DeltaX = 0 and DeltaY = 0
		/// leave the block where it is.
		/// </summary>
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Move([In] int DeltaX, [In] int DeltaY);
		[DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern TextBlock GetAsTextBlock();
		[DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern BarcodeBlock GetAsBarcodeBlock();
		[DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RasterPictureBlock GetAsRasterPictureBlock();
		[DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern TableBlock GetAsTableBlock();
		[DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CheckmarkBlock GetAsCheckmarkBlock();
		[DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CheckmarkGroup GetAsCheckmarkGroup();
		[DispId(26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SeparatorBlock GetAsSeparatorBlock();
		[DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SeparatorGroup GetAsSeparatorGroup();
		[DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern VectorPictureBlock GetAsVectorPictureBlock();
		[DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AutoAnalysisBlock GetAsAutoAnalysisBlock();
		/// <summary>
		/// The dispatch IDs here line up with those on CheckmarkGroupClass for Move (10) and the
		/// GetAs methods (20 to 29). Any change to a DispId must match the native type, or
		/// late-bound calls will reach the wrong member.
		/// </summary>
		[DispId(57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] CheckmarkBlock From);
	}

	/// <summary>
	/// These are the three states a checkmark reports, numbered from 0.
	/// </summary>
	public enum CheckmarkCheckStateEnum
	{
		CMCS_NotChecked = 0,
		CMCS_Checked = 1,
		CMCS_Corrected = 2
	}

	/// <summary>
	/// A group is itself a block, sharing Move and the GetAs methods, and it also holds a list of
	/// CheckmarkBlock elements.
	/// </summary>
	[ComImport, Guid("1110204A-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class CheckmarkGroupClass : ICheckmarkGroup, CheckmarkGroup
	{
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Move([In] int DeltaX, [In] int DeltaY);
		[DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern TextBlock GetAsTextBlock();
		[DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern BarcodeBlock GetAsBarcodeBlock();
		[DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RasterPictureBlock GetAsRasterPictureBlock();
		[DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern TableBlock GetAsTableBlock();
		[DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CheckmarkBlock GetAsCheckmarkBlock();
		[DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CheckmarkGroup GetAsCheckmarkGroup();
		[DispId(26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SeparatorBlock GetAsSeparatorBlock();
		[DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SeparatorGroup GetAsSeparatorGroup();
		[DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern VectorPictureBlock GetAsVectorPictureBlock();
		[DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AutoAnalysisBlock GetAsAutoAnalysisBlock();
		/// <summary>
		/// DispId 0 is the COM default member, so late-bound callers that index the group directly
		/// end up here. Item (51) returns elements by index under a separate dispatch ID.
		/// </summary>
		[DispId(0), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CheckmarkBlock get_Element([In] int Index);
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IEnumerator GetEnumerator();
		[DispId(51), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CheckmarkBlock Item([In] int Index);
		/// <summary>
		/// DeleteAt removes a single element by index, while DeleteAll empties the group. After
		/// DeleteAt, the indexes of later elements depend on how the native object reorders its
		/// list.
		/// </summary>
		[DispId(52), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void DeleteAt([In] int Index);
		[DispId(53), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void DeleteAll();
		/// <summary>
		/// Position gives where the new block goes in the group. BlockRegion may be left out, in
		/// which case no region is passed to the native call.
		/// </summary>
		[DispId(54), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CheckmarkBlock AddNew([In] int Position, [Optional, In, MarshalAs(UnmanagedType.Interface)] Region BlockRegion);
	}

	/// <summary>
	/// Training data can be saved and loaded either through a file path or through memory, and
	/// CopyFrom copies it from another instance.
	/// </summary>
	[ComImport, Guid("111020F0-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
	public class CheckmarkTrainingDataClass : ICheckmarkTrainingData, CheckmarkTrainingData
	{
		/// <summary>
		/// The path is marshalled as a BSTR. Whether an existing file is replaced is decided by the
		/// native object.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
		/// <summary>
		/// The saved data comes back as an IHandle interface, not as a raw number.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IHandle SaveToMemory();
		/// <summary>
		/// The memory to load from is passed as a plain 64-bit integer rather than an interface. A
		/// caller holding the result of SaveToMemory therefore has to supply a numeric value, not
		/// the IHandle object itself.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void LoadFromMemory([In] long HGlobal);
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] CheckmarkTrainingData From);
	}

	/// <summary>
	/// CMT_Circle is 3, placed after CMT_Custom; order and numbering both matter, because the
	/// integers go to native code as they are.
	/// </summary>
	public enum CheckmarkTypeEnum
	{
		CMT_Square = 0,
		CMT_Empty = 1,
		CMT_Custom = 2,
		CMT_Circle = 3
	}

	/// <summary>
	/// An enumerator plus access by index over the classification classes, following the same shape
	/// as the other collections here.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("11102100-0000-1056-976E-008048D53AE3")]
	public class ClassificationClassesClass : IClassificationClasses, ClassificationClasses
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IEnumerator GetEnumerator();
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ClassificationClass Item([In] int Index);
	}

	/// <summary>
	/// CLM_Fast is 0, which makes it default(ClassificationModeEnum).
	/// </summary>
	public enum ClassificationModeEnum
	{
		CLM_Fast = 0,
		CLM_Quality = 1,
		CLM_Experimental = 2
	}

	/// <summary>
	/// The settings can be stored and restored through a file or through memory, and CopyFrom
	/// copies them from another object.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("11102101-0000-1056-976E-008048D53AE3")]
	public class ClassificationParamsClass : IClassificationParams, ClassificationParams
	{
		/// <summary>
		/// Copies every setting held by From into this object through the native call.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] ClassificationParams From);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IHandle SaveToMemory();
		/// <summary>
		/// Like the training-data loader, this takes a 64-bit integer, while SaveToMemory returns
		/// an IHandle, so the two calls do not pass values directly to each other.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void LoadFromMemory([In] long HGlobal);
	}

}
