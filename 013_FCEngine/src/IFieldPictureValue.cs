/*
 * Declares a read-only COM interface that describes a picture value with four facts: file format,
 * color type and compression type as enums, and a compression ratio as an int. Every member is a
 * getter that calls into the COM object, so nothing here can change the picture. The interface is
 * reached through IFieldValue.AsPicture.
 */
namespace FCEngine {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible) 
                | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.GuidAttribute("C000201D-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IFieldPictureValue {
        
        /// <summary>
        /// This enum and the two below arrive as their underlying integers. Values outside the
        /// declared members are passed through unchecked, so a switch over them needs a default
        /// case.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        FCEngine.ImageFileFormatEnum FileFormat {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        FCEngine.ImageColorTypeEnum ColorType {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        FCEngine.ImageCompressionTypeEnum CompressionType {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The range and meaning of the int are defined by the COM object. The declaration converts
        /// and checks nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int CompressionRatio {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
