using System;
using System.Drawing;

namespace FCEngine.VisualComponents
{
    internal class GrabHandleGlyph : SelectionGlyphBase
    {
        public GrabHandleGlyph(Rectangle controlBounds, GrabHandleGlyphType type, Behavior behavior, bool primarySelection, BlockRegionStyle style) : base(behavior)
        {
        }

        public override void Paint(System.Windows.Forms.PaintEventArgs pe) { throw new NotImplementedException(); }
    }

    internal class BodyGlyph : SelectionGlyphBase
    {
        public BodyGlyph(Rectangle bounds, Behavior behavior) : base(behavior)
        {
        }

        public override void Paint(System.Windows.Forms.PaintEventArgs pe) { throw new NotImplementedException(); }
    }

    internal class TableCellBorderGlyph : SelectionGlyphBase
    {
        public TableCellBorderGlyph(Rectangle bounds, SelectionBorderGlyphType type, bool primarySelection, BlockRegionStyle style) : base(null)
        {
        }

        public override void Paint(System.Windows.Forms.PaintEventArgs pe) { throw new NotImplementedException(); }
    }
}
