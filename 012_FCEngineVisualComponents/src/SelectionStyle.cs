using System.Drawing;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// The public copy of a glyph style: handle size, border size and brush.
    /// </summary>
    public class SelectionStyle
    {
        internal SelectionStyle(IGlyphsStyle style)
        {
            HandleSize = style.HandleSize;
            BorderSize = style.BorderSize;
            Brush = style.Brush;
        }

        public int HandleSize { get; set; }

        public int BorderSize { get; set; }

        public Brush Brush { get; set; }
    }
}
