using System.Drawing;

namespace FCEngine.VisualComponents
{
    #region ' ViewFieldInterfaces '

    /// <summary>
    /// Specifies sizes of symbol block
    /// </summary>
    internal enum SymbolBlockSizeMode { Big = 26, Biggest = 48, Normal = 18, Small = 12, Smallest = 10 }

    /// <summary>
    /// Pixel metrics and brush for painting grab handles and border glyphs. HitAreaSize lets a
    /// glyph catch mouse events even when it is drawn smaller than that area.
    /// </summary>
    internal interface IGlyphsStyle
    {
        /// <summary>
        /// Gets or sets size (in pixels) of middle handle.
        /// </summary>
        int HandleSize{ get;set;}
        /// <summary>
        /// Gets or sets size (in pixels) of border glyphs.
        /// </summary>
        int BorderSize { get; set; }
        /// <summary>
        /// Gets or sets minimum hit area (in pixels) and defines glyphs capability to get intercept of mouse events .
        /// </summary>
        int HitAreaSize { get; set; }
        /// <summary>
        /// Gets or sets overLap (in pixels) of middle handle. Specifies how handle is deep in shape area.
        /// </summary>
        int OverLap { get; set; }
        /// <summary>
        /// Gets offset (in pixels) of border. Used for defining location of border glyph.
        /// </summary>
        int Offset { get; }
        /// <summary>
        /// Gets or sets brush used to paint glyphs
        /// </summary>
        Brush Brush { get; set; }

        /// <summary>
        /// Copies the glyph settings from the given SelectionStyle. Implementations decide which
        /// members are taken from it.
        /// </summary>
        void UpdateFromSelectionStyle(SelectionStyle selectionStyle);
    }

    #endregion
}
