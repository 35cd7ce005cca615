using System.Drawing;

namespace FCEngine.VisualComponents
{
    internal static class DrawHelper
    {
        /// <summary>
        /// The small box of a block that can't be resized: white with a border of the glyph's
        /// colour for the primary selection, filled with it otherwise.
        /// </summary>
        public static void DrawNoResizeHandle(Graphics graphics, Rectangle bounds, bool isPrimary, Glyph glyph)
        {
            NoResizeHandleGlyph handle = glyph as NoResizeHandleGlyph;
            Brush brush = handle != null ? handle.GlyphStyle.Brush : Brushes.Black;
            graphics.FillRectangle(isPrimary ? Brushes.White : brush, bounds);
            using (Pen pen = new Pen(isPrimary ? brush : Brushes.White))
            {
                graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
        }
    }
}
