/*
 * Holds the sizes and brush used to draw table cell glyphs; Offset centres a handle over a border
 * line.
 */
namespace FCEngine.VisualComponents
{
    using System.Drawing;

    internal class TableCellGlyphStyle : IGlyphsStyle
    {
        public int HandleSize { get; set; }
        public int BorderSize { get; set; }
        public int HitAreaSize { get; set; }
        public int OverLap { get; set; }

        public int Offset
        {
            get
            {
                // Integer division: a handle of 7 and a border of 1 give 3, and a handle of 8 also
                // gives 3.
                return (this.HandleSize - this.BorderSize) / 2;
            }
        }

        public Brush Brush { get; set; }

        public void UpdateFromSelectionStyle(SelectionStyle selectionStyle)
        {
            this.HandleSize = selectionStyle.HandleSize;
            this.BorderSize = selectionStyle.BorderSize;
            this.Brush = selectionStyle.Brush;
        }
    }
}
