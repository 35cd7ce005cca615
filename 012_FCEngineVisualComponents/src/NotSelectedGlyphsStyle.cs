using System.Drawing;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// This class provides style (looking) for glyphs. 
    /// In addition, its used to increase regions hit areas than original regions.
    /// </summary>
    internal class NotSelectedGlyphsStyle: IGlyphsStyle
    {

        /// <summary>
        /// Gets or sets handle size. Handle is the blue squre on regions borders.
        /// </summary>
        public int  HandleSize { get; set; }

        /// <summary>
        /// Gets or sets the width of regions borders
        /// </summary>
        public int BorderSize { get; set; }

        /// <summary>
        /// Gets or sets hit area size around regions glyphs.
        /// </summary>
        public int HitAreaSize { get; set; }

        /// <summary>
        /// hit areas offset
        /// </summary>
        public int OverLap { get; set; }

        /// <summary>
        /// Always return 0 (default style).
        /// </summary>
        public int Offset { get { return 0; } }

        /// <summary>
        /// Gets of sets the brush of evaluator's glyphs
        /// </summary>
        public Brush  Brush { get; set; }

        /// <summary>
        /// transfoem style
        /// </summary>
        /// <param name="selectionStyle"></param>
        public void UpdateFromSelectionStyle(SelectionStyle selectionStyle)
        {
            // Only the handle size, border size and brush are copied from the selection style.
            // HitAreaSize and OverLap keep whatever values they already had, and Offset always
            // stays 0.
            HandleSize = selectionStyle.HandleSize;
            BorderSize = selectionStyle.BorderSize;
            Brush = selectionStyle.Brush;
        }
    }
}
