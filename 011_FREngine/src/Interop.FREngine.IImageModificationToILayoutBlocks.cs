/*
 * Declares managed bindings for COM interfaces, so that .NET code can call native objects through
 * runtime-callable wrappers. No member has a managed body. Each is marked InternalCall, and the
 * runtime sends a call through the interface's vtable slot, chosen by declaration order, or, for
 * dual interfaces, also by DispId through IDispatch. Casting a COM object to one of these types
 * makes the runtime call QueryInterface with the GUID on the attribute, so the GUID, member order
 * and marshaling attributes must all match the native definition. Collection interfaces expose an
 * Item method and enumeration for foreach. Four interfaces share the CopyFrom, SaveToFile,
 * LoadFromFile, SaveToMemory and LoadFromMemory set.
 */
namespace FREngine
{
   /// <summary>
   /// No InterfaceType attribute is given, so the runtime treats this interface as dual.
   /// Early-bound calls use vtable slots in the order members are declared below, and late-bound
   /// callers use the DispIds. The DispIds do not follow declaration order: 14 through 19 sit
   /// before 9. Each path uses its own key, so this works, but moving a member shifts the vtable
   /// slot of every member after it.
   /// </summary>
   [
    System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.GuidAttribute("11101025-0000-1056-976E-008048D53AE3"),
    System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)
   ]
   public interface IImageModification
   {
      
      /// <summary>
      /// The signature is not marked PreserveSig, so the runtime turns a failure HRESULT from the
      /// native method into a managed exception at the call site. The same holds for every member
      /// below.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(3)
      ]
      void ClearClipRegions();

      
      /// <summary>
      /// MarshalAs(Interface) passes Region as an interface pointer. A null reference goes across
      /// as a null pointer, and the native object decides how to treat it.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(4)
      ]
      void AddClipRegion(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         Region Region);

      
      /// <summary>
      /// Clear and Add methods come in adjacent pairs for each region kind. Their relative position
      /// fixes their vtable slots, so a new pair belongs at the end, not between existing members.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(5)
      ]
      void ClearInvertRegions();

      
      /// <summary>
      /// Same shape as AddClipRegion, with a different DispId (6 instead of 4). Late-bound callers
      /// reach it only by that number.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(6)
      ]
      void AddInvertRegion(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         Region Region);

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(7)
      ]
      void ClearPaintRegions();

      
      /// <summary>
      /// Color is a plain 32-bit int passed by value with no conversion. Whatever encoding the
      /// caller uses reaches the native side bit for bit.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(8)
      ]
      void AddPaintRegion(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         Region Region, 
         [System.Runtime.InteropServices.In] 
         int Color);

      
      /// <summary>
      /// The black-pixel pair takes DispIds 14 and 15, above the persistence members declared later
      /// at 9 through 13.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(14)
      ]
      void ClearReplaceBlackPixelsRegions();

      
      /// <summary>
      /// StrokesExpansion has a compile-time default of 0. A C# call
      /// AddReplaceBlackPixelsRegion(region, color) is compiled as if it passed 0. Changing the
      /// default here only affects callers compiled afterward.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(15)
      ]
      void AddReplaceBlackPixelsRegion(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         Region Region, 
         [System.Runtime.InteropServices.In] 
         int Color, 
         [System.Runtime.InteropServices.In] 
         int StrokesExpansion = 0);

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(16)
      ]
      void ClearReplaceWhitePixelsRegions();

      
      /// <summary>
      /// Same parameter list and default as AddReplaceBlackPixelsRegion. A call that picks the
      /// wrong one of the two still compiles, because the signatures are identical.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(17)
      ]
      void AddReplaceWhitePixelsRegion(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         Region Region, 
         [System.Runtime.InteropServices.In] 
         int Color, 
         [System.Runtime.InteropServices.In] 
         int StrokesExpansion = 0);

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(18)
      ]
      void ClearRemoveGarbageRegions();

      
      /// <summary>
      /// GarbageSize defaults to -1, so AddRemoveGarbageRegion(region, attrs) sends region, attrs
      /// and -1. Attributes is a plain int, so any enum value must be cast to int before it is
      /// passed.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(19)
      ]
      void AddRemoveGarbageRegion(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         Region Region, 
         [System.Runtime.InteropServices.In] 
         int Attributes, 
         [System.Runtime.InteropServices.In] 
         int GarbageSize = -1);

      
      /// <summary>
      /// The parameter is typed ImageModification, not IImageModification, so callers must supply a
      /// value of that type. It is marshaled as an interface pointer.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(9)
      ]
      void CopyFrom(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         ImageModification From);

      
      /// <summary>
      /// The marshaler converts Path to a BSTR for the duration of the call and frees it afterward.
      /// A null string goes across as a null BSTR.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(10)
      ]
      void SaveToFile(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string Path);

      
      /// <summary>
      /// Same marshaling as SaveToFile. Only the DispId and vtable slot differ, so the two cannot
      /// be told apart by signature.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(11)
      ]
      void LoadFromFile(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string Path);

      
      /// <summary>
      /// The result arrives as a runtime-callable wrapper for IHandle. The native object it refers
      /// to stays referenced until that wrapper is released or collected.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(12)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      IHandle SaveToMemory();

      
      /// <summary>
      /// HGlobal is a plain 64-bit integer, not an IHandle, so nothing here converts the object
      /// returned by SaveToMemory into this argument. Any such conversion is up to the caller.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispIdAttribute(13)
      ]
      void LoadFromMemory(
         [System.Runtime.InteropServices.In] 
         long HGlobal);
   }

   /// <summary>
   /// Declared IUnknown-only, so there is no IDispatch path and GetPassword has no DispId. A
   /// managed class can implement this interface and hand the object to native code, which then
   /// calls it through a COM-callable wrapper laid out in declaration order.
   /// </summary>
   [
    System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.GuidAttribute("11101053-0000-1056-976E-008048D53AE3"),
    System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown),
    System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)
   ]
   public interface IImagePasswordCallback
   {
      
      /// <summary>
      /// Both bool parameters marshal as VARIANT_BOOL, the default for COM interfaces.
      /// IsResultValid is passed by reference In and Out: the implementation sees the caller's
      /// value, and whatever it assigns is copied back after the call. The return value travels as
      /// a BSTR.
      /// </summary>
      [
       System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string GetPassword(
         [System.Runtime.InteropServices.In] 
         bool OwnerNeeded, 
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.Out] 
         ref bool IsResultValid);
   }

   /// <summary>
   /// Dual like IImageModification, with the same five copy and persistence members at DispIds 8
   /// through 12. It uses DispId, the short name of DispIdAttribute, so both spellings mean the
   /// same attribute.
   /// </summary>
   [
    System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.GuidAttribute("11101020-0000-1056-976E-008048D53AE3"),
    System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)
   ]
   public interface IImageProcessingParams
   {
      
      /// <summary>
      /// Takes ImageProcessingParams rather than this interface type, marshaled as an interface
      /// pointer.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(8)
      ]
      void CopyFrom(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         ImageProcessingParams From);

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(9)
      ]
      void SaveToFile(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string Path);

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(10)
      ]
      void LoadFromFile(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string Path);

      
      /// <summary>
      /// Returns an IHandle wrapper. The shape is identical to IImageModification.SaveToMemory, but
      /// the DispId differs (11 instead of 12).
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(11)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      IHandle SaveToMemory();

      
      /// <summary>
      /// Same 64-bit integer parameter as the other LoadFromMemory declarations, with no marshaling
      /// attribute because a long needs none.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(12)
      ]
      void LoadFromMemory(
         [System.Runtime.InteropServices.In] 
         long HGlobal);
   }

   /// <summary>
   /// IUnknown-based with no DispIds, so only vtable order matters. GetNextImageFile fills the
   /// first slot after the three IUnknown methods, and IsEmpty the second.
   /// </summary>
   [
    System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.GuidAttribute("111010E2-0000-1056-976E-008048D53AE3"),
    System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible),
    System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)
   ]
   public interface IImageSource
   {
      
      /// <summary>
      /// Returns an IFileAdapter wrapper. A null pointer from native code comes back as a null
      /// reference, so callers should test the result before use.
      /// </summary>
      [
       System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      IFileAdapter GetNextImageFile();

      
      /// <summary>
      /// Without PreserveSig, the managed bool return maps to a trailing VARIANT_BOOL out parameter
      /// on the native method, which itself returns an HRESULT.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool IsEmpty();
   }

   /// <summary>
   /// Repeats GetNextImageFile and IsEmpty in the same order as IImageSource and adds
   /// GetNextImageDocument third. It does not inherit IImageSource in C#, so a managed class
   /// offering both must list both interfaces, and a cast from one to the other on a COM object
   /// goes through QueryInterface.
   /// </summary>
   [
    System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.GuidAttribute("11101136-0000-1056-976E-008048D53AE3"),
    System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown),
    System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)
   ]
   public interface IImageSourceEx
   {
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      IFileAdapter GetNextImageFile();

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool IsEmpty();

      
      /// <summary>
      /// Third vtable slot after IUnknown. Any member added later must follow it to keep this slot
      /// where native callers expect it.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      ImageDocument GetNextImageDocument();
   }

   /// <summary>
   /// Dual by default, like the other interfaces without an InterfaceType attribute. Its three
   /// declared members take DispIds 4 to 6.
   /// </summary>
   [System.Runtime.InteropServices.ComImport]
   [System.Runtime.InteropServices.Guid("111010AA-0000-1056-976E-008048D53AE3")]
   [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
   public interface IIncut
   {
      
      /// <summary>
      /// C# allows no properties with arguments other than indexers, so this getter is a method
      /// named get_HorizontalOffset. It takes a FrameHorizontalReferenceEnum, marshaled as its
      /// underlying integer, and returns an int.
      /// </summary>
      [System.Runtime.InteropServices.DispId(4)]
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      
      int get_HorizontalOffset(
         [System.Runtime.InteropServices.In] 
         FrameHorizontalReferenceEnum Type);


      /// <summary>
      /// Takes one int by value and returns nothing.
      /// </summary>
      [System.Runtime.InteropServices.DispId(5)]
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      
      void SetVerticalOffsetFromParagraph(
         [System.Runtime.InteropServices.In] 
         int Value);


      /// <summary>
      /// Has the same signature as SetVerticalOffsetFromParagraph, so swapping the two at a call
      /// site compiles without warning. Only the DispId (6 instead of 5) and the vtable slot tell
      /// them apart.
      /// </summary>
      [System.Runtime.InteropServices.DispId(6)]
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      
      void SetVerticalOffsetFromSectionTop(
         [System.Runtime.InteropServices.In] 
         int Value);

   }

   /// <summary>
   /// Extends IEnumerable, so a group works with foreach and with LINQ's Cast. The indexer and Item
   /// return Incut.
   /// </summary>
   [
      System.Runtime.InteropServices.ComImport,
      System.Runtime.InteropServices.Guid("11101101-0000-1056-976E-008048D53AE3"),
      
      System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual 
                                               | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible 
                                               | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)
   ]
   public interface IIncutGroup : System.Collections.IEnumerable
   {
      /// <summary>
      /// Redeclared with new, so it belongs to this interface's own member list in first position.
      /// A foreach over an IIncutGroup binds to it. The result is a non-generic IEnumerator, so
      /// foreach (Incut x in group) casts each element from object.
      /// </summary>
      [
         System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
         System.Runtime.InteropServices.DispId(1)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      new System.Collections.IEnumerator GetEnumerator();

      /// <summary>
      /// IndexerName("Element") emits the indexer as a property named Element instead of the
      /// default Item, which would clash with the Item method below. DispId(0) makes it the default
      /// member for late-bound callers. For example, group[2] compiles to get_Element(2).
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(0), 
         System.Runtime.CompilerServices.IndexerName("Element")
      ]
      Incut this[[System.Runtime.InteropServices.In] int Index]
      {
         [
            System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
            System.Runtime.InteropServices.DispId(0)
         ]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// Read-only: only a getter is declared, so assigning Application is a compile error. Each
      /// read is a separate COM call returning an Engine wrapper.
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(2)
      ]
      Engine Application
      {
         [
            System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
            System.Runtime.InteropServices.DispId(2)
         ]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// Count is fetched from the native object on every read. A loop written as for (i ...; i
      /// &lt; group.Count; ...) makes one cross-boundary call per iteration, so caching it in a
      /// local saves those calls while the group is not changing.
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(3)
      ]
      int Count
      {
         [
            System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
            System.Runtime.InteropServices.DispId(3)
         ]
         get;
      }

      /// <summary>
      /// Takes the same int argument as the indexer but is a separate member: DispId 4 instead of
      /// the default member 0.
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(4)
      ]
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      Incut Item(
         [System.Runtime.InteropServices.In] 
         int Index);
   }

   /// <summary>
   /// Same layout as IIncutGroup, but its elements are typed as the IIncutGroup interface rather
   /// than a class type. The indexer and Item therefore return IIncutGroup directly.
   /// </summary>
   [
      System.Runtime.InteropServices.ComImport,
      System.Runtime.InteropServices.Guid("11101102-0000-1056-976E-008048D53AE3"),
      
      System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual 
                                               | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible 
                                               | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)
   ]
   public interface IIncutGroups : System.Collections.IEnumerable
   {
      /// <summary>
      /// Hides IEnumerable.GetEnumerator the same way as in IIncutGroup. A foreach over an
      /// IIncutGroups binds here, and each element is cast from object.
      /// </summary>
      [
         System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
         System.Runtime.InteropServices.DispId(1)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      new System.Collections.IEnumerator GetEnumerator();

      /// <summary>
      /// Renamed to Element for the same reason as in IIncutGroup: it avoids a clash with the Item
      /// method below.
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(0), 
         System.Runtime.CompilerServices.IndexerName("Element")
      ]
      IIncutGroup this[[System.Runtime.InteropServices.In] int Index]
      {
         [
            System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
            System.Runtime.InteropServices.DispId(0)
         ]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }

      [
         System.Runtime.InteropServices.DispId(2)
      ]
      Engine Application
      {
         [
            System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
            System.Runtime.InteropServices.DispId(2)
         ]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// Read-only count, fetched from the native object on each access.
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(3)
      ]
      int Count
      {
         [
            System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
            System.Runtime.InteropServices.DispId(3)
         ]
         get;
      }

      [
         System.Runtime.InteropServices.DispId(4)
      ]
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      IIncutGroup Item(
         [System.Runtime.InteropServices.In] 
         int Index);
   }

   /// <summary>
   /// Holds plain ints. Item returns an int by value rather than a wrapper, so changing the
   /// returned number does not change the collection.
   /// </summary>
   [
    System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.GuidAttribute("11101037-0000-1056-976E-008048D53AE3"),
    System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)
   ]
   public interface IIntsCollection : System.Collections.IEnumerable
   {
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(1)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      new System.Collections.IEnumerator GetEnumerator();

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(4)
      ]
      int Item(
         [System.Runtime.InteropServices.In] 
         int Index);

      
      /// <summary>
      /// Value comes first and Index second. InsertAt(7, 2) sends Value 7 and Index 2. Both are
      /// int, so swapped arguments compile silently.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(5)
      ]
      void InsertAt(
         [System.Runtime.InteropServices.In] 
         int Value, 
         [System.Runtime.InteropServices.In] 
         int Index);

      
      /// <summary>
      /// Takes one int by value. Where it lands relative to existing entries is decided by the
      /// native object.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(6)
      ]
      void Add(
         [System.Runtime.InteropServices.In] 
         int Value);

      
      /// <summary>
      /// Index is a plain int with no range check on the managed side. An out-of-range value is
      /// judged by the native object, and any failure HRESULT surfaces as an exception.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(7)
      ]
      void DeleteAt(
         [System.Runtime.InteropServices.In] 
         int Index);

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(8)
      ]
      void DeleteAll();

      
      /// <summary>
      /// Takes IntsCollection rather than this interface type, marshaled as an interface pointer.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(9)
      ]
      void CopyFrom(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         IntsCollection From);
   }

   /// <summary>
   /// Dual, with the same five copy and persistence members as the other settings-shaped
   /// interfaces, here at DispIds 3 through 7.
   /// </summary>
   [
    System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.GuidAttribute("11101027-0000-1056-976E-008048D53AE3"),
    System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)
   ]
   public interface IJpegExtendedParams
   {
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(3)
      ]
      void CopyFrom(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         JpegExtendedParams From);

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(4)
      ]
      void SaveToFile(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string Path);

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(5)
      ]
      void LoadFromFile(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string Path);

      
      /// <summary>
      /// Returns an IHandle wrapper with the same marshaling as the other SaveToMemory
      /// declarations.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(6)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      IHandle SaveToMemory();

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(7)
      ]
      void LoadFromMemory(
         [System.Runtime.InteropServices.In] 
         long HGlobal);
   }

   /// <summary>
   /// Dual, with members at DispIds 2, 4, 5, 6, 8 and 9. There are no using directives, so the
   /// unqualified Dictionary below resolves to a type in this namespace, not to a generic
   /// collection.
   /// </summary>
   [
      System.Runtime.InteropServices.ComImport,
      System.Runtime.InteropServices.Guid("1110103C-0000-1056-976E-008048D53AE3"),
      
      System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual 
                                               | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible 
                                               | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)
   ]
   public interface ILanguageDatabase
   {
      /// <summary>
      /// FolderPath is marshaled as a BSTR and freed after the call. A null string goes across as a
      /// null BSTR.
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(2)
      ]
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void LoadFrom(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string FolderPath);

      /// <summary>
      /// Takes no arguments and returns a TextLanguage wrapper.
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(4)
      ]
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      TextLanguage CreateTextLanguage();

      /// <summary>
      /// LanguageName is passed as a BSTR. The result is the same wrapper type that
      /// CreateTextLanguage returns.
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(5)
      ]
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      TextLanguage CreateCompoundTextLanguage(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string LanguageName);

      /// <summary>
      /// LanguageIdEnum is marshaled as its underlying integer value, so an undefined enum value
      /// still reaches native code unchanged.
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(6)
      ]
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      Dictionary OpenDictionaryExtension(
         [System.Runtime.InteropServices.In] 
         LanguageIdEnum LanguageId);


      /// <summary>
      /// FileName then LanguageId. The parameter list is the same as OpenExistingDictionary, so
      /// only the method name (DispId 8 instead of 9) separates creating from opening.
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(8)
      ]
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      Dictionary CreateNewDictionary(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string FileName, 
         [System.Runtime.InteropServices.In] 
         LanguageIdEnum LanguageId);

      /// <summary>
      /// Same parameters and return type as CreateNewDictionary, at DispId 9.
      /// </summary>
      [
         System.Runtime.InteropServices.DispId(9)
      ]
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      Dictionary OpenExistingDictionary(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string FileName, 
         [System.Runtime.InteropServices.In] 
         LanguageIdEnum LanguageId);

   }

   /// <summary>
   /// Dual, with the four-member persistence set plus CopyFrom, Clean and a hidden GetImageRects.
   /// </summary>
   [
    System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.GuidAttribute("11101001-0000-1056-976E-008048D53AE3"),
    System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)
   ]
   public interface ILayout
   {
      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(8)
      ]
      void CopyFrom(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         Layout From);

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(9)
      ]
      void SaveToFile(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string Path);

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(10)
      ]
      void LoadFromFile(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
         string Path);

      
      /// <summary>
      /// The DispId bracket closes on the same line as the attribute. This is only layout, and the
      /// attribute still applies to SaveToMemory.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(11)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      IHandle SaveToMemory();

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(12)
      ]
      void LoadFromMemory(
         [System.Runtime.InteropServices.In] 
         long HGlobal);

      
      /// <summary>
      /// Takes no arguments and returns nothing. Any failure reaches the caller as an exception.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(14)
      ]
      void Clean();

      
      /// <summary>
      /// TypeLibFunc FHidden hides the method from type-library browsers but does not block calls.
      /// ExtractionParams is Optional with no default value, so a C# call GetImageRects() passes
      /// null for it.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(17),
       System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      FRRectangles GetImageRects(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.Optional, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         ObjectsExtractionParams ExtractionParams);
   }

   /// <summary>
   /// Collection of IBlock items with enumeration, lookup, deletion, creation and IndexOf.
   /// </summary>
   [
    System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.GuidAttribute("11101002-0000-1056-976E-008048D53AE3"),
    System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)
   ]
   public interface ILayoutBlocks : System.Collections.IEnumerable
   {
      
      /// <summary>
      /// Hides IEnumerable.GetEnumerator so that foreach over an ILayoutBlocks binds here. Elements
      /// come out as object and are cast by the loop.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(1)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      new System.Collections.IEnumerator GetEnumerator();

      
      /// <summary>
      /// Returns IBlock, the same type that AddNew returns and IndexOf accepts.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.InteropServices.DispId(4)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      IBlock Item(
         [System.Runtime.InteropServices.In] 
         int Index);

      
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(5)
      ]
      void DeleteAt(
         [System.Runtime.InteropServices.In] 
         int Index);

      
      /// <summary>
      /// Takes no arguments. Any wrappers obtained earlier from Item stay referenced on the managed
      /// side until they are released.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(6)
      ]
      void DeleteAll();

      
      /// <summary>
      /// BlockRegion is Optional with no default and Position defaults to -1. A C# call
      /// AddNew(type) therefore sends type, a null region and -1. To give a Position, pass
      /// BlockRegion too, or use a named argument such as Position: 3.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(7)
      ]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      IBlock AddNew(
         [System.Runtime.InteropServices.In] 
         BlockTypeEnum BlockType, 
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.Optional, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         Region BlockRegion, 
         [System.Runtime.InteropServices.In] 
         int Position = -1);

      
      /// <summary>
      /// Takes IBlock marshaled as an interface pointer and returns the int the native object
      /// reports.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [
       System.Runtime.InteropServices.DispId(8)
      ]
      int IndexOf(
         [System.Runtime.InteropServices.In, 
         System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
         IBlock Block);
   }
}
