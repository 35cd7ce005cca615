// A small working replacement for System.Windows.Forms.Design.Behavior's Behavior, Glyph and
// GlyphCollection, whose members throw NotImplementedException on Mono. It is compiled into
// 012's library, in its namespace, where it shadows Mono's types by name. 012's SelectionUIOverlay
// does the behavior service's work itself: it hit-tests and paints the glyphs and hands the mouse
// to their behaviors.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// What a glyph does with the mouse; the base does nothing and reports the event unhandled.
    /// </summary>
    internal class Behavior
    {
        public virtual Cursor Cursor
        {
            get { return Cursors.Default; }
        }

        public virtual bool OnMouseDown(Glyph g, MouseButtons button, Point mouseLoc)
        {
            return false;
        }

        public virtual bool OnMouseMove(Glyph g, MouseButtons button, Point mouseLoc)
        {
            return false;
        }

        public virtual bool OnMouseUp(Glyph g, MouseButtons button)
        {
            return false;
        }

        public virtual bool OnMouseDoubleClick(Glyph g, MouseButtons button, Point mouseLoc)
        {
            return false;
        }

        public virtual void OnDragOver(Glyph g, DragEventArgs e)
        {
        }

        public virtual void OnDragDrop(Glyph g, DragEventArgs e)
        {
        }

        public virtual void OnLoseCapture(Glyph g, EventArgs e)
        {
        }
    }

    /// <summary>
    /// A shape drawn over a selected block: it says where it is, which cursor the mouse gets over
    /// it (null when the point is not on it) and how it paints itself.
    /// </summary>
    internal abstract class Glyph
    {
        private readonly Behavior _behavior;

        protected Glyph(Behavior behavior)
        {
            _behavior = behavior;
        }

        public virtual Behavior Behavior
        {
            get { return _behavior; }
        }

        public virtual Rectangle Bounds
        {
            get { return Rectangle.Empty; }
        }

        public abstract Cursor GetHitTest(Point p);

        public abstract void Paint(PaintEventArgs pe);
    }

    internal class GlyphCollection : Collection<Glyph>
    {
    }
}
