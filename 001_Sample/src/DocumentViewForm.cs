/*
 * Builds the test-results dialog. The constructor loads the definitions, and the classifier if a
 * path is given, into one processor. It then queues each file in the test folder whose extension
 * is listed, in name order, and keeps a TestImage for each queued file. Recognition waits until
 * the form is first shown; it then pulls one document per queued image, fills the image list and
 * keeps the counts. Selecting a row shows that image's fields and first page. Ticks are refused
 * for images already in the training folder, and the caller reads SelectedImages and Statistics
 * after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FCEngine;

namespace Sample
{
    /// <summary>
    /// The test run of the trained types: a processor recognizes each image of the test folder
    /// with the definitions (and the classifier, when there is one); the list shows the type
    /// found for each image, and the selected one its field values and page. Images may be
    /// ticked to be added to the training images, but not one whose name is already in the
    /// training folder.
    /// </summary>
    public class DocumentViewForm : Form
    {
        /// <summary>
        /// Counts for one test run: Processed is every image the processor was asked for, Succeeded
        /// only those given a document type; for example, 5 images with 3 typed, 1 unrecognized and
        /// 1 failed give 3 of 5.
        /// </summary>
        public class StatisticsRecord
        {
            public int Succeeded;
            public int Processed;
        }

        /// <summary>
        /// A test image, what was found on it, and whether it may be added to the training images.
        /// </summary>
        private class TestImage
        {
            public string Path;
            /// <summary>
            /// False when a file of the same name is already in the training folder; such rows are
            /// grayed and their ticks are taken back.
            /// </summary>
            public bool Offered;
            /// <summary>
            /// Set by recognize; stays null when recognizing this image failed.
            /// </summary>
            public IDocument Document;
        }

        /// <summary>
        /// Compared against the lower-cased extension, so SCAN.TIF matches .tif.
        /// </summary>
        private static readonly string[] imageExtensions = { ".tif", ".tiff", ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".pdf" };

        private readonly IFlexiCaptureProcessor processor;
        private readonly List<TestImage> images = new List<TestImage>();
        private readonly Label statusLabel = new Label();
        private readonly ListView imagesListView = new ListView();
        private readonly ListView fieldsListView = new ListView();
        private readonly PictureBox pictureBox = new PictureBox();
        private StatisticsRecord statistics;

        public DocumentViewForm(IEngine engine, IDocumentDefinition[] definitions, string classifierPath, string testFolder, string trainingFolder)
        {
            processor = engine.CreateFlexiCaptureProcessor();
            foreach (IDocumentDefinition definition in definitions)
            {
                processor.AddDocumentDefinition(definition);
            }
            // An empty path means no classifier; the path must not be null, as its Length is read.
            if (classifierPath.Length > 0)
            {
                processor.AddClassificationTreeFile(classifierPath);
            }
            // Files are queued and listed in the same loop and order, so the nth
            // RecognizeNextDocument call belongs to images[n].
            foreach (string path in Directory.GetFiles(testFolder).OrderBy(name => name))
            {
                if (imageExtensions.Contains(Path.GetExtension(path).ToLower()))
                {
                    TestImage image = new TestImage();
                    image.Path = path;
                    image.Offered = !File.Exists(Path.Combine(trainingFolder, Path.GetFileName(path)));
                    images.Add(image);
                    processor.AddImageFile(path);
                }
            }

            Text = "Test Results";
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 600);

            statusLabel.Dock = DockStyle.Top;
            statusLabel.Height = 30;
            statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            imagesListView.Dock = DockStyle.Fill;
            imagesListView.View = View.Details;
            imagesListView.CheckBoxes = true;
            imagesListView.FullRowSelect = true;
            imagesListView.HideSelection = false;
            imagesListView.MultiSelect = false;
            imagesListView.Columns.Add("Image", 150);
            imagesListView.Columns.Add("Document type", 200);
            imagesListView.ItemChecked += new ItemCheckedEventHandler(imagesListView_ItemChecked);
            imagesListView.SelectedIndexChanged += new EventHandler(imagesListView_SelectedIndexChanged);
            fieldsListView.Dock = DockStyle.Fill;
            fieldsListView.View = View.Details;
            fieldsListView.FullRowSelect = true;
            fieldsListView.Columns.Add("Field", 120);
            fieldsListView.Columns.Add("Value", 360);
            pictureBox.Dock = DockStyle.Fill;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.BorderStyle = BorderStyle.FixedSingle;

            SplitContainer right = new SplitContainer();
            right.Dock = DockStyle.Fill;
            right.Orientation = Orientation.Horizontal;
            right.Panel1.Controls.Add(fieldsListView);
            right.Panel2.Controls.Add(pictureBox);
            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(imagesListView);
            split.Panel2.Controls.Add(right);

            Button addButton = new Button();
            addButton.Text = "Add Ticked Images to Training";
            // Both buttons close the dialog through DialogResult; SelectedImages yields paths only
            // when the dialog ends with OK.
            addButton.DialogResult = DialogResult.OK;
            addButton.SetBounds(602, 8, 200, 26);
            Button closeButton = new Button();
            closeButton.Text = "Close";
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.SetBounds(813, 8, 75, 26);
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 42;
            buttons.Controls.AddRange(new Control[] { addButton, closeButton });
            CancelButton = closeButton;

            // Docking is laid out from the last control added back to the first, so the label and
            // the button panel take the top and bottom edges before split fills what is left.
            Controls.AddRange(new Control[] { split, statusLabel, buttons });
            split.SplitterDistance = 360;
            right.SplitterDistance = 200;
            // Recognizing in Shown rather than in the constructor puts the dialog on screen first,
            // so the status label and the list can repaint while the loop blocks the UI thread.
            Shown += delegate { recognize(); };
        }

        /// <summary>
        /// The images ticked when the dialog was left with the add button.
        /// </summary>
        public IEnumerable<string> SelectedImages
        {
            get
            {
                // The LINQ query is deferred: the ticked rows are read when the result is
                // enumerated, not when the property is read.
                return DialogResult != DialogResult.OK ? new string[0] :
                    imagesListView.CheckedItems.Cast<ListViewItem>().Select(item => ((TestImage)item.Tag).Path);
            }
        }

        /// <summary>
        /// null until the images are recognized, and when there was none; an image succeeds when
        /// it is found to be of a trained type.
        /// </summary>
        public StatisticsRecord Statistics
        {
            get { return statistics; }
        }

        private void recognize()
        {
            Cursor = Cursors.WaitCursor;
            StatisticsRecord result = new StatisticsRecord();
            foreach (TestImage image in images)
            {
                // Processed counts finished images, so adding 1 numbers the current one, for
                // example "(1 of 5)" for the first.
                statusLabel.Text = string.Format("Recognizing {0} ({1} of {2})...", Path.GetFileName(image.Path), result.Processed + 1, images.Count);
                // Refresh repaints at once; without it nothing would be drawn until the whole loop
                // ends.
                statusLabel.Refresh();
                // Each image file makes one document; null: the image failed.
                image.Document = processor.RecognizeNextDocument();
                ListViewItem item = new ListViewItem(Path.GetFileName(image.Path));
                item.Tag = image;
                // Three outcomes fill the type column: the processor's error message, "(not
                // recognized)" when no definition matched, or the definition's name, which alone
                // counts as a success.
                if (image.Document == null)
                {
                    item.SubItems.Add(processor.GetLastProcessingError().MessageText());
                }
                else if (image.Document.DocumentDefinition == null)
                {
                    item.SubItems.Add("(not recognized)");
                }
                else
                {
                    item.SubItems.Add(image.Document.DocumentDefinition.Name);
                    result.Succeeded++;
                }
                if (!image.Offered)
                {
                    item.ForeColor = SystemColors.GrayText;
                    item.ToolTipText = "Already in the training folder";
                }
                imagesListView.Items.Add(item);
                imagesListView.Refresh();
                result.Processed++;
            }
            Cursor = Cursors.Default;
            statusLabel.Text = string.Format("Succeeded: {0} of {1}. Tick the images to add to the training images.", result.Succeeded, result.Processed);
            // With no images, statistics stays null, so callers can tell an empty run from one
            // with zero successes.
            statistics = result.Processed > 0 ? result : null;
            if (imagesListView.Items.Count > 0)
            {
                // Selecting the first row raises SelectedIndexChanged, which fills the field list
                // and the picture.
                imagesListView.Items[0].Selected = true;
            }
        }

        private void imagesListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Unticking here raises ItemChecked again, but with Checked false, so the handler does
            // not loop.
            if (e.Item.Checked && !((TestImage)e.Item.Tag).Offered)
            {
                e.Item.Checked = false;
            }
        }

        /// <summary>
        /// The field values of the selected image and its first page.
        /// </summary>
        private void imagesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            fieldsListView.Items.Clear();
            // The previous bitmap is disposed before it is replaced, since each selection builds a
            // new one.
            if (pictureBox.Image != null)
            {
                pictureBox.Image.Dispose();
                pictureBox.Image = null;
            }
            // Nothing is shown for a cleared selection or for an image whose recognition failed.
            if (imagesListView.SelectedItems.Count == 0 || ((TestImage)imagesListView.SelectedItems[0].Tag).Document == null)
            {
                return;
            }
            IDocument document = ((TestImage)imagesListView.SelectedItems[0].Tag).Document;
            // Only the direct children of each section are listed; a null value shows as an empty
            // cell.
            foreach (IField section in document.Sections)
            {
                foreach (IField field in section.Children)
                {
                    fieldsListView.Items.Add(new ListViewItem(new string[] { field.Name, field.Value == null ? "" : field.Value.AsString }));
                }
            }
            IHandle handle = document.Pages[0].Image.ColorImage.GetPicture(null, 0);
            // Image.FromHbitmap makes its own bitmap from the handle, so the handle can be closed
            // right after.
            pictureBox.Image = Image.FromHbitmap(handle.Handle);
            handle.CloseHandle();
        }
    }
}
