/*
 * Defines nine classifier profiles numbered 0 to 8; combined profiles get their own values instead
 * of OR-ing smaller ones.
 */
namespace FCEngine {
    using System.Runtime.InteropServices.ComTypes;

    
    /// <summary>
    /// Explicit values keep each member's number fixed if members are reordered.
    /// </summary>
    public enum ClassifierProfileEnum : int {
        
        CP_RasterFast = 0,
        
        CP_Raster = 1,
        
        CP_Titles = 2,
        
        CP_BarcodesSeparators = 3,
        
        CP_TitlesBarcodesSeparators = 4,
        
        CP_RasterTitles = 5,
        
        CP_RasterBarcodesSeparators = 6,
        
        CP_RasterTitlesBarcodesSeparators = 7,
        
        CP_RasterText = 8,
    }
}
