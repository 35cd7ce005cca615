/*
 * Glyph for one edge of a block that cannot be resized from that edge: it fills its bounds with
 * the style's brush. Its hit area is widened across the edge to the style's hit-area size, and its
 * cursor is the move cursor when moving is allowed. The style is set before initialization because
 * the bounds and hit area are derived from it.
 */
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal class NoResizeSelectionBorderGlyph : SelectionGlyphBase
    {
        internal NoResizeSelectionBorderGlyph(Rectangle controlBounds, SelectionRules rules, SelectionBorderGlyphType type, Behavior behavior, NotSelectedGlyphsStyle style) :
            base(behavior)
        {
            // Must be assigned before InitializeGlyph, which reads the style for both the bounds
            // and the hit area.
            GlyphStyle = style;
            InitializeGlyph(controlBounds, rules, type);
        }

        public IGlyphsStyle GlyphStyle
        {
            get;
            set;
        }

        public override void  Paint(PaintEventArgs pe)
        {
            pe.Graphics.FillRectangle(GlyphStyle.Brush, bounds);
        }

        private void InitializeGlyph(Rectangle controlBounds, SelectionRules selRules, SelectionBorderGlyphType type)
        {
            // Only the Moveable flag matters here; any sizing flags in the rules are dropped.
            if ((selRules & SelectionRules.Moveable) != 0)
            {
                base.Rules = SelectionRules.Moveable;
                base.HitTestCursor = Cursors.SizeAll;
            }
            else
            {
                base.Rules = SelectionRules.None;
                base.HitTestCursor = Cursors.Default;
            }

            this.bounds = GetBoundsForNoResizeSelectionType(controlBounds, type, GlyphStyle);

            base.HitBounds = this.bounds;

            // The hit area grows across the edge, keeping it centred. For example, a HitAreaSize
            // of 7 and a BorderSize of 1 shift it by 3 and widen it by 6.
            if (type == SelectionBorderGlyphType.Left || type == SelectionBorderGlyphType.Right)
            {
                Rectangle hitBounds = base.HitBounds;
                hitBounds.X -= (GlyphStyle.HitAreaSize - GlyphStyle.BorderSize) / 2;
                hitBounds.Width += GlyphStyle.HitAreaSize - GlyphStyle.BorderSize;
                base.HitBounds = hitBounds;
            }
            else if (type == SelectionBorderGlyphType.Top || type == SelectionBorderGlyphType.Bottom)
            {
                Rectangle hitBounds = base.HitBounds;
                hitBounds.Y -= (GlyphStyle.HitAreaSize - GlyphStyle.BorderSize) / 2;
                hitBounds.Height += GlyphStyle.HitAreaSize - GlyphStyle.BorderSize;
                base.HitBounds = hitBounds;
            }
        }
    }
}
