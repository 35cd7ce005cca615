/*
 * Declares a dual COM interface for frequency-transform settings: a transform type, a number of
 * levels, and per-level coefficient and threshold values, each addressed by an int level.
 */
namespace FCEngine {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [System.Runtime.InteropServices.GuidAttribute("C0002085-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IFrequencyTransformParams {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        FrequencyTransformTypeEnum Type {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int NumberOfLevels {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A C# interface can have only one indexer with an int parameter. So the coefficient takes
        /// the indexer, given the metadata name CoefficientAtLevel, and the threshold is exposed as
        /// explicit accessor methods below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.IndexerNameAttribute("CoefficientAtLevel")]
        double this[[In()] int Level] {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This get_ method and the set_ method below share dispatch ID 4 as the two halves of one
        /// parameterized ThresholdAtLevel property. Both are hidden from type-library listings but
        /// can be called directly.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int get_ThresholdAtLevel([In()] int Level);
        
        /// <summary>
        /// Result is the value stored for Level, not a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void set_ThresholdAtLevel([In()] int Level, [In()] int Result);
    }
    
    #pragma warning disable 1591
    
    #pragma warning restore 1591
}
