/*
 * Drives the invoice sample's main form the way a user would. Each test gets a fresh samples copy,
 * builds the form on its own STA thread and loads the empty project. It then opens documents
 * through the BatchView, presses the form's buttons through their private handlers, and reads back
 * text boxes and field values. Modal dialogs are answered from a polling timer while the button's
 * handler waits, and message boxes are closed and recorded, so every test asserts that none
 * appeared. The extern alias keeps this program's Sample.MainForm apart from the one the
 * multi-core tests name plainly.
 */
extern alias InvoiceSample;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FCEngine;
using FCEngine.VisualComponents;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 007_Sample: the invoice project in 012's BatchView and DocumentView, the vendor look-up,
    /// recognition and training.
    /// </summary>
    public class InvoiceSampleTests
    {
        /// <summary>
        /// Makes the main form as Main does, on fresh samples, and loads the empty project.
        /// </summary>
        private static void withLoadedProject(Action<Form> action, out List<string> messages)
        {
            // The registry's SamplesFolder must point at the new copy before the form is made, so
            // everything the form reads and writes is in this test's own folder.
            SamplesEnvironment.FreshSamples();
            // An out parameter can't be used inside a lambda, so the texts go into a local and are
            // copied out once the UI thread has been joined.
            List<string> shown = null;
            Ui.Run(() =>
            {
                shown = Ui.ClosingMessageBoxes(() =>
                {
                    using (Form form = new InvoiceSample::Sample.MainForm())
                    {
                        form.Show();
                        // Called with a null sender, as the button's Click event would call it;
                        // the action then sees the form with the project already loaded.
                        Ui.Call(form, "loadEmptyProjectButton_Click", null, EventArgs.Empty);
                        // The action runs inside the using block, so it must read everything it
                        // needs before the form is disposed, and any message boxes it causes are
                        // still closed and recorded.
                        action(form);
                    }
                });
            });
            messages = shown;
        }

        private static IDocument document(Form form, string title)
        {
            // currentBatch is read from the form on each call, so after another project is loaded
            // the lookup reaches the new batch.
            IDocuments documents = Ui.Get<IBatch>(form, "currentBatch").Documents;
            // The documents are only reachable by position, so positions 0 to Count - 1 are mapped
            // to documents; Single throws, failing the test, when no title or more than one
            // matches.
            return Enumerable.Range(0, documents.Count).Select(i => documents[i]).Single(d => d.Title == title);
        }

        /// <summary>
        /// Double-clicks the document's title in the BatchView.
        /// </summary>
        private static void open(Form form, string title)
        {
            // Searches the whole control tree under the BatchView, so a title label nested in any
            // panel is found; the first Label whose text equals the title exactly wins.
            Control label = controls(Ui.Get<BatchView>(form, "batchView")).First(control => control is Label && control.Text == title);
            // OnDoubleClick is protected, so it is reached by reflection; it raises the label's
            // DoubleClick event as a real double-click would.
            Ui.Call(label, "OnDoubleClick", EventArgs.Empty);
        }

        private static IEnumerable<Control> controls(Control parent)
        {
            // Yields each control before its own children, a pre-order walk: for a panel P holding
            // a label L the order is P, then L.
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in controls(control))
                    yield return child;
            }
        }

        private static string text(Form form, string textBox)
        {
            return Ui.Get<TextBox>(form, textBox).Text;
        }

        private static string value(IDocument document, params string[] path)
        {
            // The first name is a section and each later name is a child of the field before it;
            // for "Invoice Layout", "Vendor", "VendorId" that is the section, its Vendor field,
            // then VendorId.
            IField field = document.Sections.FindByName(path[0]);
            foreach (string name in path.Skip(1))
                field = field.Children.FindByName(name);
            return field.Value.AsString;
        }

        /// <summary>
        /// Runs the action while a timer hands the dialog of the given type to the handler until
        /// the handler says it is done.
        /// </summary>
        private static void withDialog(string typeName, Func<Form, bool> handler, Action action)
        {
            // This is the Windows Forms timer, which ticks on this UI thread and only while the
            // action pumps messages, for example while a handler sits in a modal dialog.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // Polls every 200 ms for a visible form whose type name matches; a dialog that
                // isn't shown yet is picked up on a later tick.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
                // A handler that returns false leaves the timer running and is called again on
                // later ticks, which lets it wait for the dialog to reach the state it needs.
                if (dialog != null && handler(dialog))
                {
                    timer.Stop();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopping in finally keeps the timer from handling later dialogs even when the
                // action throws or the handler never returned true.
                timer.Stop();
                timer.Dispose();
            }
        }

        [Fact]
        public void LoadEmptyProjectMakesARecognizedBatchInTheBatchView()
        {
            List<string> definitions = null;
            bool shown = false, trainedEnabled = false;
            string samples = null;
            List<string> messages;

            withLoadedProject(form =>
            {
                IBatch batch = Ui.Get<IBatch>(form, "currentBatch");
                definitions = Enumerable.Range(0, batch.Documents.Count).Select(i => batch.Documents[i].DocumentDefinition.Name).ToList();
                shown = Ui.Get<BatchView>(form, "batchView").Batch == batch;
                trainedEnabled = Ui.Get<Button>(form, "loadTrainedProjectButton").Enabled;
                samples = FceConfig.GetSamplesFolder();
            }, out messages);

            Assert.Empty(messages);
            // Four documents, each using the Invoices_UK definition.
            Assert.Equal(Enumerable.Repeat("Invoices_UK", 4), definitions);
            Assert.True(shown);
            Assert.True(trainedEnabled);
            // The trained project file must be present under the samples folder the form itself
            // reports.
            Assert.True(File.Exists(Path.Combine(samples, "SampleInvoiceProjects/Trained/Invoices_UK/Invoices_UK.fcproj")));
        }

        [Fact]
        public void OpeningADocumentShowsTheVendorAndBusinessUnitIdsRecognitionFound()
        {
            string vendorId = null, buId = null;
            bool shown = false;
            List<string> messages;

            withLoadedProject(form =>
            {
                open(form, "Invoices_UK_2.tif");
                vendorId = text(form, "vendorIdTextBox");
                buId = text(form, "BUIdTextBox");
                // A reference comparison: the DocumentView must hold the very document of the
                // current batch that has this title.
                shown = Ui.Get<DocumentView>(form, "documentView").Document == document(form, "Invoices_UK_2.tif");
            }, out messages);

            Assert.Empty(messages);
            Assert.True(shown);
            Assert.Equal("V1002", vendorId);
            Assert.Equal("BU-MAN", buId);
        }

        [Fact]
        public void FindVendorListsTheMatchingRecordsAndOkWritesTheIdIntoTheDocument()
        {
            // Invoice 3 prints "Limited" where the record says "Ltd": recognition finds no vendor.
            string before = null, after = null, stored = null, title = null;
            List<string> rows = null;
            List<string> messages;

            withLoadedProject(form =>
            {
                open(form, "Invoices_UK_3.tif");
                before = text(form, "vendorIdTextBox");
                // The handler fills in the query, runs the search, records the Id cell of every
                // result row and accepts the first row.
                withDialog("LookUpForm", dialog =>
                {
                    title = dialog.Text;
                    Ui.Get<TextBox>(dialog, "queryTextBox").Text = "thames reading";
                    Ui.Call(dialog, "findButton_Click", null, EventArgs.Empty);
                    DataGridView grid = Ui.Get<DataGridView>(dialog, "resultsGridView");
                    rows = grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["Id"].Value).ToList();
                    grid.Rows[0].Selected = true;
                    // Setting Selected in code raises no Click, so the grid's click handler is
                    // called by hand before OK, as a user's click on the row would.
                    Ui.Call(dialog, "resultsGridView_Click", null, EventArgs.Empty);
                    Ui.Get<Button>(dialog, "okButton").PerformClick();
                    // Returning true stops the timer, so the dialog is handled only once.
                    return true;
                }, () => Ui.Call(form, "findVendorButton_Click", null, EventArgs.Empty));
                after = text(form, "vendorIdTextBox");
                // Checks that the ID reached the document's VendorId field and not only the text
                // box.
                stored = value(document(form, "Invoices_UK_3.tif"), "Invoice Layout", "Vendor", "VendorId");
            }, out messages);

            Assert.Empty(messages);
            Assert.Equal("", before);
            Assert.Equal("Find Vendor", title);
            Assert.Equal(new[] { "V1003" }, rows);
            Assert.Equal("V1003", after);
            Assert.Equal("V1003", stored);
        }

        [Fact]
        public void RecognizeKeepsTheDocumentOpenAndShowsWhatItReadAgain()
        {
            string edited = null, after = null;
            bool stillOpen = false;
            List<string> messages;

            withLoadedProject(form =>
            {
                open(form, "Invoices_UK_1.tif");
                IDocument invoice = document(form, "Invoices_UK_1.tif");
                // Writes a different vendor ID straight into the field through the form's private
                // invoiceWrapper; the parts of the field path are separated by backslashes.
                Ui.Call(Ui.Get<object>(form, "invoiceWrapper"), "SetTextFieldValue", "Invoice Layout\\Vendor\\VendorId", "V1006");
                // Refreshes the form's controls from the document, so edited shows the written
                // V1006.
                Ui.Call(form, "updateControlsState");
                edited = text(form, "vendorIdTextBox");
                Ui.Call(form, "recognizeDocumentButton_Click", null, EventArgs.Empty);
                after = text(form, "vendorIdTextBox");
                // The reference checks and the write lock together show that recognizing neither
                // closed nor swapped the open document.
                stillOpen = Ui.Get<IDocument>(form, "currentDocument") == invoice && Ui.Get<DocumentView>(form, "documentView").Document == invoice
                    && invoice.LockType == LockTypeEnum.LockType_Write;
            }, out messages);

            Assert.Empty(messages);
            Assert.Equal("V1006", edited);
            Assert.True(stillOpen);
            // Recognizing again replaced the written V1006 with the vendor ID read from the image.
            Assert.Equal("V1001", after);
        }

        [Fact]
        public void TrainKeepsTheVendorsFieldPlacesAndTheVendorsNextInvoiceIsReadThere()
        {
            // Pennine's invoices have their number, date and total where the definition doesn't look.
            List<string> trace = null;
            int progress = 0;
            string before = null, after = null;
            List<string> messages;

            withLoadedProject(form =>
            {
                open(form, "Invoices_UK_2.tif");
                IEngine engine = Ui.Get<IEngine>(form, "engine");
                IFields fields = document(form, "Invoices_UK_2.tif").Sections.FindByName("Invoice Layout").Children;
                // For each field, the first block's region becomes one rectangle from (750, Top)
                // to (1000, Top + 35), e.g. 365 to 400 for InvoiceNumber, and the field gets the
                // value printed there; Total is left untouched.
                foreach (var place in new[] { new { Name = "InvoiceNumber", Value = "PPS-5521", Top = 365 }, new { Name = "InvoiceDate", Value = "03/02/2026", Top = 455 } })
                {
                    IRegion region = engine.CreateRegion();
                    region.AddRect(750, place.Top, 1000, place.Top + 35);
                    fields.FindByName(place.Name).Blocks.Item(0).Region = region;
                    Ui.Call(Ui.Get<object>(form, "invoiceWrapper"), "SetTextFieldValue", "Invoice Layout\\" + place.Name, place.Value);
                }
                withDialog("TrainingProcessDialog", dialog =>
                {
                    // Returning false keeps the timer polling, so the trace and progress are read
                    // only once the Close button is enabled.
                    if (!Ui.Get<Button>(dialog, "closeButton").Enabled)
                        return false;
                    trace = Ui.Get<ListBox>(dialog, "messagesListBox").Items.Cast<string>().ToList();
                    progress = Ui.Get<ProgressBar>(dialog, "progressBar").Value;
                    Ui.Get<Button>(dialog, "closeButton").PerformClick();
                    return true;
                }, () => Ui.Call(form, "trainDocumentButton_Click", null, EventArgs.Empty));
                // The trained project replaces the empty one, so invoice 4 is opened from the new
                // batch.
                Ui.Call(form, "loadTrainedProjectButton_Click", null, EventArgs.Empty);
                open(form, "Invoices_UK_4.tif");
                // Read before recognizing: in the trained project invoice 4's number starts empty.
                before = value(document(form, "Invoices_UK_4.tif"), "Invoice Layout", "InvoiceNumber");
                Ui.Call(form, "recognizeDocumentButton_Click", null, EventArgs.Empty);
                after = value(document(form, "Invoices_UK_4.tif"), "Invoice Layout", "InvoiceNumber") + " " + value(document(form, "Invoices_UK_4.tif"), "Invoice Layout", "InvoiceDate");
            }, out messages);

            Assert.Empty(messages);
            Assert.Contains("Warning: Field 'Invoice Layout\\Total' is empty: its place is not trained.", trace);
            Assert.Contains("2 field places kept for vendor V1002.", trace);
            Assert.Equal(100, progress);
            Assert.Equal("", before);
            // After recognition, the number and the date both come from the places kept by
            // training.
            Assert.Equal("PPS-5602 17/03/2026", after);
        }
    }
}
