/*
 * Drives a VerificationView on a real form over a freshly recognized sample batch and reads its
 * private controls by name through the Ui helpers. Each test runs inside Ui.Run with an
 * EngineLoader that is disposed at the end, and gets its batch from recognizedSampleBatch. It then
 * optionally marks characters suspicious and calls verify. verify starts verification, clicks past
 * group verification and passes the context verification control to a callback. Values are copied
 * into locals inside the run and asserted afterwards, and completed collects every
 * VerificationCompleted event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
    /// 012's VerificationView, as 005's Verify shows it, over the sample invoices recognized by
    /// the stand-in engine.
    /// </summary>
    public class VerificationViewTests
    {
        /// <summary>
        /// A batch of the three sample invoices, recognized, in the sample project of a fresh
        /// samples folder; the project is opened again from disk by reopen.
        /// </summary>
        private static IBatch recognizedSampleBatch(IEngine engine, string samples, out Func<IBatch> reopen)
        {
            // reopen goes back to the project file at batch.Project.Path through a new OpenProject
            // call, so it sees only what was written to disk, not the batch held in memory.
            IBatch batch = SamplesEnvironment.InvoiceBatch(engine, samples, true, 1, 2, 3);
            reopen = () =>
            {
                // Takes the project's first batch, so this relies on the sample project holding
                // the invoice batch at index 0.
                IBatch saved = engine.OpenProject(batch.Project.Path).Batches[0];
                // The reopened batch is returned already opened, so callers can reach its
                // documents just as they do on the original batch.
                saved.Open();
                return saved;
            };
            return batch;
        }

        private static IField invoiceNumber(IBatch batch)
        {
            // Looks only in the first document's first section, so it finds the number of the
            // first invoice only.
            return batch.Documents[0].Sections[0].Children.FindByName("InvoiceNumber");
        }

        /// <summary>
        /// The first invoice reads cleanly: the first characters of its number are marked as
        /// recognition marks those of a word read with low confidence.
        /// </summary>
        private static void markSuspicious(IEngine engine, IField field, int count)
        {
            // One CharParams object is reused for every character. Each pass reads character i
            // into it, sets both flags and writes back just that character (start i, length 1).
            // With count 1, only the first character is marked.
            ICharParams charParams = engine.CreateCharParams();
            for (int i = 0; i < count; i++)
            {
                field.Value.AsText.GetCharParams(i, charParams);
                charParams.IsSuspicious = true;
                charParams.NeedsVerification = true;
                field.Value.AsText.SetCharParams(i, 1, charParams, 1);
            }
        }

        /// <summary>
        /// Starts verifying the batch, or only its first document, in a VerificationView on a form;
        /// the group verification comes first and is postponed group by group, so the characters
        /// come to the context verification.
        /// </summary>
        private static void verify(IEngine engine, IBatch batch, bool firstDocumentOnly, Action<VerificationView, Control> action, List<VerificationCompletedEventArgs> completed)
        {
            using (Form form = new Form())
            {
                VerificationView view = new VerificationView();
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
                view.Engine = engine;
                view.VerificationCompleted += (sender, e) => completed.Add(e);
                form.Show();
                // A null collection means the whole batch; otherwise the collection holds only the
                // first document's ID.
                IIntsCollection ids = null;
                if (firstDocumentOnly)
                {
                    ids = engine.CreateIntsCollection();
                    ids.Add(batch.Documents[0].ID);
                }
                view.StartVerification(batch, ids);
                Control groupControl = Ui.Get<Control>(view, "_groupVerificationControl");
                // Capped at 20 clicks so a group control that never hides cannot hang the test;
                // the loop stops once the group control is no longer visible.
                for (int i = 0; i < 20 && groupControl.Visible; i++)
                {
                    Ui.Get<ToolStrip>(groupControl, "ToolStrip").Items["_postponeAllToolStripButton"].PerformClick();
                }
                // The callback runs while the form is still shown, before the using block disposes
                // it.
                action(view, Ui.Get<Control>(view, "_contextVerificationControl"));
            }
        }

        private static IEnumerable<Control> blockViewers(Control contextControl)
        {
            // Each child of the field viewer's flow layout panel is taken as one block viewer, in
            // display order.
            return Ui.Get<Control>(Ui.Get<Control>(contextControl, "_fieldViewer"), "_flowLayoutPanel").Controls.Cast<Control>();
        }

        private static object symbolOf(Control blockViewer)
        {
            return Ui.Get<object>(Ui.Get<object>(blockViewer, "Block"), "Symbol");
        }

        [Fact]
        public void VerifyingARecognizedSampleBatchShowsAFieldWithItsSuspiciousCharacters()
        {
            string samples = SamplesEnvironment.FreshSamples();
            string shown = null;
            string suspicious = null;
            string fieldName = null;
            List<VerificationCompletedEventArgs> completed = new List<VerificationCompletedEventArgs>();
            Ui.Run(() =>
            {
                using (EngineLoader loader = new EngineLoader())
                {
                    Func<IBatch> reopen;
                    IBatch batch = recognizedSampleBatch(loader.Engine, samples, out reopen);
                    verify(loader.Engine, batch, false, (view, contextControl) =>
                    {
                        List<object> symbols = blockViewers(contextControl).Select(symbolOf).ToList();
                        shown = new string(symbols.Select(symbol => Ui.Get<char>(symbol, "Value")).ToArray());
                        // Builds one mark per symbol: '^' when suspicious, '.' otherwise. For
                        // example, "^^^^^^^^." means the first eight symbols are suspicious and
                        // the ninth is not.
                        suspicious = new string(symbols.Select(symbol => Ui.Get<bool>(symbol, "IsSuspicious") ? '^' : '.').ToArray());
                        fieldName = Ui.Get<string>(Ui.Get<object>(contextControl, "_fieldDescriptionControl"), "Description");
                    }, completed);
                }
            });

            // The second invoice's total is printed smeared.
            Assert.Equal("1,280.00\0", shown);
            // The ninth symbol is the trailing '\0' shown after "1,280.00", and it is the only one
            // not marked.
            Assert.Equal("^^^^^^^^.", suspicious);
            Assert.Equal("Total", fieldName);
        }

        [Fact]
        public void ConfirmingACorrectedCharacterStoresTheNewValueInTheDocument()
        {
            string samples = SamplesEnvironment.FreshSamples();
            string inDocument = null;
            bool needsVerification = true;
            string saved = null;
            List<VerificationCompletedEventArgs> completed = new List<VerificationCompletedEventArgs>();
            Ui.Run(() =>
            {
                using (EngineLoader loader = new EngineLoader())
                {
                    Func<IBatch> reopen;
                    IBatch batch = recognizedSampleBatch(loader.Engine, samples, out reopen);
                    IField field = invoiceNumber(batch);
                    // Only the first character needs verification, so the context control shows
                    // that one field with a single character to correct.
                    markSuspicious(loader.Engine, field, 1);
                    verify(loader.Engine, batch, true, (view, contextControl) =>
                    {
                        // Typing 'J' into the first block viewer replaces only that character; the
                        // rest of the number stays as recognized.
                        Ui.Call(blockViewers(contextControl).First(), "OnKeyPress", new KeyPressEventArgs('J'));
                        // Confirming the field writes the corrected text back and clears its
                        // verification flag.
                        Ui.Get<ToolStrip>(contextControl, "ToolStrip").Items["_confirmFieldToolStripButton"].PerformClick();
                    }, completed);
                    // Read after verify returns, so these values reflect the state left once the
                    // form is gone.
                    inDocument = field.Value.AsText.Text;
                    needsVerification = field.Value.NeedsVerification;
                    // Reading from the reopened project shows that the confirmed value was also
                    // saved to disk, not just changed in memory.
                    saved = invoiceNumber(reopen()).Value.AsString;
                }
            });

            Assert.Equal("JNV-10231", inDocument);
            Assert.False(needsVerification);
            Assert.Equal("JNV-10231", saved);
            // Single also checks that exactly one completion event was raised.
            Assert.False(completed.Single().NothingToVerify);
        }

        [Fact]
        public void DocumentsWithNothingSuspiciousReportNothingToVerify()
        {
            string samples = SamplesEnvironment.FreshSamples();
            bool verifying = true;
            List<VerificationCompletedEventArgs> completed = new List<VerificationCompletedEventArgs>();
            Ui.Run(() =>
            {
                using (EngineLoader loader = new EngineLoader())
                {
                    Func<IBatch> reopen;
                    IBatch batch = recognizedSampleBatch(loader.Engine, samples, out reopen);
                    // No character is marked here, so the view finishes as soon as it starts, and
                    // IsVerifying is already false when the callback runs.
                    verify(loader.Engine, batch, true, (view, contextControl) => verifying = view.IsVerifying, completed);
                }
            });

            Assert.True(completed.Single().NothingToVerify);
            Assert.False(verifying);
        }
    }
}
