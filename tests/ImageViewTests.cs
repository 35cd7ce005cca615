/*
 * Opens one recognized sample invoice in a DocumentView on a form at a fixed spot and size, and
 * checks its image view: the page and block regions it shows, selection coming from the form view,
 * and a block dragged with real mouse input and then undone. withDocumentView builds and tears
 * down engine, batch, document and form around each test. Mouse sends X input events from a second
 * thread while the UI thread keeps handling messages, so the drag goes through the control's own
 * event handling.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FCEngine;
using FCEngine.VisualComponents;
using Sample;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 012's image view, the lower half of DocumentView, with the stand-in engine: a recognized
    /// sample invoice opened for writing.
    /// </summary>
    public class ImageViewTests
    {
        private static void withDocumentView(Action<DocumentView, IDocument> action)
        {
            string samples = SamplesEnvironment.FreshSamples();
            Ui.Run(() =>
            {
                using (EngineLoader loader = new EngineLoader())
                {
                    IBatch batch = SamplesEnvironment.InvoiceBatch(loader.Engine, samples, true, 1);
                    IDocument document = batch.Documents[0];
                    document.Open(true);
                    // The form sits at the screen origin with a fixed 900 x 800 size, so screen
                    // points taken from the overlay fall on the form.
                    using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = Point.Empty, Size = new Size(900, 800) })
                    {
                        DocumentView view = new DocumentView { Dock = DockStyle.Fill, Engine = loader.Engine };
                        form.Controls.Add(view);
                        form.Show();
                        view.Document = document;
                        // Lets the view lay out and draw before the action measures positions.
                        Application.DoEvents();
                        action(view, document);
                        view.Document = null;
                    }
                    // The document is closed only after the view has let go of it, and before the
                    // batch is closed.
                    document.Close(false);
                    batch.Close();
                }
            });
        }

        private static IBlockRegion[] regions(DocumentView view)
        {
            return Ui.Get<IEnumerable>(Ui.Get<object>(view, "_imageView"), "_regions").Cast<IBlockRegion>().ToArray();
        }

        [Fact]
        public void ADocumentShowsItsPageImageWithTheBlocksOfItsFields()
        {
            withDocumentView((view, document) =>
            {
                Control imageView = Ui.Get<Control>(view, "_imageView");
                Control overlay = Ui.Get<Control>(imageView, "_overlay");
                IPage page = document.Pages[0];
                Control[] pages = Ui.Get<Control>(imageView, "_root").Controls.Cast<Control>().ToArray();
                Assert.Equal(new[] { page }, pages.Select(p => Ui.Get<IPage>(p, "Page")));
                // Regions must match the page's blocks one for one and in the same order.
                Assert.Equal(Enumerable.Range(0, page.Blocks.Count).Select(i => page.Blocks.Item(i)), regions(view).Select(r => r.EngineBlock));

                // The overlay shows the page (white at its corner) and the block's frame (a field's green).
                Rectangle vendor = regions(view).First(r => r.EngineBlock == document.Sections[0].Children.FindByName("Vendor").Blocks.Item(0)).BlockOffsetScaledBounds;
                using (Bitmap shown = new Bitmap(overlay.Width, overlay.Height))
                {
                    overlay.DrawToBitmap(shown, new Rectangle(Point.Empty, overlay.Size));
                    Assert.Equal(Color.White.ToArgb(), shown.GetPixel(pages[0].Left + 5, pages[0].Top + 5).ToArgb());
                    // The frame is sampled at the midpoint of its top edge, so a frame drawn off
                    // BlockOffsetScaledBounds fails this check.
                    Assert.Equal(Color.Lime.ToArgb(), shown.GetPixel(vendor.Left + vendor.Width / 2, vendor.Top).ToArgb());
                }
            });
        }

        [Fact]
        public void SelectingAFieldInTheFormViewSelectsItsBlockAndScrollsToIt()
        {
            withDocumentView((view, document) =>
            {
                IField total = document.Sections[0].Children.FindByName("Total");
                int changes = 0;
                view.BlockSelectionChanged += delegate { changes++; };

                // Calls the form view's selection method directly; the image view must follow it
                // and raise BlockSelectionChanged.
                Ui.Call(Ui.Get<object>(view, "_formView"), "SelectPresenterByField", total);

                Assert.Equal(new[] { total.Blocks.Item(0) }, view.SelectedBlocks);
                Assert.True(changes > 0);
                Control imageView = Ui.Get<Control>(view, "_imageView");
                Rectangle block = regions(view).First(r => r.EngineBlock == total.Blocks.Item(0)).BlockOffsetScaledBounds;
                // The block's overlay rectangle is converted through screen coordinates into the
                // image view's client area. Lying wholly inside ClientRectangle means it was
                // scrolled into sight.
                Rectangle onView = imageView.RectangleToClient(Ui.Get<Control>(imageView, "_overlay").RectangleToScreen(block));
                Assert.True(imageView.ClientRectangle.Contains(onView), onView + " is not in " + imageView.ClientRectangle);
            });
        }

        [Fact]
        public void DraggingABlockMovesItOnThePageAndUndoPutsItBack()
        {
            withDocumentView((view, document) =>
            {
                IBlock vendor = document.Sections[0].Children.FindByName("Vendor").Blocks.Item(0);
                // The block's region read before the drag, to compare after the drag and after
                // Undo.
                Rectangle before = bounds(vendor.Region);
                Control overlay = Ui.Get<Control>(Ui.Get<object>(view, "_imageView"), "_overlay");
                Rectangle shown = regions(view).First(r => r.EngineBlock == vendor).BlockOffsetScaledBounds;
                // Starts at the block's centre on screen and moves 40 right and 30 down. The check
                // only asks the region to move more than 30 and 20, not by the exact offset.
                Point from = overlay.PointToScreen(new Point(shown.Left + shown.Width / 2, shown.Top + shown.Height / 2));

                Mouse.ClickAndDrag(from, new Point(from.X + 40, from.Y + 30));

                Rectangle moved = bounds(vendor.Region);
                Assert.True(moved.Left - before.Left > 30 && moved.Top - before.Top > 20, before + " moved to " + moved);
                Assert.True(view.CanUndo);
                view.Undo();
                Assert.Equal(before, bounds(vendor.Region));
                // After Undo, both the engine region and the region shown on the view are back at
                // the old place.
                Assert.Equal(before.Location, regions(view).First(r => r.EngineBlock == vendor).BlockBounds.Location);
            });
        }

        private static Rectangle bounds(IRegion region)
        {
            // Builds the rectangle from index 0 of the region, with the indexer value as the left
            // edge.
            return Rectangle.FromLTRB(region[0], region.get_Top(0), region.get_Right(0), region.get_Bottom(0));
        }

        /// <summary>
        /// A click, then a drag from the same point, with the left button (X's XTEST extension,
        /// which Xvfb has), while the calling UI thread handles its messages.
        /// </summary>
        private static class Mouse
        {
            [DllImport("libX11.so.6")]
            private static extern IntPtr XOpenDisplay(IntPtr name);

            [DllImport("libX11.so.6")]
            private static extern int XCloseDisplay(IntPtr display);

            [DllImport("libX11.so.6")]
            private static extern int XFlush(IntPtr display);

            [DllImport("libXtst.so.6")]
            private static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, IntPtr delay);

            [DllImport("libXtst.so.6")]
            private static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, IntPtr delay);

            /// <summary>
            /// Events come from a worker thread because the UI thread must keep running DoEvents to
            /// receive them. It polls until the worker ends, then pumps once more.
            /// </summary>
            public static void ClickAndDrag(Point from, Point to)
            {
                Thread hand = new Thread(() =>
                {
                    IntPtr display = XOpenDisplay(IntPtr.Zero);
                    // Each step flushes the display and waits 100 ms, so each event is handled
                    // before the next.
                    Action<Action> step = act => { act(); XFlush(display); Thread.Sleep(100); };
                    step(() => XTestFakeMotionEvent(display, -1, from.X, from.Y, IntPtr.Zero));
                    // Press, release, then press again: first a click on the block, then the held
                    // button for the drag. Screen -1 means the current screen in XTEST.
                    step(() => XTestFakeButtonEvent(display, 1, true, IntPtr.Zero));
                    step(() => XTestFakeButtonEvent(display, 1, false, IntPtr.Zero));
                    step(() => XTestFakeButtonEvent(display, 1, true, IntPtr.Zero));
                    // Eight moves along the line with integer division. For a 40 by 30 drag, step
                    // 1 is (+5, +3) and step 8 reaches (+40, +30).
                    for (int i = 1; i <= 8; i++)
                    {
                        step(() => XTestFakeMotionEvent(display, -1, from.X + (to.X - from.X) * i / 8, from.Y + (to.Y - from.Y) * i / 8, IntPtr.Zero));
                    }
                    step(() => XTestFakeButtonEvent(display, 1, false, IntPtr.Zero));
                    // Waits before closing the display so the last events can be handled.
                    Thread.Sleep(300);
                    XCloseDisplay(display);
                });
                hand.Start();
                // Polls every 10 ms while handling messages until the worker thread ends.
                while (hand.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Application.DoEvents();
            }
        }
    }
}
