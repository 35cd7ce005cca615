/*
 * Keeps rectangles in image pixels over a picture box's zoomed image, paints them on every Paint
 * and edits them through the box's left-button mouse events. mouseDown picks the topmost box near
 * the mouse and decides which edges follow it, or starts a new box. mouseMove rebuilds the
 * rectangle from its start state plus the mouse offset. mouseUp clips it to the image and raises
 * BoxCreated or BoxChanged. getScale links image and client coordinates for hit tests, painting
 * and conversion, and raise writes any tag a handler sets back onto the box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sample
{
    /// <summary>
    /// Boxes over the image of a picture box (SizeMode Zoom), kept in the image's pixels. The user
    /// draws new boxes, selects, moves and resizes them with the mouse and deletes the selected
    /// one; areas are only shown. Each box carries the tag its owner gave it.
    /// </summary>
    public class PictureBoxOverlay
    {
        /// <summary>
        /// raise copies Tag back onto the box after the handlers return, for all three events, not
        /// only BoxCreated.
        /// </summary>
        public class BoxChangedEventArgs : EventArgs
        {
            public BoxChangedEventArgs(Rectangle rect, object tag)
            {
                Rect = rect;
                Tag = tag;
            }

            /// <summary>
            /// The box, in the image's pixels.
            /// </summary>
            public Rectangle Rect { get; private set; }

            /// <summary>
            /// The box's tag; a tag set in BoxCreated stays with the new box.
            /// </summary>
            public object Tag { get; set; }
        }

        private class Box
        {
            /// <summary>
            /// Held in image pixels; paint converts it through GetClientRect on every repaint, so
            /// boxes keep their place on the image when the picture box is resized.
            /// </summary>
            public Rectangle Rect;
            public Color Color;
            public object Tag;
            public bool IsArea;
        }

        /// <summary>
        /// How near an edge, in screen pixels, the mouse grabs it.
        /// </summary>
        private const int Grip = 5;

        private readonly PictureBox pictureBox;
        private readonly List<Box> boxes = new List<Box>();
        private Box selected;
        private bool drawNewBoxes;
        private Color newBoxColor;
        private bool deleteBoxes;

        // The drag in progress: the box, the edges that follow the mouse and where it started.
        private Box dragged;
        private bool isNew;
        /// <summary>
        /// These flags mark the edges that follow the mouse: all four for a move, one or two for an
        /// edge or corner resize. mouseMove adds the offset only to the flagged edges.
        /// </summary>
        private bool left, top, right, bottom;
        /// <summary>
        /// mouseMove measures from this rectangle and point, not from the last move, so truncation
        /// in toImage does not pile up over a long drag.
        /// </summary>
        private Rectangle startRect;
        private Point startPoint;

        public event EventHandler<BoxChangedEventArgs> BoxChanged;
        public event EventHandler<BoxChangedEventArgs> BoxCreated;
        public event EventHandler<BoxChangedEventArgs> BoxDeleted;

        public PictureBoxOverlay(PictureBox pictureBox)
        {
            this.pictureBox = pictureBox;
            pictureBox.Paint += new PaintEventHandler(paint);
            pictureBox.MouseDown += new MouseEventHandler(mouseDown);
            pictureBox.MouseMove += new MouseEventHandler(mouseMove);
            pictureBox.MouseUp += new MouseEventHandler(mouseUp);
        }

        public void EnableDrawNewBoxes(bool enable, Color color)
        {
            drawNewBoxes = enable;
            newBoxColor = color;
        }

        public void EnableDeleteBoxes(bool enable)
        {
            deleteBoxes = enable;
        }

        public void Clear()
        {
            boxes.Clear();
            selected = null;
            dragged = null;
            pictureBox.Invalidate();
        }

        public void AddBox(int tag, FCEngine.IRectangle r, Color color, bool isSelected)
        {
            Box box = add(r, color, false);
            box.Tag = tag;
            if (isSelected)
            {
                // add has only queued a repaint with Invalidate, so this selection still shows
                // when the box is painted.
                selected = box;
            }
        }

        /// <summary>
        /// An area is drawn under the boxes and can't be selected.
        /// </summary>
        public void AddArea(FCEngine.IRectangle r, Color color)
        {
            add(r, color, true);
        }

        public void DeleteSelectedIfAllowed()
        {
            if (!deleteBoxes || selected == null)
            {
                return;
            }
            Box box = selected;
            // The box leaves the list before BoxDeleted is raised, so handlers get the rectangle
            // and tag of a box that is no longer shown.
            boxes.Remove(box);
            selected = null;
            pictureBox.Invalidate();
            raise(BoxDeleted, box);
        }

        /// <summary>
        /// A rectangle of the image in the picture box's client coordinates.
        /// </summary>
        public Rectangle GetClientRect(Rectangle imageRect)
        {
            PointF origin;
            float scale = getScale(out origin);
            // Example: a 200x100 image in a 400x400 client gives scale 2 and origin (0,100), so
            // image rect (10,10)-(30,30) maps to client (20,120)-(60,160). The casts truncate.
            return Rectangle.FromLTRB((int)(origin.X + imageRect.Left * scale), (int)(origin.Y + imageRect.Top * scale),
                (int)(origin.X + imageRect.Right * scale), (int)(origin.Y + imageRect.Bottom * scale));
        }

        private Box add(FCEngine.IRectangle r, Color color, bool isArea)
        {
            Box box = new Box();
            box.Rect = Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom);
            box.Color = color;
            box.IsArea = isArea;
            if (isArea)
            {
                // paint draws in list order and mouseDown searches from the end, so areas at the
                // front are drawn first, under every box.
                boxes.Insert(0, box);
            }
            else
            {
                boxes.Add(box);
            }
            pictureBox.Invalidate();
            return box;
        }

        /// <summary>
        /// Image pixels per client pixel, and where the image's corner stands: Zoom centres the
        /// image at the largest size that fits.
        /// </summary>
        private float getScale(out PointF origin)
        {
            origin = PointF.Empty;
            if (pictureBox.Image == null)
            {
                // With no image, scale 1 and a zero origin make client and image coordinates the
                // same.
                return 1;
            }
            Size image = pictureBox.Image.Size;
            Size client = pictureBox.ClientSize;
            // The result multiplies image pixels into client pixels. Example: client 400x400 and
            // image 200x100 give min(2, 4) = 2 and origin ((400-400)/2, (400-200)/2) = (0,100).
            float scale = Math.Min((float)client.Width / image.Width, (float)client.Height / image.Height);
            origin = new PointF((client.Width - image.Width * scale) / 2, (client.Height - image.Height * scale) / 2);
            return scale;
        }

        private Point toImage(Point point)
        {
            PointF origin;
            float scale = getScale(out origin);
            // Inverse of GetClientRect: with scale 2 and origin (0,100), client point (60,160)
            // maps to image point (30,30).
            return new Point((int)((point.X - origin.X) / scale), (int)((point.Y - origin.Y) / scale));
        }

        private void raise(EventHandler<BoxChangedEventArgs> handler, Box box)
        {
            BoxChangedEventArgs e = new BoxChangedEventArgs(box.Rect, box.Tag);
            if (handler != null)
            {
                handler(this, e);
            }
            box.Tag = e.Tag;
        }

        private void mouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || pictureBox.Image == null)
            {
                return;
            }
            pictureBox.Focus();
            dragged = null;
            // Searching from the end means the box painted last, on top, wins. The loop stops at
            // the first hit.
            for (int i = boxes.Count - 1; i >= 0 && dragged == null; i--)
            {
                Rectangle r = GetClientRect(boxes[i].Rect);
                Rectangle grip = r;
                grip.Inflate(Grip, Grip);
                if (!boxes[i].IsArea && grip.Contains(e.Location))
                {
                    dragged = boxes[i];
                    // A corner sets two flags at once. Right and bottom are tested only when left
                    // and top fail, so in a box narrower than twice Grip a click near both sides
                    // grabs the left one.
                    left = Math.Abs(e.X - r.Left) <= Grip;
                    top = Math.Abs(e.Y - r.Top) <= Grip;
                    right = !left && Math.Abs(e.X - r.Right) <= Grip;
                    bottom = !top && Math.Abs(e.Y - r.Bottom) <= Grip;
                    if (!left && !top && !right && !bottom)
                    {
                        // Inside the box: it moves as a whole.
                        left = top = right = bottom = true;
                    }
                    isNew = false;
                }
            }
            // A click that hits no box starts a new box when drawing is enabled. It has zero size
            // at the mouse, and its bottom-right corner follows the drag.
            if (dragged == null && drawNewBoxes)
            {
                dragged = new Box();
                dragged.Rect = new Rectangle(toImage(e.Location), Size.Empty);
                dragged.Color = newBoxColor;
                boxes.Add(dragged);
                right = bottom = true;
                left = top = false;
                isNew = true;
            }
            // A click on empty space with drawing off leaves dragged null, which clears the
            // selection.
            selected = dragged;
            if (dragged != null)
            {
                startRect = dragged.Rect;
                startPoint = toImage(e.Location);
            }
            pictureBox.Invalidate();
        }

        private void mouseMove(object sender, MouseEventArgs e)
        {
            if (dragged == null)
            {
                return;
            }
            Point point = toImage(e.Location);
            int dx = point.X - startPoint.X;
            int dy = point.Y - startPoint.Y;
            int l = startRect.Left + (left ? dx : 0);
            int t = startRect.Top + (top ? dy : 0);
            int r = startRect.Right + (right ? dx : 0);
            int b = startRect.Bottom + (bottom ? dy : 0);
            // Min and Max let an edge pass the opposite one without giving a negative size.
            // Example: start (10,10)-(30,30) dragging only the right edge with dx = -30 gives l =
            // 10 and r = 0, so the box becomes (0,10)-(10,30).
            dragged.Rect = Rectangle.FromLTRB(Math.Min(l, r), Math.Min(t, b), Math.Max(l, r), Math.Max(t, b));
            pictureBox.Invalidate();
        }

        private void mouseUp(object sender, MouseEventArgs e)
        {
            Box box = dragged;
            dragged = null;
            if (box == null)
            {
                return;
            }
            // Intersect clips the box to the image. A box moved wholly off the image becomes
            // Rectangle.Empty.
            box.Rect.Intersect(new Rectangle(Point.Empty, pictureBox.Image.Size));
            if (isNew)
            {
                // A click without a drag draws nothing.
                if (box.Rect.Width < 4 || box.Rect.Height < 4)
                {
                    // The 4-pixel limit is in image pixels, and it also drops a new box that
                    // clipping left empty.
                    boxes.Remove(box);
                    selected = null;
                    pictureBox.Invalidate();
                    return;
                }
                raise(BoxCreated, box);
            }
            else
            {
                // A click on a box that does not move it still raises BoxChanged, with its
                // rectangle unchanged.
                raise(BoxChanged, box);
            }
            pictureBox.Invalidate();
        }

        private void paint(object sender, PaintEventArgs e)
        {
            if (pictureBox.Image == null)
            {
                return;
            }
            foreach (Box box in boxes)
            {
                Rectangle r = GetClientRect(box.Rect);
                if (box.IsArea)
                {
                    // An alpha of 40 out of 255 gives a faint fill, so the image and the boxes
                    // over the area stay visible.
                    using (Brush brush = new SolidBrush(Color.FromArgb(40, box.Color)))
                    {
                        e.Graphics.FillRectangle(brush, r);
                    }
                    continue;
                }
                // The selected box gets a pen 3 pixels wide, the others 2.
                using (Pen pen = new Pen(box.Color, box == selected ? 3 : 2))
                {
                    e.Graphics.DrawRectangle(pen, r);
                }
                if (box == selected)
                {
                    using (Brush brush = new SolidBrush(box.Color))
                    {
                        foreach (Point corner in new Point[] { r.Location, new Point(r.Right, r.Top), new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom) })
                        {
                            // Each handle is a 7x7 square centred on the corner, from 3 pixels
                            // before it to 3 pixels after it.
                            e.Graphics.FillRectangle(brush, corner.X - 3, corner.Y - 3, 7, 7);
                        }
                    }
                }
            }
        }
    }
}
