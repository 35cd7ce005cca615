/*
 * Draws one side of a selection border as a filled rectangle and makes that side a drag target for
 * moving the selected control. The constructor picks the primary or the ordinary selected style.
 * It then computes the painted bounds from the control bounds and that style, and widens or
 * narrows a separate hit rectangle across the border so the grab area follows the style's hit
 * size.
 */
using System.Windows.Forms.Design.Behavior;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace FCEngine.VisualComponents
{
    class SelectionBorderGlyph : SelectionGlyphBase
    {
        public IGlyphsStyle GlyphStyle { get; set; }

        /// <summary>
        /// Creates Glyph
        /// </summary>
        /// <param name="controlBounds">whole control bounds</param>
        /// <param name="type">result glyph type</param>
        /// <param name="behavior"></param>
        /// <remarks></remarks>
        internal SelectionBorderGlyph(Rectangle controlBounds, SelectionBorderGlyphType type, Behavior behavior, bool primarySelection, BlockRegionStyle style) : base(behavior)
        {
            // The style must be chosen before InitializeGlyph runs, because that method reads its
            // sizes.
            if (primarySelection)
            {
                GlyphStyle = style.PrimarySelectionStyle;
            }
            else
            {
                GlyphStyle = style.SelectedStyle;
            }

            InitializeGlyph(controlBounds, type);
        }

        /// <summary>
        /// Paints glyph in selected style
        /// </summary>
        /// <param name="pe"></param>
        public override void Paint(PaintEventArgs pe)
        {
            pe.Graphics.FillRectangle(GlyphStyle.Brush, bounds);
        }

        /// <summary>
        /// Initialize glyph bounds, hits bounds and cursor
        /// </summary>
        /// <param name="controlBounds"></param>
        /// <param name="type"></param>
        /// <remarks></remarks>
        private void InitializeGlyph(Rectangle controlBounds, SelectionBorderGlyphType type)
        {
            // Dragging any side moves the control rather than resizing it, which the four-way
            // cursor shows.
            Rules = SelectionRules.Moveable;
            HitTestCursor = Cursors.SizeAll;
            bounds = GetBoundsForSelectionType(controlBounds, type, GlyphStyle);

            Rectangle hitR = bounds;

            switch (type)
            {
                // The hit rectangle grows across the border by HitAreaSize minus BorderSize and is
                // shifted back by half of that. With the default primary style (hit 3, border 2)
                // the difference is 1; 1 / 2 truncates to 0, so the extra pixel lands wholly on
                // the right. A hit size below the border size narrows the rectangle instead: the
                // table primary style (hit 3, border 4) loses one pixel.
                case SelectionBorderGlyphType.Left:
                    // increases hit-region if required
                    hitR.X -= (GlyphStyle.HitAreaSize - GlyphStyle.BorderSize) / 2;
                    hitR.Width += (GlyphStyle.HitAreaSize - GlyphStyle.BorderSize);


                    break;
                // Same adjustment as for the left side, applied vertically.
                case SelectionBorderGlyphType.Top:
                    // increases hit-region if required
                    hitR.Y -= (GlyphStyle.HitAreaSize - GlyphStyle.BorderSize) / 2;
                    hitR.Height += (GlyphStyle.HitAreaSize - GlyphStyle.BorderSize);


                    break;
                case SelectionBorderGlyphType.Right:
                    // increases hit-region if required
                    hitR.X -= (GlyphStyle.HitAreaSize - GlyphStyle.BorderSize) / 2;
                    hitR.Width += (GlyphStyle.HitAreaSize - GlyphStyle.BorderSize);


                    break;
                case SelectionBorderGlyphType.Bottom:
                    // increases hit-region if required
                    hitR.Y -= (GlyphStyle.HitAreaSize - GlyphStyle.BorderSize) / 2;
                    hitR.Height += (GlyphStyle.HitAreaSize - GlyphStyle.BorderSize);


                    break;
            }

            HitBounds = hitR;

        }

        public override Cursor GetHitTest(Point p)
        {
            return base.GetHitTest(p);
        }
    }
}
