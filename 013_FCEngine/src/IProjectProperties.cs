/*
 * Declares the dual COM interface that groups a project's settings and is reached through
 * IProject.Properties. It holds a document-definitions path string and three sub-objects, for
 * image loading, export parameters and hot-folder profiles. All four members are getters only, so
 * none of them can be replaced through this interface.
 */
namespace FCEngine {
    
    /// <summary>
    /// The attributes match the other dual interfaces here, so member order and DispIds 1 to 4
    /// together fix binding.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C0002008-0000-48FF-9197-57B7554849BA")]
    public interface IProjectProperties {
        
        /// <summary>
        /// Path to document definitions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string DocumentDefinitionsPath {
            // The path comes back as a BSTR converted to a managed string and cannot be set here.
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Image loading parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        IImageLoadingParams ImageLoadingParams {
            // Returns the IImageLoadingParams object as a wrapped interface pointer, at the cost
            // of one COM call per access.
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Export parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        IExportParams ExportParams {
            // Returns the project-level IExportParams. IProject.Export separately accepts its own
            // optional IExportParams argument.
            [System.Runtime.InteropServices.DispId(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Hotfolder profiles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        IHotFolderProfiles HotFolderProfiles {
            // Returns the IHotFolderProfiles collection object, and like the other members it has
            // no setter.
            [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
