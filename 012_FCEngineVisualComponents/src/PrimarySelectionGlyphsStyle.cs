using System.Drawing;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Defines a glyph style for primary selections.
    /// </summary>
    internal class PrimarySelectionGlyphsStyle : IGlyphsStyle
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrimarySelectionGlyphsStyle"/> class.
        /// </summary>
        public PrimarySelectionGlyphsStyle()
        {
        }

        #region IGlyphsStyle Members

        /// <summary>
        /// Gets or sets the size, in pixels, of the glyphs.
        /// </summary>
        /// <value></value>
        public int HandleSize { get; set;}

        /// <summary>
        /// Gets or sets the size, in pixels, of the glyph borders.
        /// </summary>
        /// <value></value>
        public int BorderSize { get; set;}

        /// <summary>
        /// Gets or sets  the size in pixels of the clickable area beyond the actual glyph boundary.
        /// </summary>
        /// <value></value>
        public int HitAreaSize { get; set; }

        /// <summary>
        /// Gets the size, in pixels, by which the glyphs were offset outside the edge of the control it was drawn onto.
        /// </summary>
        /// <value></value>
        public int Offset { get {return (this.HandleSize - this.BorderSize)/2 - this.OverLap; } }
 
        /// <summary>
        /// Gets or sets the size, in pixels, by which the glyphs overlap the lines.
        /// </summary>
        /// <value></value>
        public int OverLap { get; set; }

        /// <summary>
        /// Gets or sets the brush used to draw the glyphs.
        /// </summary>
        /// <value></value>
        public Brush Brush { get; set; }

        /// <summary>
        /// Synchronizes style properties with the corresponding properties of given <see cref="SelectionStyle"/>.
        /// </summary>
        /// <param name="selectionStyle">The <see cref="SelectionStyle"/> instance used for synchronizing its properties to this instance.</param>
        public void UpdateFromSelectionStyle(SelectionStyle selectionStyle)
        {
            // Only these three values are copied. HitAreaSize and OverLap keep their own values.
            // Offset is recomputed on every read, so it follows the new sizes: HandleSize 7,
            // BorderSize 1 and OverLap 1 give (7 - 1) / 2 - 1 = 2. Integer division truncates, so
            // HandleSize 8 gives the same 2.
            this.HandleSize = selectionStyle.HandleSize;
            this.BorderSize = selectionStyle.BorderSize;
            // A null selectionStyle throws NullReferenceException at the first line, before
            // anything is copied.
            this.Brush = selectionStyle.Brush;
        }
        #endregion
    }
}
