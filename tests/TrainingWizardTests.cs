/*
 * Runs the demo's main form through its training wizard in tutorial mode on a fresh samples copy,
 * calling its click and mouse handlers directly and reading its controls. withWizard sets the
 * application settings, shows the form, runs the test body and hands back the message texts it
 * collected. Each call also resets the shared samples field, which the bodies use for image paths.
 * This only works because the assembly turns off parallel test runs. Anything that must answer a
 * dialog, such as the timer in whenTested or the queued click in answer, is set up before the next
 * call that opens that dialog, so it can act while the dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 001_Sample: the training wizard, on the tutorial images of stubs/Samples.
    /// </summary>
    public class TrainingWizardTests
    {
        /// <summary>
        /// Set at the start of each withWizard call and read inside the action that follows.
        /// </summary>
        private static string samples;

        /// <summary>
        /// The wizard as Main shows it, in tutorial mode on the tutorial it offers first ("Order
        /// Forms": three order forms of one layout).
        /// </summary>
        private static void withWizard(Action<Form> action, out List<string> messages)
        {
            samples = SamplesEnvironment.FreshSamples();
            // The settings object is looked up by type name with throwOnError true, so a missing
            // type fails at once instead of yielding null.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)Type.GetType("Sample.Properties.Settings, AutoLearningDemo", true).GetProperty("Default").GetValue(null);
            // These are set before the form is created, so the form starts in tutorial mode with
            // the full UI, the default images and English.
            settings["TutorialMode"] = true;
            settings["SimplifiedUI"] = false;
            settings["CustomImageFolder"] = "";
            settings["Language"] = "English";
            List<string> shown = null;
            Ui.Run(() =>
            {
                shown = Ui.ClosingMessageBoxes(() =>
                {
                    using (Form form = (Form)Ui.Create("Sample.MainForm, AutoLearningDemo"))
                    {
                        form.Show();
                        action(form);
                    }
                });
            });
            // An out parameter cannot be assigned inside the lambda, so the list goes through
            // shown and is copied here after Ui.Run returns.
            messages = shown;
        }

        private static void next(Form form)
        {
            // Calls the Next handler directly with a null sender, as if the button had been
            // pressed.
            Ui.Call(form, "nextButton_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Drags the mouse over the image from one corner of the rectangle (image pixels) to the other.
        /// </summary>
        private static void draw(Form form, Rectangle rect)
        {
            object overlay = Ui.Get<object>(form, "pictureBoxOverlay");
            PictureBox pictureBox = Ui.Get<PictureBox>(form, "pictureBox");
            // Converts the rectangle from image pixels to the overlay's client coordinates before
            // the mouse events use it.
            Rectangle client = (Rectangle)Ui.Call(overlay, "GetClientRect", rect);
            // A press at the top-left, a move and a release at the bottom-right, all with the left
            // button.
            Ui.Call(overlay, "mouseDown", pictureBox, new MouseEventArgs(MouseButtons.Left, 1, client.Left, client.Top, 0));
            Ui.Call(overlay, "mouseMove", pictureBox, new MouseEventArgs(MouseButtons.Left, 0, client.Right, client.Bottom, 0));
            Ui.Call(overlay, "mouseUp", pictureBox, new MouseEventArgs(MouseButtons.Left, 1, client.Right, client.Bottom, 0));
        }

        /// <summary>
        /// The grid's rows: field name = text read.
        /// </summary>
        private static List<string> rows(Form form, string grid)
        {
            TableLayoutPanel panel = Ui.Get<TableLayoutPanel>(form, grid);
            // Row 0 is skipped as the header, so a RowCount of 3 gives rows 1 and 2. Column 1
            // gives the name and column 2 the text read.
            return Enumerable.Range(1, panel.RowCount - 1).Select(row => panel.GetControlFromPosition(1, row).Text + " = " + panel.GetControlFromPosition(2, row).Text).ToList();
        }

        /// <summary>
        /// Trains "OrderForm" on the three order forms with the fields and references the
        /// tutorial places itself (ISBN, tagISBN), up to the final panel.
        /// </summary>
        private static void trainOrderForm(Form form)
        {
            next(form);
            Ui.Get<TextBox>(form, "nameTextBox").Text = "OrderForm";
            // After the naming page, five more Next steps are expected to reach the final panel.
            for (int i = 0; i < 5; i++)
            {
                next(form);
            }
        }

        /// <summary>
        /// Once the test dialog has recognized its images: its rows (image = type found) and the
        /// fields of the image named (field = value); then it ticks the images named and leaves
        /// the dialog with its add button.
        /// </summary>
        private static void whenTested(string show, string[] tick, List<string> rows, List<string> fields)
        {
            // Polls every 100 ms until the dialog exists and its Statistics is set, then stops so
            // the body runs once.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(each => each.GetType().Name == "DocumentViewForm");
                if (dialog == null || Ui.Get<object>(dialog, "Statistics") == null)
                    return;
                timer.Stop();
                List<ListViewItem> items = Ui.Get<ListView>(dialog, "imagesListView").Items.Cast<ListViewItem>().ToList();
                rows.AddRange(items.Select(item => item.Text + " = " + item.SubItems[1].Text));
                // Selects the named image before the fields list is read, so the fields recorded
                // are that image's; First throws if it is missing.
                items.First(item => item.Text == show).Selected = true;
                fields.AddRange(Ui.Get<ListView>(dialog, "fieldsListView").Items.Cast<ListViewItem>().Select(item => item.Text + " = " + item.SubItems[1].Text));
                items.Where(item => tick.Contains(item.Text)).ToList().ForEach(item => item.Checked = true);
                // Setting DialogResult closes the dialog so the wizard can go on.
                dialog.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the message box the form shows next with the button named.
        /// </summary>
        private static void answer(Form form, string button)
        {
            // BeginInvoke queues the click, so it runs when the form's thread next pumps messages,
            // which is once the message box is up. First throws if a box has no button with that
            // text.
            form.BeginInvoke((Action)delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(each => each.GetType().Name == "MessageBoxForm").ToList())
                    box.Controls.OfType<Button>().First(each => each.Text == button).PerformClick();
            });
        }

        [Fact]
        public void ATrainedTypeRecognizesTestImagesOfItsLayoutAndTickedImagesJoinTheTraining()
        {
            List<string> rows = new List<string>(), fields = new List<string>();
            List<string> messages;
            string training = null;

            withWizard(form =>
            {
                trainOrderForm(form);
                // The training folder is read before the test folder is changed, so the check at
                // 604 looks where the ticked image should be copied.
                training = Ui.Get<TextBox>(form, "sourceImagesPathTextBox").Text;
                Ui.Get<TextBox>(form, "testImagesPathTextBox").Text = Path.Combine(samples, "SampleImages/Training/Delivery Notes and Orders");
                // Armed before next, which starts the test: Order_4 is shown and Delivery_1 is
                // ticked to join training.
                whenTested("Order_4.tif", new[] { "Delivery_1.tif" }, rows, fields);
                next(form);
            }, out messages);

            Assert.Equal(new[] { "Delivery_1.tif = (not recognized)", "Delivery_2.tif = (not recognized)", "Order_4.tif = OrderForm", "Order_5.tif = OrderForm" }, rows);
            Assert.Equal(new[] { "ISBN = 978-1-4095-3439-6" }, fields);
            Assert.True(File.Exists(training + "\\Delivery_1.tif"));
            Assert.Equal(new[] { "During the test you have added some images to the training set. Now it is time to 'train' them." }, messages);
        }

        [Fact]
        public void ExportAllWritesADefinitionTheProcessorRecognizesWith()
        {
            // A unique empty folder, so the file-list assert sees only what the export wrote.
            string export = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(export);
            FCEngine.IDocument document = null;
            List<string> messages;

            withWizard(form =>
            {
                trainOrderForm(form);
                Ui.Get<TextBox>(form, "exportPathTextBox").Text = export;
                Ui.Get<RadioButton>(form, "exportRadioButton").Checked = true;
                next(form);
                // A processor from the form's own engine loads the exported definition and must
                // recognize Order_5 with it, with its first field holding the ISBN.
                FCEngine.IFlexiCaptureProcessor processor = Ui.Get<FCEngine.IEngine>(form, "engine").CreateFlexiCaptureProcessor();
                processor.AddDocumentDefinitionFile(Path.Combine(export, "OrderForm.fcdot"));
                processor.AddImageFile(Path.Combine(samples, "SampleImages/Training/Delivery Notes and Orders/Order_5.tif"));
                document = processor.RecognizeNextDocument();
            }, out messages);

            Assert.Equal(new[] { "Successfully saved." }, messages);
            Assert.Equal(new[] { "OrderForm.fcdot" }, Directory.GetFiles(export).Select(Path.GetFileName));
            Assert.Equal("OrderForm", document.DocumentDefinition.Name);
            Assert.Equal("978-1-4095-3439-6", document.Sections[0].Children[0].Value.AsString);
        }

        [Fact]
        public void WithNoTestFolderNoTestsOnTheTrainingImagesAndOffersNoneOfThem()
        {
            List<string> rows = new List<string>(), fields = new List<string>();
            List<string> messages;
            bool exportNext = false, statisticsShown = false;

            withWizard(form =>
            {
                trainOrderForm(form);
                // No test folder is set, so the dialog is expected to list only the three training
                // images.
                whenTested("Order_1.tif", new[] { "Order_1.tif", "Order_2.tif", "Order_3.tif" }, rows, fields);
                // Queued before next, so "No" answers the message box shown during this step.
                answer(form, "No");
                next(form);
                exportNext = Ui.Get<RadioButton>(form, "exportRadioButton").Checked;
                statisticsShown = Ui.Get<PictureBox>(form, "statisticsPictureBox").Visible;
            }, out messages);

            Assert.Empty(messages);
            Assert.Equal(new[] { "Order_1.tif = OrderForm", "Order_2.tif = OrderForm", "Order_3.tif = OrderForm" }, rows);
            Assert.True(exportNext);
            Assert.True(statisticsShown);
        }

        [Fact]
        public void ATutorialSessionTrainsATypeAndPlacesItsFieldsOnTheNextImage()
        {
            List<string> fields = null, references = null, verified = null;
            string firstImage = null, nextImage = null, added = null, clicked = null;
            int blocks = 0;
            List<string> messages;

            withWizard(form =>
            {
                // Names the type, then opens the first of the three images.
                next(form);
                Ui.Get<TextBox>(form, "nameTextBox").Text = "OrderForm";
                next(form);
                firstImage = Ui.Get<Label>(form, "statisticsLabel").Text;
                // The drawn rectangle is expected to yield Field1 holding one of three names.
                draw(form, Rectangle.FromLTRB(330, 428, 560, 470));
                fields = rows(form, "fieldsTableLayoutPanel");
                next(form);
                // The drawn rectangle is expected to become the reference tag1 reading "ORDER
                // FORM".
                draw(form, Rectangle.FromLTRB(70, 112, 460, 172));
                references = rows(form, "referencesTableLayoutPanel");
                // A click on row 3 of the references grid must make tagISBN the current field.
                Ui.Call(form, "cell_MouseDown", Ui.Get<TableLayoutPanel>(form, "referencesTableLayoutPanel").GetControlFromPosition(1, 3), new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                clicked = Ui.Get<FCEngine.ITrainingField>(form, "currentField").Name;
                next(form);
                nextImage = Ui.Get<Label>(form, "statisticsLabel").Text;
                verified = rows(form, "fieldsTableLayoutPanel2");
                // The next image is expected to have four blocks, and its Field1 must differ from
                // the first image's.
                blocks = Ui.Get<FCEngine.ITrainingPage>(form, "currentPage").Blocks.Count;
                // Modify adds a field after the references; a click on its row selects it.
                Ui.Call(form, "modifyNameLanguageAndFields_Click", null, EventArgs.Empty);
                next(form);
                draw(form, Rectangle.FromLTRB(70, 600, 460, 640));
                // Row 3 of the fields grid is expected to hold the newly drawn Field2.
                Ui.Call(form, "cell_MouseDown", Ui.Get<TableLayoutPanel>(form, "fieldsTableLayoutPanel").GetControlFromPosition(1, 3), new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                added = Ui.Get<FCEngine.ITrainingField>(form, "currentField").Name;
            }, out messages);

            Assert.Empty(messages);
            Assert.StartsWith("1 of 3 - ", firstImage);
            Assert.Equal("ISBN = 978-1-4095-3439-6", fields[0]);
            Assert.Matches("^Field1 = (Anna Fischer|Peter Olsen|Maria Rossi)$", fields[1]);
            Assert.Contains("tagISBN = ISBN", references);
            Assert.Contains("tag1 = ORDER FORM", references);
            Assert.StartsWith("2 of 3 - ", nextImage);
            Assert.Equal(4, blocks);
            Assert.Equal("ISBN = 978-1-4095-3439-6", verified[0]);
            Assert.Matches("^Field1 = (Anna Fischer|Peter Olsen|Maria Rossi)$", verified[1]);
            Assert.NotEqual(fields[1], verified[1]);
            Assert.Equal("Field2", added);
            Assert.Equal("tagISBN", clicked);
        }

        [Fact]
        public void NextStaysDisabledWhileTheNameIsEmpty()
        {
            bool named = false, unnamed = true;
            List<string> messages;

            withWizard(form =>
            {
                next(form);
                TextBox name = Ui.Get<TextBox>(form, "nameTextBox");
                Button nextButton = Ui.Get<Button>(form, "nextButton");
                name.Text = "OrderForm";
                // Enabled is read right after each Text change, with no pump in between.
                named = nextButton.Enabled;
                name.Text = "";
                unnamed = nextButton.Enabled;
            }, out messages);

            Assert.Empty(messages);
            Assert.True(named);
            Assert.False(unnamed);
        }

        [Fact]
        public void SkippingTheLastImageLeftIsRefused()
        {
            List<string> messages;
            int shown = 0;

            withWizard(form =>
            {
                next(form);
                // Three skips from the first image: the test expects one refusal message and
                // currentImageIndex at 2.
                for (int i = 0; i < 3; i++)
                {
                    Ui.Call(form, "skipButton_Click", null, EventArgs.Empty);
                }
                shown = Ui.Get<int>(form, "currentImageIndex");
            }, out messages);

            Assert.Equal(new[] { "At least one page must remain in the batch!" }, messages);
            Assert.Equal(2, shown);
        }
    }
}
