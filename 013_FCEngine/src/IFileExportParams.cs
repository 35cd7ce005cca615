/*
 * Declares a dual COM interface that holds the settings for exporting a processed document: output
 * format, root folder, overwrite rule, file name pattern, text separators and several flags.
 * Simple settings are read-write properties. The typed groups for text, Excel, DBF, XML and images
 * are getter-only properties that return further interfaces, so these groups cannot be replaced by
 * other objects through this interface. IFlexiCaptureProcessor's ExportDocumentEx and
 * ExportDocumentToMemory take this interface as their export settings.
 */
namespace FCEngine {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [System.Runtime.InteropServices.GuidAttribute("C000202B-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IFileExportParams {
        
        /// <summary>
        /// As usual for COM properties, the getter and setter share dispatch ID 1. The enum crosses
        /// the boundary as its integer value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        FileExportFormatEnum FileFormat {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Strings are marshalled as BSTRs in both directions, so the runtime copies the managed
        /// string into a native BSTR on set and builds a new managed string on get.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string RootPath {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// In COM interop, bool is marshalled by default as a VARIANT_BOOL, where true is -1, not
        /// 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool CreateSeparateFilesForRepeatableItems {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        FileOverwriteRuleEnum FileOverwriteRule {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool ExportFieldNames {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The separators are plain strings, so the type allows more than one character. Which
        /// formats use them is decided by the engine.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string ColumnSeparator {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string RowSeparator {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        bool ExportOriginalImages {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Getter-only: text settings are changed through the returned object, because this
        /// interface offers no way to assign another one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        FCEngine.ITextExportParams TextParams {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        FCEngine.IExcelExportParams ExcelParams {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        FCEngine.IDBFExportParams DBFParams {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        FCEngine.IXMLExportParams XMLParams {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        FCEngine.IImageExportParams ImageExportParams {
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Last member, at dispatch ID 14. New members must go after it so earlier vtable slots and
        /// IDs stay unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        string FileNamePattern {
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [param: In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

    }
    
    #pragma warning disable 1591
    
    #pragma warning restore 1591
}
