/*
 * Drives a BatchView on a real form, loaded with a batch of the sample invoices, and checks its
 * tiles, selection, commands, drag and drop and arrow keys against the batch's documents and
 * pages. Each test hands a lambda to withBatchView, which builds the engine, batch, form and view,
 * runs the lambda, and hands back the strings it collected so the test can check them after the
 * form is gone. The helpers name the view's inner members as strings, such as _documentsPanel and
 * _controlsManager, so those names must stay in step with the view. Selection and drops go through
 * the view's own controller and handlers, not through real mouse input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FCEngine;
using FCEngine.VisualComponents;
using Sample;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 012's BatchView on a form, as 005 and 007 host it, showing a batch of the sample project
    /// made from the three sample invoices.
    /// </summary>
    public class BatchViewTests
    {
        /// <summary>
        /// Builds a batch of the sample invoices from samples, recognized or not, and shows it in a
        /// docked BatchView that allows drops and uses small thumbnails. It runs action inside
        /// Ui.ClosingMessageBoxes, together with fileToOpen, and copies the returned list out to
        /// messages. The local shown is needed because an out parameter can't be assigned inside
        /// the lambda given to Ui.Run.
        /// </summary>
        private static void withBatchView(string samples, bool recognized, Action<BatchView, IBatch> action, out List<string> messages, string fileToOpen = null)
        {
            List<string> shown = null;
            Ui.Run(() =>
            {
                EngineLoader loader = new EngineLoader();
                // The tests expect three documents titled Invoices_1.tif to Invoices_3.tif, in
                // that order.
                IBatch batch = SamplesEnvironment.InvoiceBatch(loader.Engine, samples, recognized, 1, 2, 3);
                // The finally closes the project and disposes the loader even when an assertion
                // inside action throws.
                try
                {
                    using (Form form = new Form())
                    {
                        BatchView view = new BatchView();
                        view.Dock = DockStyle.Fill;
                        view.AllowDrop = true;
                        // Engine, size and docking are set and the form is shown before Batch is
                        // assigned; Batch is set last.
                        view.Engine = loader.Engine;
                        view.ThumbnailSize = ThumbnailSize.Small;
                        form.Controls.Add(view);
                        form.Show();
                        view.Batch = batch;
                        shown = Ui.ClosingMessageBoxes(() => action(view, batch), fileToOpen);
                        // Detaching the batch happens inside the using, before the form is
                        // disposed and before the finally closes the project.
                        view.Batch = null;
                    }
                }
                finally
                {
                    batch.Project.Close();
                    loader.Dispose();
                }
            });
            messages = shown;
        }

        /// <summary>
        /// Document tiles in display order; tests index them in the same order as batch.Documents.
        /// </summary>
        private static List<Control> documentTiles(BatchView view)
        {
            return Ui.Get<Control>(view, "_documentsPanel").Controls.Cast<Control>().ToList();
        }

        /// <summary>
        /// Page tiles of one document tile, in the order the tests compare with that document's
        /// pages.
        /// </summary>
        private static List<Control> pageTiles(Control documentTile)
        {
            return Ui.Get<Control>(documentTile, "_pagesPanel").Controls.Cast<Control>().ToList();
        }

        private static List<IPage> pagesOf(IDocument document)
        {
            // Copies the pages into a list by index 0 to Count - 1, so Assert.Equal compares them
            // element by element with expected arrays.
            return Enumerable.Range(0, document.Pages.Count).Select(i => document.Pages[i]).ToList();
        }

        private static object selectionOf(BatchView view)
        {
            return Ui.Get<object>(Ui.Get<object>(view, "_controlsManager"), "SelectionController");
        }

        /// <summary>
        /// Selects these tiles alone, as a click and Ctrl+clicks do.
        /// </summary>
        private static void select(BatchView view, params Control[] tiles)
        {
            // Clearing first makes the result independent of what an earlier step left selected;
            // with no tiles the selection ends empty, which the Export test uses to export the
            // whole batch.
            Ui.Call(selectionOf(view), "Clear");
            foreach (Control tile in tiles)
            {
                // Keys.Control makes each tile add to the selection instead of replacing it, so
                // several tiles end up selected together.
                Ui.Call(selectionOf(view), "UpdateSelection", tile, Keys.Control);
            }
        }

        /// <summary>
        /// Drops what a drag of the selected tiles carries at this point of a tile.
        /// </summary>
        private static DragDropEffects drop(BatchView view, Control tile, Point point)
        {
            // The payload is built from the current selection, so select must be called before
            // drop.
            object items = Ui.Call(Ui.Get<object>(view, "_controlsManager"), "GetDragItemsFromSelection");
            // DragEventArgs takes screen coordinates, so the tile-relative point is converted. The
            // side of the tile it falls on decides the insert position: the drop test uses x = 5
            // for before and Width - 5 for after.
            Point screen = tile.PointToScreen(point);
            // Allowed and proposed effects are both Move, with no key state.
            DragEventArgs e = new DragEventArgs(new DataObject(items), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
            // DragOver runs before DragDrop as in a real drag; the result is whatever Effect the
            // handlers left in e.
            Ui.Call(view, "dropTarget_DragOver", tile, e);
            Ui.Call(view, "dropTarget_DragDrop", tile, e);
            // Lets queued UI work from the drop run before the test looks at the tiles.
            Application.DoEvents();
            return e.Effect;
        }

        [Fact]
        public void ARecognizedBatchShowsATilePerDocumentWithItsPages()
        {
            List<string> messages;
            withBatchView(SamplesEnvironment.FreshSamples(), true, (view, batch) =>
            {
                List<Control> documents = documentTiles(view);
                Assert.Equal(3, documents.Count);
                for (int i = 0; i < documents.Count; i++)
                {
                    // Each tile must hold the very same document object, not an equal copy.
                    Assert.Same(batch.Documents[i], Ui.Get<IDocument>(documents[i], "Document"));
                    Assert.Equal("Invoices_" + (i + 1) + ".tif", Ui.Get<Label>(documents[i], "_title").Text);
                    List<Control> pages = pageTiles(documents[i]);
                    Assert.Equal(pagesOf(batch.Documents[i]), pages.Select(page => Ui.Get<IPage>(page, "Page")));
                    // Every page tile needs a thumbnail. With the recognized batch, every page
                    // also shows the Invoice_eng page type.
                    Assert.All(pages, page => Assert.NotNull(Ui.Get<Image>(page, "ThumbnailImage")));
                    Assert.All(pages, page => Assert.Equal("Invoice_eng", Ui.Get<Label>(page, "_pageTypeName").Text));
                }
            }, out messages);

            // messages is read only after withBatchView returns; an empty list means nothing was
            // reported while the action ran.
            Assert.Empty(messages);
        }

        [Fact]
        public void DoubleClickingADocumentOrAPageNamesItToTheHost()
        {
            List<string> clicks = new List<string>();
            // expected is filled inside the action, where the document IDs are known, and compared
            // after the view is gone.
            List<string> expected = null;
            List<string> messages;
            withBatchView(SamplesEnvironment.FreshSamples(), false, (view, batch) =>
            {
                view.DocumentDoubleClick += (sender, e) => clicks.Add("document " + e.Document.ID);
                view.PageDoubleClick += (sender, e) => clicks.Add("page " + e.Page.ID + " of " + e.ParentDocument.ID);
                Control second = documentTiles(view)[1];
                // A document's double-click is raised on its _header control, a page's on the page
                // tile itself.
                Ui.Call(Ui.Get<Control>(second, "_header"), "OnDoubleClick", EventArgs.Empty);
                Ui.Call(pageTiles(second)[0], "OnDoubleClick", EventArgs.Empty);

                IDocument document = batch.Documents[1];
                expected = new List<string> { "document " + document.ID, "page " + document.Pages[0].ID + " of " + document.ID };
                // Double-clicking the page also leaves that page as the only selected one.
                Assert.Equal(new[] { document.Pages[0] }, view.SelectedPages);
            }, out messages);

            Assert.Equal(expected, clicks);
        }

        [Fact]
        public void DeleteTakesOutTheSelectedPagesAndDocumentsUnlessCommandExecutingCancels()
        {
            List<string> events = new List<string>();
            List<string> messages;
            withBatchView(SamplesEnvironment.FreshSamples(), false, (view, batch) =>
            {
                // The first Delete is cancelled by the CommandExecuting handler, so batch and
                // tiles keep three documents; cancel then flips to false for the second.
                bool cancel = true;
                view.CommandExecuting += (sender, e) => { events.Add("executing " + e.Command); e.Cancel = cancel; };
                view.CommandExecuted += (sender, e) => events.Add("executed " + e.Command);
                view.DocumentsCollectionChanged += (sender, e) => events.Add("documents changed");
                List<Control> documents = documentTiles(view);
                // Selects the first page of document 0 and the whole of document 2. Deleting the
                // only page of document 0 removes that document too, leaving only Invoices_2.tif.
                select(view, pageTiles(documents[0])[0], documents[2]);

                view.DoCommand(BatchView.Commands.Delete);
                Assert.Equal(3, batch.Documents.Count);
                Assert.Equal(3, documentTiles(view).Count);

                cancel = false;
                view.DoCommand(BatchView.Commands.Delete);
                Assert.Equal(1, batch.Documents.Count);
                Assert.Equal("Invoices_2.tif", batch.Documents[0].Title);
                Assert.Same(batch.Documents[0], Ui.Get<IDocument>(documentTiles(view).Single(), "Document"));
                // A cancelled command raises only executing; the accepted one raises executing,
                // then documents changed, then executed.
                Assert.Equal(new[] { "executing Delete", "executing Delete", "documents changed", "executed Delete" }, events);
            }, out messages);

            Assert.Empty(messages);
        }

        [Fact]
        public void DuplicateAddsACopyOfADocumentAndMergeJoinsThePagesToTheFirstDocument()
        {
            List<string> messages;
            withBatchView(SamplesEnvironment.FreshSamples(), false, (view, batch) =>
            {
                select(view, documentTiles(view)[1]);
                // Duplicating document 1 appends the copy at index 3; its page is a new object
                // with the same original image path.
                view.DoCommand(BatchView.Commands.DuplicateDocument);
                Assert.Equal(4, batch.Documents.Count);
                IPage copied = batch.Documents[3].Pages[0];
                Assert.NotSame(batch.Documents[1].Pages[0], copied);
                Assert.Equal(batch.Documents[1].Pages[0].OriginalImagePath, copied.OriginalImagePath);

                IPage first = batch.Documents[0].Pages[0];
                List<Control> documents = documentTiles(view);
                // Merge takes the selected document 0 and the copy's page. The merged document
                // keeps the first position, holding its own page and then the copy's. The emptied
                // copy disappears, so the page counts read 2, 1, 1.
                select(view, documents[0], pageTiles(documents[3])[0]);
                view.DoCommand(BatchView.Commands.MergeDocuments);
                Assert.Equal(3, batch.Documents.Count);
                Assert.Equal(new[] { first, copied }, pagesOf(batch.Documents[0]));
                Assert.Equal(new[] { 2, 1, 1 }, documentTiles(view).Select(document => pageTiles(document).Count));
            }, out messages);

            Assert.Empty(messages);
        }

        [Fact]
        public void DroppedPagesGoBeforeThePageUnderTheMouseFromAnotherDocumentOrTheirOwn()
        {
            List<string> messages;
            withBatchView(SamplesEnvironment.FreshSamples(), false, (view, batch) =>
            {
                IPage first = batch.Documents[0].Pages[0];
                IPage third = batch.Documents[2].Pages[0];
                List<Control> documents = documentTiles(view);
                Control firstTile = pageTiles(documents[0])[0];
                // Drops document 2's page at (5, 5) on document 0's page tile. It lands before
                // that page, and document 2, now empty, is removed, leaving two documents.
                select(view, pageTiles(documents[2])[0]);
                Assert.Equal(DragDropEffects.Move, drop(view, firstTile, new Point(5, 5)));
                Assert.Equal(new[] { third, first }, pagesOf(batch.Documents[0]));
                Assert.Equal(2, batch.Documents.Count);

                // Tiles are fetched again because the drop rebuilt them. Index 1 of document 0 now
                // holds first, so dropping the still selected third near the tile's right edge
                // puts it after first.
                firstTile = pageTiles(documentTiles(view)[0])[1];
                drop(view, firstTile, new Point(firstTile.Width - 5, 5));
                Assert.Equal(new[] { first, third }, pagesOf(batch.Documents[0]));
                Assert.Equal(new[] { 2, 1 }, documentTiles(view).Select(document => pageTiles(document).Count));
                // The dragged page stays selected after both drops.
                Assert.Equal(new[] { third }, view.SelectedPages);
            }, out messages);

            Assert.Empty(messages);
        }

        [Fact]
        public void LoadImagesAddsTheChosenImageAndRecognizeReadsTheSelectedDocument()
        {
            string samples = SamplesEnvironment.FreshSamples();
            List<string> messages;
            withBatchView(samples, false, (view, batch) =>
            {
                // LoadImages appends the image passed as fileToOpen as a fourth, unrecognized
                // document.
                view.DoCommand(BatchView.Commands.LoadImages);
                Assert.Equal(4, batch.Documents.Count);
                Assert.Equal(4, documentTiles(view).Count);
                Assert.Null(batch.Documents[3].DocumentDefinition);

                select(view, documentTiles(view)[3]);
                // Recognize acts only on the selected document, so document 0 stays without a
                // definition.
                view.DoCommand(BatchView.Commands.Recognize);
                Assert.Equal("Invoice_eng", batch.Documents[3].DocumentDefinition.Name);
                Assert.Null(batch.Documents[0].DocumentDefinition);
            }, out messages, Path.Combine(samples, "SampleImages", "Invoices_2.tif"));

            Assert.Empty(messages);
        }

        [Fact]
        public void ExportWritesTheSelectedDocumentsOrTheWholeBatchToTheProjectsExportFolder()
        {
            string samples = SamplesEnvironment.FreshSamples();
            string exportFolder = Path.Combine(samples, "SampleProject", "Export");
            List<string> exported = new List<string>();
            List<string> messages;
            withBatchView(samples, false, (view, batch) =>
            {
                select(view, documentTiles(view)[1]);
                view.DoCommand(BatchView.Commands.Export);
                // Names are sorted so the comparison doesn't depend on directory order; the first
                // export's file is still present after the second.
                exported.Add(string.Join(" ", Directory.GetFiles(exportFolder).Select(Path.GetFileName).OrderBy(name => name)));

                // select with no tiles clears the selection, and Export then writes every
                // document.
                select(view);
                view.DoCommand(BatchView.Commands.Export);
                exported.Add(string.Join(" ", Directory.GetFiles(exportFolder).Select(Path.GetFileName).OrderBy(name => name)));
            }, out messages);

            Assert.Empty(messages);
            Assert.Equal(new[] { "Invoices_2_2.xml", "Invoices_1_1.xml Invoices_2_2.xml Invoices_3_3.xml" }, exported);
        }

        [Fact]
        public void AnImageTheEngineCantReadIsReportedAndNothingIsAdded()
        {
            string samples = SamplesEnvironment.FreshSamples();
            List<string> executed = new List<string>();
            List<string> messages;
            withBatchView(samples, false, (view, batch) =>
            {
                view.CommandExecuted += (sender, e) => executed.Add(e.Command.ToString());
                // Goes through the menu item's click handler instead of DoCommand, with the
                // project file given as the image to open. The failure must yield exactly one
                // message and no CommandExecuted.
                Ui.Call(view, "commandMenuItem_Click", Ui.Get<ToolStripItem>(view, "_loadImagesMenuItem"), EventArgs.Empty);
                Assert.Equal(3, batch.Documents.Count);
                Assert.Equal(3, documentTiles(view).Count);
            }, out messages, Path.Combine(samples, "SampleProject", "Invoices_eng.fcproj"));

            Assert.StartsWith("Can't open image file ", messages.Single());
            Assert.Empty(executed);
        }

        [Fact]
        public void ArrowKeysMoveTheSelectionAcrossDocuments()
        {
            List<string> messages;
            withBatchView(SamplesEnvironment.FreshSamples(), false, (view, batch) =>
            {
                List<Control> documents = documentTiles(view);
                Control first = pageTiles(documents[0])[0];
                // A left mouse-down at (5, 5) on the first page tile selects that page alone.
                Ui.Call(first, "mouseDownHandler", first, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Application.DoEvents();
                Assert.Equal(new[] { batch.Documents[0].Pages[0] }, view.SelectedPages);

                // With one page per document, Right steps from document 0's page to document 1's
                // and Down from document 1's to document 2's. DoEvents runs after each key before
                // the selection is read.
                Ui.Call(first, "ProcessDialogKey", Keys.Right);
                Application.DoEvents();
                Assert.Equal(new[] { batch.Documents[1].Pages[0] }, view.SelectedPages);

                Ui.Call(pageTiles(documents[1])[0], "ProcessDialogKey", Keys.Down);
                Application.DoEvents();
                Assert.Equal(new[] { batch.Documents[2].Pages[0] }, view.SelectedPages);
            }, out messages);

            Assert.Empty(messages);
        }
    }
}
