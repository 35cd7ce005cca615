/*
 * Declares the COM project object. It exposes read-only strings for ID, Title, Path, Comment and
 * Password, and accessors for the sub-objects Batches, LanguageDatabase, DocumentDefinitions,
 * Properties and BatchTypes. Problems are reported through two string collections, Errors and
 * Warnings. ImportImages, ApplyDocumentDefinitions, Recognize and Export take an optional
 * IIntsCollection of batch IDs, with Incremental defaulting to true and RecognitionMode defaulting
 * to RM_ReRecognizeMinimal where those parameters exist, while StartVerification returns an
 * IVerificationSession for a given collection. Every member is an InternalCall stub, and since the
 * interface is dual, the members keep their declaration order and DispIds 1 to 18.
 */
namespace FCEngine {
    /// <summary>
    /// IProject interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C0002001-0000-48FF-9197-57B7554849BA")]
    public interface IProject {
        
        /// 1
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ID {
            // ID has only a getter, so the project identifier cannot be changed through this
            // interface, and it is converted from a BSTR on each read.
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 2
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Title {
            // Title is read-only here and, like the other string properties of this interface, is
            // fetched from the unmanaged object on every access.
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 3
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string Path {
            // Path is returned as a plain string, so any combining or validation of paths is left
            // to the caller.
            [System.Runtime.InteropServices.DispId(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 4
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        IBatches Batches {
            // Returns the batch collection as a wrapped interface pointer. Each access is a COM
            // call, so code that walks the batches should read it once into a local.
            [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 5
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        IPredefinedLanguages LanguageDatabase {
            // The IPredefinedLanguages returned here offers FindLanguage by internal name as well
            // as indexed access, and it is how a project's ILanguage objects are reached.
            [System.Runtime.InteropServices.DispId(5)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 6
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        IDocumentDefinitions DocumentDefinitions {
            // Getter only, so the document definitions collection cannot be replaced through this
            // interface.
            [System.Runtime.InteropServices.DispId(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 7
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        IProjectProperties Properties {
            // Returns IProjectProperties, which groups DocumentDefinitionsPath,
            // ImageLoadingParams, ExportParams and HotFolderProfiles. Export also accepts its own
            // optional IExportParams argument.
            [System.Runtime.InteropServices.DispId(7)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 8
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ImportImages([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] IImageImportParams ImportParams, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] IBatch StartBatch, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] IDocument StartDoc);
        
        /// 9
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ApplyDocumentDefinitions([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.In()] IIntsCollection BatchIds, [System.Runtime.InteropServices.In()] bool Incremental = true);
        
        /// 10
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Recognize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.In()] IIntsCollection BatchIds, [System.Runtime.InteropServices.In()] RecognitionModeEnum RecognitionMode = FCEngine.RecognitionModeEnum.RM_ReRecognizeMinimal);
        
        /// 11
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Export([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.In()] IIntsCollection BatchIds, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.In()] IExportParams ExportParams);
        
        /// 12
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IVerificationSession StartVerification([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] IIntsCollection Batches);
        
        /// 13
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        string Comment {
            // Comment is read-only through this interface. Its DispId 13 follows
            // StartVerification, matching the order in which the members are declared.
            [System.Runtime.InteropServices.DispId(13)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 14
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        string Password {
            // Password is returned as a managed string converted from a BSTR. There is no setter,
            // so it can only be read through this interface.
            [System.Runtime.InteropServices.DispId(14)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 15
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        IStringsCollection Errors {
            // Errors and Warnings are separate IStringsCollection objects, so code that reports
            // problems has to read both.
            [System.Runtime.InteropServices.DispId(15)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// 16
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        IStringsCollection Warnings {
            // Fetched under DispId 16, in the same way as Errors under 15, and each read crosses
            // into the unmanaged object.
            [System.Runtime.InteropServices.DispId(16)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Closes project.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close();
        
        /// 18
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        IBatchTypes BatchTypes {
            // BatchTypes is declared last, after Close, so its vtable slot comes after Close's.
            // Inserting a new member anywhere before it would shift that slot and break calls made
            // through the vtable.
            [System.Runtime.InteropServices.DispId(18)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
