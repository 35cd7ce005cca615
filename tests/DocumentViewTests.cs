/*
 * Drives a DocumentView on sample invoices, checking which presenter each field gets, the values
 * shown, edits, undo and redo, rule errors and selection. withDocumentView makes a fresh samples
 * copy, recognizes one invoice in a new batch, opens its document, puts a DocumentView with the
 * engine set into a shown form and runs the test body. The body stores what it sees in locals, and
 * those are asserted only after withDocumentView returns. presenters, presenterOf and shownValue
 * find controls and read them, type sends one key to a RichTextBox, and pump lets queued messages
 * run. Before reading a field after a text edit, the tests move focus to Total and pump.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FCEngine;
using FCEngine.VisualComponents;
using Sample;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 012's DocumentView on a sample invoice, recognized by the stand-in as 005 and 007 do it.
    /// </summary>
    public class DocumentViewTests
    {
        /// <summary>
        /// Checks that typing "7" after "INV-10231" makes "INV-102317", and that one view-level
        /// Undo restores both the field and the box.
        /// </summary>
        [Fact]
        public void AnOpenDocumentShowsAPresenterPerFieldWithItsValueAndUndoBringsAnEditedValueBack()
        {
            // These stay null unless the body runs, so a body that never runs fails the asserts
            // below.
            Dictionary<string, string> kinds = null;
            List<string> wrongValues = null;
            string shown = null, edited = null, undone = null, shownAfterUndo = null;

            withDocumentView(1, true, (view, document) =>
            {
                view.Document = document;
                // ToDictionary throws on a duplicate key, so this also requires no field name to
                // appear on two presenters.
                kinds = presenters(view).ToDictionary(presenter => Ui.Get<IField>(presenter, "Field").Name, presenter => presenter.GetType().Name);
                // A field whose Value is null expects null, which shownValue returns for a text
                // presenter. A grid passes only when its table field's AsString is also null, and
                // a picture with an image only when its field's AsString is "".
                wrongValues = presenters(view).Where(presenter => shownValue(presenter) != Ui.Get<IField>(presenter, "Field").Value?.AsString)
                    .Select(presenter => Ui.Get<IField>(presenter, "Field").Name).ToList();

                Control invoiceNumber = presenterOf(view, "InvoiceNumber");
                RichTextBox box = Ui.Get<RichTextBox>(invoiceNumber, "ContentControl");
                shown = box.Text;
                box.Focus();
                // The caret goes to the end because nothing is selected, so "INV-10231" becomes
                // "INV-102317" in the box.
                type(box, box.Text.Length, "7");
                // The field is read only after focus moves to another presenter and the queued
                // messages have run.
                presenterOf(view, "Total").Focus();
                pump();
                edited = Ui.Get<IField>(invoiceNumber, "Field").Value.AsString;
                // The undo is asked of the view, not of the RichTextBox.
                view.Undo();
                undone = Ui.Get<IField>(invoiceNumber, "Field").Value.AsString;
                shownAfterUndo = box.Text;
            });

            // Eleven entries, the Invoice group among them, because presenters also lists groups
            // and nested presenters.
            Assert.Equal(new Dictionary<string, string>
            {
                { "Invoice", "GroupPresenter" }, { "Vendor", "TextFieldPresenter" }, { "InvoiceNumber", "TextFieldPresenter" },
                { "InvoiceDate", "TextFieldPresenter" }, { "LineItems", "TableFieldPresenter" }, { "Total", "TextFieldPresenter" },
                { "OrderNumber", "TextFieldPresenter" }, { "Paid", "CheckmarkFieldPresenter" }, { "PaymentMethod", "CheckmarkGroupFieldPresenter" },
                { "Notes", "RepeatableFieldPresenter" }, { "Signature", "PictureFieldPresenter" }
            }, kinds);
            Assert.Empty(wrongValues);
            Assert.Equal("INV-10231", shown);
            Assert.Equal("INV-102317", edited);
            Assert.Equal("INV-10231", undone);
            Assert.Equal("INV-10231", shownAfterUndo);
        }

        [Fact]
        public void ADocumentNotOpenedForWritingIsRefused()
        {
            Exception refused = null;
            // Starts at -1 so the Equal(0) below cannot pass unless the body ran.
            int presenterCount = -1;
            IDocument kept = null;

            withDocumentView(1, false, (view, document) =>
            {
                // Record.Exception catches the throw so the body can go on to inspect the view
                // after the refusal.
                refused = Record.Exception(() => view.Document = document);
                presenterCount = presenters(view).Count;
                kept = view.Document;
            });

            Assert.IsType<ArgumentException>(refused);
            Assert.Equal("The document is not opened for writing.", refused.Message);
            Assert.Equal(0, presenterCount);
            Assert.Null(kept);
        }

        [Fact]
        public void AnEditAfterAnUndoDropsTheRedoAndAWordDeletedAtOnceStaysDeleted()
        {
            string afterRedo = null, afterWordDeleted = null, saved = null;
            // Starts true so Assert.False only passes once the body has set it.
            bool redoAfterReopen = true;

            withDocumentView(1, true, (view, document) =>
            {
                view.Document = document;
                Control invoiceNumber = presenterOf(view, "InvoiceNumber");
                RichTextBox box = Ui.Get<RichTextBox>(invoiceNumber, "ContentControl");
                box.Focus();
                // The text goes from "INV-10231" to "INV-102317"; Undo brings it back, and typing
                // "8" then gives "INV-102318".
                type(box, box.Text.Length, "7");
                view.Undo();
                type(box, box.Text.Length, "8");
                // A redo after a fresh edit is expected to leave the text as it is, "INV-102318".
                view.Redo();
                afterRedo = box.Text;

                // Ctrl+Backspace at the end: the box removes the whole word after "INV-".
                box.SelectionStart = box.Text.Length;
                Ui.Call(box, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Control | Keys.Back));
                // In "INV-102318" (10 characters) this selects the six characters from index 4,
                // and clearing them leaves "INV-".
                box.Select(4, box.Text.Length - 4);
                box.SelectedText = "";
                afterWordDeleted = box.Text;
                presenterOf(view, "Total").Focus();
                pump();
                // Expects "INV-" to have reached the field once focus has moved and messages are
                // pumped.
                saved = Ui.Get<IField>(invoiceNumber, "Field").Value.AsString;

                // An undone edit leaves a redo in the box; the document shown again offers none.
                box.Focus();
                type(box, box.Text.Length, "9");
                view.Undo();
                // The same document is assigned again.
                view.Document = document;
                redoAfterReopen = view.CanRedo;
            });

            Assert.Equal("INV-102318", afterRedo);
            Assert.Equal("INV-", afterWordDeleted);
            Assert.Equal("INV-", saved);
            Assert.False(redoAfterReopen);
        }

        /// <summary>
        /// Invoices_3 leaves the required OrderNumber empty; emptying InvoiceNumber adds an error.
        /// </summary>
        [Fact]
        public void EmptiedRequiredFieldsShowRuleErrorsTheFirstIsSelectedAndUndoClearsThem()
        {
            // Names come out in presenter order, so the expected lists depend on InvoiceNumber
            // being listed before OrderNumber.
            List<string> marked = null, markedAfterEdit = null, markedAfterUndo = null;
            // Each starts opposite to its expected value, so a skipped step cannot pass.
            bool hadErrors = false, hasErrorsAfterUndo = true;
            int errorsChanged = 0, errorsChangedBeforeEdit = 0;
            IBlock[] selected = null, invoiceNumberBlocks = null;

            withDocumentView(3, true, (view, document) =>
            {
                // Subscribing before the document is set counts raises caused by loading too; the
                // count saved at 138 separates those from raises caused by the edit.
                view.HasErrorsChanged += delegate { errorsChanged++; };
                view.Document = document;
                marked = presentersWithRuleErrors(view);
                errorsChangedBeforeEdit = errorsChanged;

                Control invoiceNumber = presenterOf(view, "InvoiceNumber");
                RichTextBox box = Ui.Get<RichTextBox>(invoiceNumber, "ContentControl");
                box.Focus();
                box.SelectAll();
                // The selection is not empty, so type leaves it in place and replaces all of it
                // with "".
                type(box, 0, "", Keys.Delete);
                presenterOf(view, "Total").Focus();
                pump();
                markedAfterEdit = presentersWithRuleErrors(view);
                hadErrors = view.DocumentHasErrors;

                // Expects InvoiceNumber to be chosen, since it comes before OrderNumber among the
                // presenters with errors.
                view.SelectFirstFieldWithRuleErrors();
                pump();
                selected = view.SelectedBlocks;
                invoiceNumberBlocks = blocksOf(Ui.Get<IField>(invoiceNumber, "Field"));

                // One undo restores InvoiceNumber's text, leaving OrderNumber's error, so
                // DocumentHasErrors stays true.
                view.Undo();
                markedAfterUndo = presentersWithRuleErrors(view);
                hasErrorsAfterUndo = view.DocumentHasErrors;
            });

            Assert.Equal(new[] { "OrderNumber" }, marked);
            Assert.Equal(new[] { "InvoiceNumber", "OrderNumber" }, markedAfterEdit);
            Assert.True(hadErrors);
            // Only requires at least one raise after the edit, not an exact count.
            Assert.True(errorsChanged > errorsChangedBeforeEdit);
            Assert.Equal(invoiceNumberBlocks, selected);
            Assert.Equal(new[] { "OrderNumber" }, markedAfterUndo);
            Assert.True(hasErrorsAfterUndo);
        }

        [Fact]
        public void CheckmarksTablesAndRepeatedFieldsWriteTheirEditsAndUndoThemOneByOne()
        {
            List<string> values = new List<string>();
            List<string> shown = new List<string>();

            withDocumentView(3, true, (view, document) =>
            {
                view.Document = document;
                Control paymentMethod = presenterOf(view, "PaymentMethod");
                CheckBox paid = Ui.Get<CheckBox>(presenterOf(view, "Paid"), "ContentControl");
                DataGridView lineItems = Ui.Get<DataGridView>(presenterOf(view, "LineItems"), "ContentControl");
                DataGridView notes = Ui.Get<DataGridView>(presenterOf(view, "Notes"), "ContentControl");
                // Reads the two grids' fields from each cell's Tag, then joins the four AsString
                // values with " | " in the same order as shownValues.
                Func<string> fieldValues = () => string.Join(" | ", new[] { Ui.Get<IField>(paymentMethod, "Field"), Ui.Get<IField>(presenterOf(view, "Paid"), "Field"),
                    (IField)lineItems.Rows[0].Cells[1].Tag, (IField)notes.Rows[0].Cells[0].Tag }.Select(field => field.Value.AsString));
                // Reads the controls in the same order and format as fieldValues, so the two
                // strings can be compared directly.
                Func<string> shownValues = () => string.Join(" | ", Ui.Get<Control>(paymentMethod, "ContentControl").Text, paid.Checked ? "true" : "false",
                    lineItems.Rows[0].Cells[1].Value, notes.Rows[0].Cells[0].Value);

                // choosing starts its timer before the click, so the timer is already running when
                // the selection form opens.
                choosing("Card", () => Ui.Get<Button>(paymentMethod, "_buttonSelect").PerformClick());
                paid.Checked = false;
                lineItems.Rows[0].Cells[1].Value = "13";
                notes.Rows[0].Cells[0].Value = "Call first";
                values.Add(fieldValues());
                shown.Add(shownValues());
                // Four undos reverse the four edits newest first: the note, the quantity 13 back
                // to 12, Paid back to true, Card back to Cash. Together with the snapshot before
                // the loop that gives five snapshots.
                for (int i = 0; i < 4; i++)
                {
                    view.Undo();
                    values.Add(fieldValues());
                    shown.Add(shownValues());
                }
            });

            Assert.Equal(new[]
            {
                "Card | false | 13 | Call first",
                "Card | false | 13 | ",
                "Card | false | 12 | ",
                "Card | true | 12 | ",
                "Cash | true | 12 | "
            }, values);
            // After each step the controls must show what the fields hold.
            Assert.Equal(values, shown);
        }

        [Fact]
        public void SelectingAPresenterOrACellSelectsItsFieldsBlocksAndPage()
        {
            List<IPage> pages = new List<IPage>();
            IPage firstPage = null;
            IBlock[] total = null, totalBlocks = null, amount = null, amountBlocks = null;

            withDocumentView(1, true, (view, document) =>
            {
                view.Document = document;
                // Subscribing after the document is set records only the page changes that the two
                // selections cause.
                view.CurrentPageChanged += (sender, e) => pages.Add(e.Page);
                Control presenter = presenterOf(view, "Total");
                presenter.Focus();
                pump();
                total = view.SelectedBlocks;
                totalBlocks = blocksOf(Ui.Get<IField>(presenter, "Field"));

                DataGridView lineItems = Ui.Get<DataGridView>(presenterOf(view, "LineItems"), "ContentControl");
                lineItems.Focus();
                // Selects the third cell of the second line-item row; its Tag holds that cell's
                // field.
                lineItems.CurrentCell = lineItems.Rows[1].Cells[2];
                pump();
                amount = view.SelectedBlocks;
                amountBlocks = blocksOf((IField)lineItems.Rows[1].Cells[2].Tag);
                firstPage = document.Pages[0];
            });

            Assert.Equal(totalBlocks, total);
            Assert.Equal(amountBlocks, amount);
            // Without this, two empty arrays would pass the Equal above.
            Assert.NotEmpty(amount);
            Assert.NotEmpty(pages);
            // Every recorded change must be to the document's first page, the same object.
            Assert.All(pages, page => Assert.Same(firstPage, page));
        }

        /// <summary>
        /// Runs the action while a timer checks only the named value in the ValueSelectionForm it
        /// opens and presses OK.
        /// </summary>
        private static void choosing(string name, Action action)
        {
            // Polls every 200 ms on the UI thread and matches the selection form by type name. It
            // stops at the first hit and checks exactly the items equal to name before pressing
            // OK.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "ValueSelectionForm");
                if (form != null)
                {
                    timer.Stop();
                    CheckedListBox list = Ui.Get<CheckedListBox>(form, "_lstValues");
                    for (int i = 0; i < list.Items.Count; i++)
                        list.SetItemChecked(i, (string)list.Items[i] == name);
                    Ui.Get<Button>(form, "btnOK").PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing in finally stops the timer even if the action throws or the form never
                // appears.
                timer.Dispose();
            }
        }

        private static IBlock[] blocksOf(IField field)
        {
            // Copies the blocks into an array so Assert.Equal compares them element by element.
            return Enumerable.Range(0, field.Blocks.Count).Select(i => field.Blocks.Item(i)).ToArray();
        }

        /// <summary>
        /// Recognizes Invoices_N.tif in a new batch of the sample project, opens its document as
        /// given (for writing or not) and hands it with a DocumentView, shown in a form, to the action.
        /// </summary>
        private static void withDocumentView(int invoice, bool forWriting, Action<DocumentView, IDocument> action)
        {
            // Registry defaults and the samples copy are prepared before anything runs inside
            // Ui.Run.
            string samples = SamplesEnvironment.FreshSamples();
            Ui.Run(() =>
            {
                EngineLoader loader = new EngineLoader();
                try
                {
                    // Recognizes one invoice, so Documents[0] is that invoice.
                    IBatch batch = SamplesEnvironment.InvoiceBatch(loader.Engine, samples, true, invoice);
                    IDocument document = batch.Documents[0];
                    // The view is later given a document opened in this mode; the refusal test
                    // passes false.
                    document.Open(forWriting);
                    using (Form form = new Form())
                    {
                        DocumentView view = new DocumentView();
                        view.Dock = DockStyle.Fill;
                        form.Size = new System.Drawing.Size(900, 900);
                        form.Controls.Add(view);
                        // The engine is set before the form is shown; the document is assigned
                        // only inside the action.
                        view.Engine = loader.Engine;
                        form.Show();
                        // The form is disposed when the action ends, and after that the loader is
                        // disposed in finally.
                        action(view, document);
                    }
                }
                finally
                {
                    loader.Dispose();
                }
            });
        }

        /// <summary>
        /// The form view's presenters, groups and nested ones included.
        /// </summary>
        private static List<Control> presenters(DocumentView view)
        {
            // Builds a new list on every call, so a call after the document is set again sees the
            // current presenters.
            return Ui.Get<IList>(Ui.Get<Control>(view, "_formView"), "_presentersList").Cast<Control>().ToList();
        }

        private static Control presenterOf(DocumentView view, string fieldName)
        {
            // First throws InvalidOperationException when no presenter has that field name.
            return presenters(view).First(presenter => Ui.Get<IField>(presenter, "Field").Name == fieldName);
        }

        private static List<string> presentersWithRuleErrors(DocumentView view)
        {
            return presenters(view).Where(presenter => Ui.Get<bool>(presenter, "HasRuleErrors")).Select(presenter => Ui.Get<IField>(presenter, "Field").Name).ToList();
        }

        /// <summary>
        /// The value a presenter shows, as the field's AsString gives it; a grid's cells must
        /// show their fields' values.
        /// </summary>
        private static string shownValue(Control presenter)
        {
            Control content = Ui.Get<Control>(presenter, "ContentControl");
            IField field = Ui.Get<IField>(presenter, "Field");
            if (content is CheckBox)
                return ((CheckBox)content).Checked ? "true" : "false";
            if (content is PictureBox)
                return ((PictureBox)content).Image != null ? "" : "no picture";
            if (content is DataGridView)
                return ((DataGridView)content).Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>())
                    .All(cell => (string)cell.Value == ((IField)cell.Tag).Value.AsString) ? null : "other cells";
            // A text presenter yields null when its field has no value, matching the null from
            // Value?.AsString.
            return field.Value == null ? null : content.Text;
        }

        /// <summary>
        /// A key as the box gets it from the message loop: its PreviewKeyDown, then the text it
        /// types over the selection.
        /// </summary>
        private static void type(RichTextBox box, int position, string text, Keys key = Keys.D7)
        {
            // The caret is moved only when nothing is selected, so an existing selection is
            // replaced instead.
            if (box.SelectionLength == 0)
                box.SelectionStart = position;
            // The key sent does not depend on the text; "8" and "9" are also typed after a D7 key.
            Ui.Call(box, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(key));
            box.SelectedText = text;
        }

        private static void pump()
        {
            // Ten rounds of DoEvents with 20 ms sleeps, about 200 ms, so queued focus and
            // selection messages are handled.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
