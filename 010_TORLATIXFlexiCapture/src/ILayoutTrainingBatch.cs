/*
 * Declares a COM interop view of a layout-training batch that is implemented outside .NET, and the
 * runtime forwards each getter or method call to that COM object.
 */
namespace TORLATIX.FlexiCapture {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The Guid must match the COM interface identifier, or casting a COM object to this interface
/// fails.
/// </summary>
[ComImport()]
[Guid("7737AFD8-40C4-4395-BE79-5F6E221DCFBF")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface ILayoutTrainingBatch
{
    /// <summary>
    /// Hands the batch back as IBatch, marshaled as a COM interface pointer.
    /// </summary>
    [DispId(0x60020000)]
    IBatch AsBatch
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020000)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        get;
    }

    [DispId(0x60020001)]
    int DocumentsMatchedWithCurrentLayout
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020001)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        get;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(0x60020002)]
    bool IsAutogenerateLayout();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020003)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    bool HasTrainedLayoutData();
}
}
