using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Base of the selection glyphs: the painted bounds, the wider area that takes the mouse, the
    /// cursor shown over it and the resize or move rules it stands for.
    /// </summary>
    internal abstract class SelectionGlyphBase : Glyph
    {
        protected Rectangle bounds;

        protected SelectionGlyphBase(Behavior behavior) : base(behavior)
        {
        }

        public SelectionRules Rules { get; protected set; }

        protected Rectangle HitBounds { get; set; }

        protected Cursor HitTestCursor { get; set; }

        public override Rectangle Bounds
        {
            get { return bounds; }
        }

        /// <summary>
        /// The glyph's cursor when the point is in its hit area, else null.
        /// </summary>
        public override Cursor GetHitTest(Point p)
        {
            return HitBounds.Contains(p) ? HitTestCursor : null;
        }

        /// <summary>
        /// The strip of a selection border just outside the control, Offset away from it.
        /// </summary>
        internal static Rectangle GetBoundsForSelectionType(Rectangle controlBounds, SelectionBorderGlyphType type, IGlyphsStyle style)
        {
            int outside = style.Offset + style.BorderSize;
            switch (type)
            {
                case SelectionBorderGlyphType.Top:
                    return new Rectangle(controlBounds.Left - outside, controlBounds.Top - outside, controlBounds.Width + 2 * outside, style.BorderSize);
                case SelectionBorderGlyphType.Bottom:
                    return new Rectangle(controlBounds.Left - outside, controlBounds.Bottom + style.Offset, controlBounds.Width + 2 * outside, style.BorderSize);
                case SelectionBorderGlyphType.Left:
                    return new Rectangle(controlBounds.Left - outside, controlBounds.Top - outside, style.BorderSize, controlBounds.Height + 2 * outside);
                case SelectionBorderGlyphType.Right:
                    return new Rectangle(controlBounds.Right + style.Offset, controlBounds.Top - outside, style.BorderSize, controlBounds.Height + 2 * outside);
                default:
                    return controlBounds;
            }
        }

        /// <summary>
        /// The strip of a frame drawn on the control's own edge, inside it.
        /// </summary>
        internal static Rectangle GetBoundsForNoResizeSelectionType(Rectangle controlBounds, SelectionBorderGlyphType type, IGlyphsStyle style)
        {
            switch (type)
            {
                case SelectionBorderGlyphType.Top:
                    return new Rectangle(controlBounds.Left, controlBounds.Top, controlBounds.Width, style.BorderSize);
                case SelectionBorderGlyphType.Bottom:
                    return new Rectangle(controlBounds.Left, controlBounds.Bottom - style.BorderSize, controlBounds.Width, style.BorderSize);
                case SelectionBorderGlyphType.Left:
                    return new Rectangle(controlBounds.Left, controlBounds.Top, style.BorderSize, controlBounds.Height);
                case SelectionBorderGlyphType.Right:
                    return new Rectangle(controlBounds.Right - style.BorderSize, controlBounds.Top, style.BorderSize, controlBounds.Height);
                default:
                    return controlBounds;
            }
        }
    }
}
