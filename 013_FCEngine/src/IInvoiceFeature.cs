/*
 * Describes one invoice feature exposed by the COM engine. Its identifier, name and description
 * are read-only BSTR strings, IsEnabled can be read and set, and a read-only string collection
 * holds the feature's fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    /// <summary>
    /// The attributes appear here in a different order than on the other interfaces, which has no
    /// effect on the COM binding.
    /// </summary>
    [TypeLibType(4288), ComImport, Guid("C00020B8-0000-48FF-9197-57B7554849BA")]
    public interface IInvoiceFeature
    {
        [DispId(1)]
        string FeatureId
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// IsEnabled is the only writable member. Its setter value is marked In and marshaled as
        /// the default COM VARIANT_BOOL.
        /// </summary>
        [DispId(2)]
        bool IsEnabled
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(2)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(3)]
        string Name
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(4)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(5)]
        FCEngine.IStringsCollection FeatureFields
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
