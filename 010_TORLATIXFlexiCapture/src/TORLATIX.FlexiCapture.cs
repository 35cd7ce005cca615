/*
 * Declares COM interop interfaces for a document capture engine, so managed code can call its
 * native objects through dual interfaces. Batch items form a tree: a batch item reaches its
 * children through IBatchItems and climbs back through Parent, and each item offers typed views as
 * document, page or batch. A page can be passed to IBatchTypeClassifier or IClassifier, which
 * return class names together with IClassConfidences lists. Per-character and checkmark interfaces
 * expose recognized values, suspicion flags and rectangles. Every member is InternalCall, so the
 * runtime forwards each call to the native object and no managed body exists.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace TORLATIX.FlexiCapture
{
  /// <summary>
  /// With ComImport the Guid must equal the native interface id, and the order of members sets the
  /// vtable slots used for early-bound calls. Reordering, inserting or removing members therefore
  /// shifts every later call onto the wrong native method, even when the DispIds stay correct.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("A330A0A2-B7EA-423A-A470-32D31CBF9D89")]
  [ComImport]
  public interface IBatchItem
  {
    /// <summary>
    /// Returns this item's children as an IBatchItems collection. Together with Parent, this lets
    /// code walk the batch tree in either direction.
    /// </summary>
    [DispId(1610743808)]
    IBatchItems ChildItems
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// TBatchItemType reports the item's kind, which a caller can read before choosing AsDocument,
    /// AsPage or AsBatch.
    /// </summary>
    [DispId(1610743809)]
    TBatchItemType Type
    {
      [DispId(1610743809)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// AsDocument, AsPage and AsBatch return the same native item under a typed interface, each
    /// marshaled as a COM interface pointer wrapped in a runtime callable wrapper.
    /// </summary>
    [DispId(1610743810)]
    IDocument AsDocument
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(1610743811)]
    IPage AsPage
    {
      [DispId(1610743811)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(1610743812)]
    IBatch AsBatch
    {
      [DispId(1610743812)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(1610743813)]
    IBatchItem Parent
    {
      [DispId(1610743813)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// BatchName and Batch link any item, at any depth, straight to its batch without walking
    /// Parent step by step.
    /// </summary>
    [DispId(1610743814)]
    string BatchName
    {
      [DispId(1610743814)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(1610743815)]
    IBatch Batch
    {
      [DispId(1610743815)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(1610743816)]
    int Index
    {
      [DispId(1610743816)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }

  /// <summary>
  /// Inheriting IEnumerable lets a foreach loop run over the children. Each element comes back as
  /// object and has to be cast to IBatchItem.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("6AC16E54-4585-4F6E-B256-06A430199EEF")]
  [ComImport]
  public interface IBatchItems : IEnumerable
  {
    /// <summary>
    /// DispId -4 is the standard new-enumerator id. The custom marshaler turns the native
    /// IEnumVARIANT into a managed IEnumerator, and it is named by its full strong-name string, so
    /// any change to that string stops the marshaler from loading. FRestricted hides the method
    /// from late-bound browsing, but it remains callable.
    /// </summary>
    [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    /// <summary>
    /// DispId 0 is the default member, so late-bound clients reach this indexer without naming it.
    /// The index is passed in as a plain int.
    /// </summary>
    [DispId(0)]
    IBatchItem this[[In] int _index] { [DispId(0)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743810)]
    int Count
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Takes an item and a target position in this collection. The item crosses as an interface
    /// pointer, so it has to be a native object rather than a managed implementation.
    /// </summary>
    [DispId(1610743811)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Move([In][MarshalAs(UnmanagedType.Interface)] IBatchItem _item, [In] int _position);
  }

  /// <summary>
  /// Classifies a single page and returns the winning ClassName along with the Classes confidence
  /// list.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("4B213140-2D18-4E24-B7D7-158E4782E66F")]
  [ComImport]
  public interface IBatchTypeClassifier
  {
    /// <summary>
    /// _processingCallback is an optional VARIANT. When a C# caller leaves it out, Type.Missing is
    /// passed in its place.
    /// </summary>
    [DispId(1610743808)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IBatchTypeClassifierResult ClassifyPage([In][MarshalAs(UnmanagedType.Interface)] IPage _page, [In][MarshalAs(UnmanagedType.Struct), Optional] object _processingCallback);
  }

  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("BBAF3B08-E7B3-4956-9E54-1BDA6087E64C")]
  [ComImport]
  public interface IBatchTypeClassifierResult
  {
    [DispId(1610743808)]
    string ClassName
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(1610743809)]
    IClassConfidences Classes
    {
      [DispId(1610743809)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }

  /// <summary>
  /// Holds three read-write flags. Across these properties the DispIds step by two, whereas across
  /// read-only properties they step by one.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3C1A4F9B-2ABE-4748-8D98-CCD462516123")]
  [ComImport]
  public interface IBinarizationParams
  {
    [DispId(1610743808)]
    bool SmoothTexture
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      // [param: In] marshals the bool one way only, into the native object.
      [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)]
      [param: In]
      set;
    }

    [DispId(1610743810)]
    bool IsPhoto
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)]
      [param: In]
      set;
    }

    [DispId(1610743812)]
    bool IsPdfWithText
    {
      [DispId(1610743812)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743812)]
      [param: In]
      set;
    }
  }

  /// <summary>
  /// Wraps one read-write bool in a COM object, so reads and writes of Value pass through that
  /// object.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("09F836CE-DEB8-4F79-B43D-29D412E1BCB8")]
  [ComImport]
  public interface IBoxedBoolean
  {
    [DispId(1610743808)]
    bool Value
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)]
      [param: In]
      set;
    }
  }

  /// <summary>
  /// Describes one recognized character: its symbol, verification flags, the page it lies on, its
  /// rectangle and its confidence. Symbol, IsSuspicious, NeedVerification and NeedGroupVerification
  /// can be set, while Rect, PageId and Confidence are read-only.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("044C2B6F-A802-4CE9-A5C2-FE20663603B3")]
  [ComImport]
  public interface ICharacterParams
  {
    [DispId(1610743808)]
    string Symbol
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(1610743808)][MethodImpl(MethodImplOptions.InternalCall)]
      [param: In][param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(1610743810)]
    bool IsSuspicious
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)]
      [param: In]
      set;
    }

    [DispId(1610743812)]
    bool NeedVerification
    {
      [DispId(1610743812)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743812)]
      [param: In]
      set;
    }

    /// <summary>
    /// Rect only has a getter. The rectangle is changed through SetRect, not by assigning this
    /// property.
    /// </summary>
    [DispId(1610743814)]
    IRect Rect
    {
      [DispId(1610743814)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(1610743815)]
    int PageId
    {
      [DispId(1610743815)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(1610743816)]
    int Confidence
    {
      [DispId(1610743816)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Sets the rectangle from a string passed as a BSTR. _pageId is an optional VARIANT, so a
    /// caller may omit it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743817)]
    void SetRect([In][MarshalAs(UnmanagedType.BStr)] string _newRectString, [MarshalAs(UnmanagedType.Struct), Optional] object _pageId);

    [DispId(1610743818)]
    bool NeedGroupVerification
    {
      [DispId(1610743818)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743818)]
      [param: In]
      set;
    }
  }

  /// <summary>
  /// An editable list of ICharacterParams. It can be enumerated and indexed, and it also supports
  /// Add and Delete, unlike the read-only collections in this namespace.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("67017113-1885-48E9-9EB6-89F326DDE450")]
  [ComImport]
  public interface ICharactersParams : IEnumerable
  {
    [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    [DispId(0)]
    ICharacterParams this[[In] int _index] { [DispId(0)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743810)]
    int Count
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// _value goes across as a VARIANT, so any object the marshaler can convert is accepted.
    /// _position is optional.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743811)]
    void Add([In][MarshalAs(UnmanagedType.Struct)] object _value, [MarshalAs(UnmanagedType.Struct), Optional] object _position);

    /// <summary>
    /// Deletes starting at _position. _count is an optional VARIANT that a caller may leave out.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743812)]
    void Delete([In] int _position, [MarshalAs(UnmanagedType.Struct), Optional] object _count);
  }

  /// <summary>
  /// A read-only group of ICheckmarkValue entries, offered through enumeration, the default indexer
  /// and Count.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("AB8B1CAA-FD8A-4A73-8F63-7530876B0442")]
  [ComImport]
  public interface ICheckmarkGroupValue : IEnumerable
  {
    [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    [DispId(0)]
    ICheckmarkValue this[[In] int _index] { [DispId(0)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743810)]
    int Count
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }

  /// <summary>
  /// A single checkmark with its Name, a settable Value and IsSuspicious flag, and a read-only
  /// Rect. Rect's DispId follows on from the two read-write pairs before it.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("A63DEE6E-7F0C-4869-AEDE-ACAC435B694E")]
  [ComImport]
  public interface ICheckmarkValue
  {
    [DispId(1610743808)]
    string Name
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(1610743809)]
    bool Value
    {
      [DispId(1610743809)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743809)]
      [param: In]
      set;
    }

    [DispId(1610743811)]
    bool IsSuspicious
    {
      [DispId(1610743811)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743811)]
      [param: In]
      set;
    }

    [DispId(1610743813)]
    IRect Rect
    {
      [DispId(1610743813)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }

  /// <summary>
  /// Pairs a class Name with an integer Confidence. This is the element type of IClassConfidences.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C766A995-946A-494C-B999-9E4C616F833A")]
  [ComImport]
  public interface IClassConfidence
  {
    [DispId(1610743808)]
    string Name
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(1610743809)]
    int Confidence
    {
      [DispId(1610743809)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }

  /// <summary>
  /// A read-only list of class confidences. Both classifier result types return this list from
  /// their Classes property.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("1F539655-6BB2-48F0-8AF4-B417EA1EC1FB")]
  [ComImport]
  public interface IClassConfidences : IEnumerable
  {
    [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    [DispId(0)]
    IClassConfidence this[[In] int _index] { [DispId(0)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743810)]
    int Count
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }

  /// <summary>
  /// Unlike IBatchTypeClassifierResult, this result adds IsConfident, which moves Classes to a
  /// later DispId. Because the two layouts differ, one result type cannot be cast to the other.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("32468F58-F2D4-4148-9DC1-2F4AD24037B3")]
  [ComImport]
  public interface IClassificationResult
  {
    [DispId(1610743808)]
    string ClassName
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(1610743809)]
    bool IsConfident
    {
      [DispId(1610743809)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(1610743810)]
    IClassConfidences Classes
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }

  /// <summary>
  /// Matches IBatchTypeClassifier in shape, but returns IClassificationResult, which includes the
  /// IsConfident flag.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("77DE76DB-E5AD-44D8-B960-C937B1362320")]
  [ComImport]
  public interface IClassifier
  {
    [DispId(1610743808)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IClassificationResult ClassifyPage([In][MarshalAs(UnmanagedType.Interface)] IPage _page, [In][MarshalAs(UnmanagedType.Struct), Optional] object _processingCallback);
  }

  /// <summary>
  /// A collection of classifiers that can be reached by position through the indexer or by alias
  /// name through Has and Get.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("0E34F744-C908-4646-BF5D-3832D2649C17")]
  [ComImport]
  public interface IClassifiers : IEnumerable
  {
    [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    [DispId(0)]
    IClassifier this[[In] int _index] { [DispId(0)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743810)]
    int Count
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Has returns a bool for an alias name, so a caller can test for the name before calling Get
    /// with the same string.
    /// </summary>
    [DispId(1610743811)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Has([In][MarshalAs(UnmanagedType.BStr)] string _aliasName);

    /// <summary>
    /// Looks a classifier up by alias, and the string crosses to native code as a BSTR.
    /// </summary>
    [DispId(1610743812)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IClassifier Get([In][MarshalAs(UnmanagedType.BStr)] string _aliasName);
  }
}
