/*
 * Presses the multi-core sample's Go button on a prepared folder of images and checks the
 * measurements left in the form's performanceResults: one entry per thread count tried, each with
 * a pages-per-minute value. pressGo fills in the form's fields, clicks Go on an STA thread under
 * the message-box closer, and returns the results along with the texts of any message boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sample;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 006_Sample: Go measures pages per minute with the chosen number of threads.
    /// </summary>
    public class MultiCoreProcessingTests
    {
        /// <summary>
        /// The results are read before the using block disposes the form; messages is copied out
        /// after Run because an out parameter can't be used inside a lambda.
        /// </summary>
        private static MainForm.TestItem[] pressGo(string imagesFolder, string definition, int threads, out List<string> messages)
        {
            MainForm.TestItem[] results = null;
            List<string> shown = null;
            Ui.Run(() =>
            {
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    Ui.Get<TextBox>(form, "imagesFolderTextBox").Text = imagesFolder;
                    // A null definition leaves the path the form starts with.
                    if (definition != null)
                        Ui.Get<TextBox>(form, "documentDefinitionPathTextBox").Text = definition;
                    Ui.Get<NumericUpDown>(form, "threadsNumericUpDown").Value = threads;
                    // Go is called directly with a null sender; message boxes shown during the run
                    // are closed and their texts kept.
                    shown = Ui.ClosingMessageBoxes(() => Ui.Call(form, "goButton_Click", null, EventArgs.Empty));
                    results = Ui.Get<MainForm.TestItem[]>(form, "performanceResults");
                }
            });
            messages = shown;
            return results;
        }

        private static string folderWith(string samples, params string[] files)
        {
            // e.g. folderWith(samples, "Book_01.jpg") copies SampleImages/ISBN (photo)/Book_01.jpg
            // into a Run folder of this test's samples copy; with no names the folder stays empty.
            string folder = Path.Combine(samples, "Run");
            Directory.CreateDirectory(folder);
            foreach (string file in files)
                File.Copy(Path.Combine(samples, "SampleImages", "ISBN (photo)", file), Path.Combine(folder, file));
            return folder;
        }

        [Fact]
        public void GoWithTwoThreadsMeasuresOneThreadFirstAndGivesPagesPerMinute()
        {
            string samples = SamplesEnvironment.FreshSamples();
            List<string> messages;

            MainForm.TestItem[] results = pressGo(folderWith(samples, "Book_01.jpg", "Book_02.jpg", "Book_03.jpg", "Book_04.jpg"), null, 2, out messages);

            Assert.Empty(messages);
            // With 2 threads chosen, one thread is measured first, then two.
            Assert.Equal(new[] { 1, 2 }, results.Select(r => r.CoresCount));
            Assert.All(results, r => Assert.True(r.Value > 0));
        }

        [Fact]
        public void AFolderWithoutJpegFilesGivesZeroAndNoError()
        {
            string samples = SamplesEnvironment.FreshSamples();
            string folder = folderWith(samples);
            // Only a TIFF goes in the folder, so the run finds no JPEG to process.
            File.Copy(Path.Combine(samples, "SampleImages", "Invoices_1.tif"), Path.Combine(folder, "Invoices_1.tif"));
            List<string> messages;

            MainForm.TestItem[] results = pressGo(folder, null, 1, out messages);

            Assert.Empty(messages);
            Assert.Equal(1, results.Single().CoresCount);
            Assert.Equal(0, results.Single().Value);
        }

        [Fact]
        public void AMissingDefinitionFileShowsItsError()
        {
            string samples = SamplesEnvironment.FreshSamples();
            List<string> messages;

            MainForm.TestItem[] results = pressGo(folderWith(samples, "Book_01.jpg"), Path.Combine(samples, "SampleMisc", "Missing.fcdot"), 1, out messages);

            Assert.Contains("Missing.fcdot", messages.Single());
            // The failed run leaves an empty results array, not null.
            Assert.Empty(results);
        }
    }
}
