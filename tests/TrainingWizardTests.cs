using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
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
        /// The wizard as Main shows it, in tutorial mode on the tutorial it offers first ("Order
        /// Forms": three order forms of one layout).
        /// </summary>
        private static void withWizard(Action<Form> action, out List<string> messages)
        {
            SamplesEnvironment.FreshSamples();
            ApplicationSettingsBase settings = (ApplicationSettingsBase)Type.GetType("Sample.Properties.Settings, AutoLearningDemo", true).GetProperty("Default").GetValue(null);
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
            messages = shown;
        }

        private static void next(Form form)
        {
            Ui.Call(form, "nextButton_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Drags the mouse over the image from one corner of the rectangle (image pixels) to the other.
        /// </summary>
        private static void draw(Form form, Rectangle rect)
        {
            object overlay = Ui.Get<object>(form, "pictureBoxOverlay");
            PictureBox pictureBox = Ui.Get<PictureBox>(form, "pictureBox");
            Rectangle client = (Rectangle)Ui.Call(overlay, "GetClientRect", rect);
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
            return Enumerable.Range(1, panel.RowCount - 1).Select(row => panel.GetControlFromPosition(1, row).Text + " = " + panel.GetControlFromPosition(2, row).Text).ToList();
        }

        [Fact]
        public void ATutorialSessionTrainsATypeAndPlacesItsFieldsOnTheNextImage()
        {
            List<string> fields = null, references = null, verified = null;
            string firstImage = null, nextImage = null;
            int blocks = 0;
            List<string> messages;

            withWizard(form =>
            {
                next(form);
                Ui.Get<TextBox>(form, "nameTextBox").Text = "OrderForm";
                next(form);
                firstImage = Ui.Get<Label>(form, "statisticsLabel").Text;
                draw(form, Rectangle.FromLTRB(330, 428, 560, 470));
                fields = rows(form, "fieldsTableLayoutPanel");
                next(form);
                draw(form, Rectangle.FromLTRB(70, 112, 460, 172));
                references = rows(form, "referencesTableLayoutPanel");
                next(form);
                nextImage = Ui.Get<Label>(form, "statisticsLabel").Text;
                verified = rows(form, "fieldsTableLayoutPanel2");
                blocks = Ui.Get<FCEngine.ITrainingPage>(form, "currentPage").Blocks.Count;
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
