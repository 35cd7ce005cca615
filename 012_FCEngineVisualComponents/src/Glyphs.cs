/*
 * Provides selection glyphs for block regions, each filling the bounds, HitBounds, Rules and
 * HitTestCursor of SelectionGlyphBase. GrabHandleGlyph works out a handle square from the block's
 * bounds and the handle type, and takes the style for the primary selection or for the other
 * selected blocks. BodyGlyph covers the whole block with a move rule. TableCellBorderGlyph only
 * paints a frame side, with no behavior and no sizing rules.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// A resize handle on a corner or in the middle of a side of the selected block; it lies
    /// across the selection border, OverLap pixels inside the block.
    /// </summary>
    internal class GrabHandleGlyph : SelectionGlyphBase
    {
        /// <summary>
        /// Read by Paint, which swaps the fill and border colours on it.
        /// </summary>
        private readonly bool _primarySelection;

        public GrabHandleGlyph(Rectangle controlBounds, GrabHandleGlyphType type, Behavior behavior, bool primarySelection, BlockRegionStyle style) : base(behavior)
        {
            _primarySelection = primarySelection;
            // The cast gives both branches of the conditional the same type, IGlyphsStyle.
            GlyphStyle = primarySelection ? (IGlyphsStyle)style.PrimarySelectionStyle : style.SelectedStyle;

            int size = GlyphStyle.HandleSize;
            // Example: Left 100, HandleSize 7, OverLap 2 gives left 95, so the handle spans 95 to
            // 101 and its last two pixels lie inside the block.
            int left = controlBounds.Left - size + GlyphStyle.OverLap;
            // Right is exclusive: Right 200 gives right 198, so pixels 198 and 199 of the handle
            // fall inside the block.
            int right = controlBounds.Right - GlyphStyle.OverLap;
            // Integer division floors: Left 100, Width 50, size 7 gives 100 + 43/2 = 121.
            int centerX = controlBounds.Left + (controlBounds.Width - size) / 2;
            int top = controlBounds.Top - size + GlyphStyle.OverLap;
            int bottom = controlBounds.Bottom - GlyphStyle.OverLap;
            int centerY = controlBounds.Top + (controlBounds.Height - size) / 2;

            // A type that matches no case leaves the bounds, rules and cursor as the base class
            // set them.
            switch (type)
            {
                case GrabHandleGlyphType.UpperLeft:
                    // Corner handles allow resizing on two edges and show a diagonal cursor.
                    setHandle(left, top, SelectionRules.TopSizeable | SelectionRules.LeftSizeable, Cursors.SizeNWSE);
                    break;
                case GrabHandleGlyphType.UpperRight:
                    setHandle(right, top, SelectionRules.TopSizeable | SelectionRules.RightSizeable, Cursors.SizeNESW);
                    break;
                case GrabHandleGlyphType.LowerLeft:
                    setHandle(left, bottom, SelectionRules.BottomSizeable | SelectionRules.LeftSizeable, Cursors.SizeNESW);
                    break;
                case GrabHandleGlyphType.LowerRight:
                    setHandle(right, bottom, SelectionRules.BottomSizeable | SelectionRules.RightSizeable, Cursors.SizeNWSE);
                    break;
                case GrabHandleGlyphType.MiddleTop:
                    setHandle(centerX, top, SelectionRules.TopSizeable, Cursors.SizeNS);
                    break;
                case GrabHandleGlyphType.MiddleBottom:
                    setHandle(centerX, bottom, SelectionRules.BottomSizeable, Cursors.SizeNS);
                    break;
                case GrabHandleGlyphType.MiddleLeft:
                    setHandle(left, centerY, SelectionRules.LeftSizeable, Cursors.SizeWE);
                    break;
                case GrabHandleGlyphType.MiddleRight:
                    setHandle(right, centerY, SelectionRules.RightSizeable, Cursors.SizeWE);
                    break;
            }
        }

        public IGlyphsStyle GlyphStyle { get; private set; }

        /// <summary>
        /// The primary selection's handles are white with a border of the style's colour, the
        /// others filled with it.
        /// </summary>
        public override void Paint(PaintEventArgs pe)
        {
            // Nothing is drawn for a handle of zero size, for example when HandleSize is 0.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            pe.Graphics.FillRectangle(_primarySelection ? Brushes.White : GlyphStyle.Brush, bounds);
            using (Pen pen = new Pen(_primarySelection ? GlyphStyle.Brush : Brushes.White))
            {
                // One is taken off the width and height because a one-pixel outline covers one
                // pixel more than the size given, which keeps the border inside bounds.
                pe.Graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
        }

        /// <summary>
        /// The hit area is the same square as the painted one.
        /// </summary>
        private void setHandle(int x, int y, SelectionRules rules, Cursor cursor)
        {
            bounds = new Rectangle(x, y, GlyphStyle.HandleSize, GlyphStyle.HandleSize);
            HitBounds = bounds;
            Rules = rules;
            HitTestCursor = cursor;
        }
    }

    /// <summary>
    /// The inside of a block: it paints nothing and takes the mouse to move the block.
    /// </summary>
    internal class BodyGlyph : SelectionGlyphBase
    {
        public BodyGlyph(Rectangle bounds, Behavior behavior) : base(behavior)
        {
            this.bounds = bounds;
            HitBounds = bounds;
            // The whole block moves the selection; resizing is left to the grab handles on top of
            // it.
            Rules = SelectionRules.Moveable;
            HitTestCursor = Cursors.SizeAll;
        }

        public override void Paint(PaintEventArgs pe)
        {
        }
    }

    /// <summary>
    /// One side of a frame drawn on the block's own edge; it has no behavior and never takes the
    /// mouse.
    /// </summary>
    internal class TableCellBorderGlyph : SelectionGlyphBase
    {
        private readonly IGlyphsStyle _style;

        /// <summary>
        /// With no behavior the glyph takes no mouse input; blocks that are not the primary
        /// selection use the not-selected style.
        /// </summary>
        public TableCellBorderGlyph(Rectangle bounds, SelectionBorderGlyphType type, bool primarySelection, BlockRegionStyle style) : base(null)
        {
            _style = primarySelection ? (IGlyphsStyle)style.PrimarySelectionStyle : style.NotSelectedStyle;
            this.bounds = GetBoundsForNoResizeSelectionType(bounds, type, _style);
            Rules = SelectionRules.None;
        }

        public override void Paint(PaintEventArgs pe)
        {
            pe.Graphics.FillRectangle(_style.Brush, bounds);
        }
    }
}
