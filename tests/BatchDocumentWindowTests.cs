/*
 * Tests of the sample's main window: each one opens the window over a fresh copy of the samples
 * with the engine loaded, acts on it and records what it sees in locals, then asserts once the
 * window is closed. withWindow runs the whole window life on the UI thread and returns the texts
 * of the message boxes it closed along the way. The verification test adds confirmingVerification,
 * whose timer clicks through the verification dialog while the menu command runs.
 */
using System;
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
    /// 005_Sample: the project, batch and document window with verification, on the sample project.
    /// </summary>
    public class BatchDocumentWindowTests
    {
        /// <summary>
        /// Loads the engine as Program.Main does and shows 005's MainForm (used by name: 006 has a
        /// Sample.MainForm too) over a fresh samples folder; returns the message boxes' texts.
        /// </summary>
        private static List<string> withWindow(Action<Form, BatchView> action)
        {
            // Every test starts from the same untouched sample files, so earlier verification
            // commits cannot change what a later test reads.
            SamplesEnvironment.FreshSamples();
            List<string> messages = null;
            Ui.Run(() =>
            {
                using (EngineLoader loader = new EngineLoader())
                {
                    // Message boxes raised while the window lives are closed and their texts
                    // collected here; a test that expects none asserts an empty list.
                    messages = Ui.ClosingMessageBoxes(() =>
                    {
                        using (Form window = (Form)Ui.Create("Sample.MainForm, VisualComponentsSample", loader.Engine))
                        {
                            window.Show();
                            // The action runs while the window is shown and before it is disposed;
                            // values read here must be copied out, since the window and engine are
                            // gone by the time the asserts run.
                            action(window, Ui.Get<BatchView>(window, "batchView"));
                        }
                    });
                }
            });
            return messages;
        }

        private static string status(Form window)
        {
            return Ui.Get<ToolStripStatusLabel>(window, "_currentObjectStatus").Text;
        }

        [Fact]
        public void TheStartShowsTheSampleProjectsFirstBatchMadeFromTheInvoicesAndRecognized()
        {
            List<string> definitions = null;
            int tiles = 0;
            string shownStatus = null;

            List<string> messages = withWindow((window, batchView) =>
            {
                IBatch batch = batchView.Batch;
                // The definition names are copied into a list in document order, so the assert
                // compares plain strings after the engine is unloaded.
                definitions = Enumerable.Range(0, batch.Documents.Count).Select(i => batch.Documents[i].DocumentDefinition.Name).ToList();
                tiles = Ui.Get<Control>(batchView, "_documentsPanel").Controls.Count;
                shownStatus = status(window);
            });

            Assert.Empty(messages);
            Assert.Equal(new[] { "Invoice_eng", "Invoice_eng", "Invoice_eng" }, definitions);
            Assert.Equal(3, tiles);
            Assert.Equal("3 documents, 3 pages", shownStatus);
        }

        /// <summary>
        /// Invoices_3 leaves the required OrderNumber empty: its document has a rule error.
        /// </summary>
        [Fact]
        public void DoubleClickingADocumentShowsItWithItsDefinitionsNameAndTheErrorIcon()
        {
            bool shown = false, errorIcon = false, collapsed = true;
            string title = null, shownStatus = null;

            withWindow((window, batchView) =>
            {
                Control third = Ui.Get<Control>(batchView, "_documentsPanel").Controls[2];
                // The header's OnDoubleClick is invoked directly, standing in for a user's double
                // click on the third tile.
                Ui.Call(Ui.Get<Control>(third, "_header"), "OnDoubleClick", EventArgs.Empty);
                shown = Ui.Get<DocumentView>(window, "_documentView").Document == batchView.Batch.Documents[2];
                title = Ui.Get<Label>(window, "_labelDocumentTitle").Text;
                errorIcon = Ui.Get<PictureBox>(window, "_errorPictureBox").Visible;
                collapsed = Ui.Get<SplitContainer>(window, "mainSplitContainer").Panel2Collapsed;
                shownStatus = status(window);
            });

            Assert.True(shown);
            Assert.False(collapsed);
            Assert.Equal("Invoice_eng", title);
            Assert.True(errorIcon);
            Assert.Equal("Document: 3, Page: 1", shownStatus);
        }

        /// <summary>
        /// The Total of Invoices_2 is smeared: recognition marks its characters for verification.
        /// Each screen of the group verification and each field of the context verification is
        /// confirmed as shown.
        /// </summary>
        [Fact]
        public void VerifyingTheSampleBatchConfirmsItsSuspiciousCharactersAndCompletes()
        {
            bool neededVerification = false, needsVerification = true;
            string total = null;

            List<string> messages = withWindow((window, batchView) =>
            {
                // The field is looked up anew on each call because committing a work set closes
                // and reopens the documents, so a field object read before verification may no
                // longer be the one that holds the committed value.
                Func<IField> field = () => batchView.Batch.Documents[1].Sections[0].Children.FindByName("Total");
                neededVerification = field().Value.NeedsVerification;
                confirmingVerification(() => Ui.Get<ToolStripMenuItem>(window, "verifyMenuToolStripMenuItem").PerformClick());
                needsVerification = field().Value.NeedsVerification;
                total = field().Value.AsString;
            });

            Assert.True(neededVerification);
            Assert.Equal(new[] { "Verification completed." }, messages);
            Assert.False(needsVerification);
            // Confirming keeps each character as it was read, so the Total's text is unchanged
            // while its verification flag is cleared.
            Assert.Equal("1,280.00", total);
        }

        /// <summary>
        /// Runs the action while a timer confirms what the open VerificationForm shows.
        /// </summary>
        private static void confirmingVerification(Action action)
        {
            // A Windows Forms timer raises Tick on the UI thread, so it can press the dialog's
            // buttons while the action's call is still waiting on the UI thread.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "VerificationForm");
                // Until the dialog opens, a tick does nothing and the next one tries again.
                if (form == null)
                    return;
                Control view = Ui.Get<Control>(form, "_verificationView");
                Control groupControl = Ui.Get<Control>(view, "_groupVerificationControl");
                // Group verification's screens come first; once its control is hidden, the context
                // control is the one showing, and each tick confirms its current field.
                if (groupControl.Visible)
                    Ui.Get<ToolStrip>(groupControl, "ToolStrip").Items["_confirmScreenToolStripButton"].PerformClick();
                else
                    Ui.Get<ToolStrip>(Ui.Get<Control>(view, "_contextVerificationControl"), "ToolStrip").Items["_confirmFieldToolStripButton"].PerformClick();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing in finally stops the ticks even when the action throws, so no stray
                // clicks reach a later window.
                timer.Dispose();
            }
        }
    }
}
