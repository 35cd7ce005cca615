using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using FCEngine;

namespace Sample
{
	public partial class MainForm : Form
	{
		void selectFolder_Click (object sender, EventArgs e)
		{
			openFileDialog.Filter = "Image files|*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK) {
				currentImageIndex = -1;
				sourceImagesPathTextBox.Text = Path.GetDirectoryName(openFileDialog.FileName);
			}
		}

		void sourceImagesPathTextBox_TextChanged(object sender, EventArgs e)
		{
			// Reset so that setSelectedImage(0) inside loadImages does not take its early return
			// when the previous folder also had image 0 selected.
			currentImageIndex = -1;
			loadImages();
			updateUI();
		}
		
		void exit_Click (object sender, EventArgs e)
		{
			Close();
		}
		
		void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete is ignored on the start panel, where there are no boxes to remove.
			if (e.KeyCode == Keys.Delete && !wizardStartPanel.Visible)
			{
				pictureBoxOverlay.DeleteSelectedIfAllowed();
				e.Handled = true;
			}
			if (e.Control && imageViewPanel.Visible)
			{
				if (e.KeyCode == Keys.D1)
				{
					zoomFitPage_Click(null, EventArgs.Empty);
					e.Handled = true;
				}
				if (e.KeyCode == Keys.D2)
				{
					zoomFitWidth_Click(null, EventArgs.Empty);
					e.Handled = true;
				}
				if (e.KeyCode == Keys.D3)
				{
					zoom25_Click(null, EventArgs.Empty);
					e.Handled = true;
				}
				if (e.KeyCode == Keys.D4)
				{
					zoom50_Click(null, EventArgs.Empty);
					e.Handled = true;
				}
				if (e.KeyCode == Keys.D5)
				{
					zoom100_Click(null, EventArgs.Empty);
					e.Handled = true;
				}
			}
		}

		void loadImages ()
		{
			ProgressBarForm progress = new ProgressBarForm(this);
			try {
				progress.ShowMessage("Loading images...");
				if (Directory.Exists(sourceImagesPathTextBox.Text))
				{
					string[] files = Directory.GetFiles(sourceImagesPathTextBox.Text, "*.*");
					int count = 0;
					// The first pass only counts matches so the array can be sized exactly. The
					// second pass must use the same test, or the array indices and the files fall
					// out of step.
					for (int n = 0; n < files.Length; n++) {
						if ("*.tif;*.png;*.jpg;*.bmp;*.jpeg;*.tiff;*.gif;*.pdf".Contains(Path.GetExtension(files[n]).ToLower())) {
							count++;
						}
					}
					imageFiles = new ImageFileEntry[count];
					int i = 0;
					for (int n = 0; n < files.Length; n++) {
						if ("*.tif;*.png;*.jpg;*.bmp;*.jpeg;*.tiff;*.gif;*.pdf".Contains(Path.GetExtension(files[n]).ToLower())) {
							imageFiles[i].Path = files[n];
							imageFiles[i].State = ImageFileEntry.States.Undefined;
							i++;
						}
					}
					// If no file matched, the array is empty and index 0 takes the out-of-range
					// branch in setSelectedImage, which hides the picture.
					setSelectedImage(0);
				}
				else
				{
					setSelectedImage(-1);
				}
			} finally {
				progress.EndProgress();
			}
			if (leftLightPanel.Visible) {
				loadThumbnails(true);
			} else {
				flowLayoutPanel.Controls.Clear();
			}
		}

		void setSelectedImage (int index)
		{
			// Reselecting the same index does nothing. -1 never returns early, so clearing always
			// runs.
			if (index != -1 && currentImageIndex == index) {
				return;
			}
			currentImageIndex = index;
			updateThumbnailsState();
			if (index < 0 || index >= imageFiles.Length) {
				pictureBox.Visible = false;
				if (pictureBox.Image != null) {
					pictureBox.Image.Dispose();
					pictureBox.Image = null;
				}
				nextButton.Enabled = false;
				skipMenuItem.Enabled = false;
				return;
			}
			string path = imageFiles[index].Path;
			// PDFs are opened through the engine, and only their first page is shown. Other
			// formats go straight to the PictureBox.
			if (path.ToLower().EndsWith(".pdf")) {
				IImageProcessingTools tools = engine.CreateImageProcessingTools();
				IImageFile imageFile = tools.OpenImageFile(path);
				IImage image = imageFile.OpenImagePage(0);
				// FromHbitmap makes its own copy of the GDI bitmap, so the engine handle can be
				// closed right after.
				IHandle handle = image.GetPicture(null, 0);
				pictureBox.Image = Image.FromHbitmap(handle.Handle);
				handle.CloseHandle();
			} else {
				pictureBox.Load(path);
			}
			pictureBoxOverlay.Clear();
			pictureBox.Visible = true;
			nextButton.Enabled = true;
			// Skipping is offered only once the start panel is hidden.
			skipMenuItem.Enabled = !wizardStartPanel.Visible;
		}
		
		void loadThumbnails (bool forceReload)
		{
			if (flowLayoutPanel.Controls.Count > 0) {
				if (forceReload) {
					flowLayoutPanel.Controls.Clear();
				} else {
					return;
				}
			}
			ProgressBarForm progress = new ProgressBarForm(this);
			try {
				progress.ShowMessage("Loading thumbnails...");
				int count = 0;
				foreach (ImageFileEntry imageFile in imageFiles) {
					int width = 120;
					int height = 120;
					Panel panel = new Panel();
					panel.Width = width + 40;
					panel.Height = height + 4;
					panel.Padding = new Padding(2, 2, 2, 2);
					// Tag is the index into imageFiles, which both thumbnail_Click and
					// updateThumbnailsState read. Each nested control gets the handler because a
					// click on a child is not passed to its parent.
					panel.Tag = count;
					panel.Click += new EventHandler(thumbnail_Click);
					Panel innerPanel = new Panel();
					innerPanel.Dock = DockStyle.Fill;
					innerPanel.Height = height + 4;
					innerPanel.BackColor = flowLayoutPanel.BackColor;
					innerPanel.Tag = count;
					innerPanel.Click += new EventHandler(thumbnail_Click);
					PictureBox pictureBox = new PictureBox();
					pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
					pictureBox.Dock = DockStyle.Left;
					pictureBox.Tag = count;
					pictureBox.Click += new EventHandler(thumbnail_Click);
					innerPanel.Controls.Add(pictureBox);
					CheckBox checkBox = new CheckBox();
					checkBox.CheckState = CheckState.Indeterminate;
					checkBox.Top = 0;
					checkBox.Left = width + 6;
					innerPanel.Controls.Add(checkBox);
					panel.Controls.Add(innerPanel);
					// The using block releases the source image once the separate thumbnail bitmap
					// has been drawn.
					using (Image image = Image.FromFile(imageFile.Path)) {
						float scaleHeight = (float)image.Height / height;
						float scaleWidth = (float)image.Width / width;
						// Divide by the larger ratio so the image fits the 120x120 box. A
						// 2480x3508 scan gives ratios 20.67 and 29.23, so the thumbnail is 84x120.
						if (scaleHeight > scaleWidth) {
							width = (int)(image.Width / scaleHeight);
						} else {
							height = (int)(image.Height / scaleWidth);
						}
						Image thumb = new Bitmap(width, height, PixelFormat.Format32bppArgb);
						using (Graphics g = Graphics.FromImage(thumb)) {
							g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
							g.DrawImage(image, 0, 0, thumb.Width, thumb.Height);
						}
						pictureBox.Image = thumb;
					}
					flowLayoutPanel.Controls.Add(panel);
					count++;
					// Integer percentage of thumbnails built. imageFiles.Length is at least 1
					// inside the loop.
					progress.ShowProgress(100 * count / imageFiles.Length);
				}
				updateThumbnailsState();
			} finally {
				progress.EndProgress();
			}
		}

		void updateThumbnailsState ()
		{
			foreach (Control control in flowLayoutPanel.Controls) {
				Panel panel = (Panel)control;
				// This relies on the layout built in loadThumbnails: the outer panel's first child
				// is the inner panel, whose children are the picture box at 0 and the check box at
				// 1. Changing the Add order there breaks this cast.
				CheckBox checkBox = (CheckBox)((Panel)panel.Controls[0]).Controls[1];
				int index = (int)panel.Tag;
				if (imageFiles[index].State == ImageFileEntry.States.AddedToTestBatch) {
					checkBox.CheckState = CheckState.Checked;
				} else if (imageFiles[index].State == ImageFileEntry.States.Skipped) {
					checkBox.CheckState = CheckState.Unchecked;
				} else {
					checkBox.CheckState = CheckState.Indeterminate;
				}
				if (index == currentImageIndex) {
					panel.BackColor = Color.DodgerBlue;
				} else {
					panel.BackColor = panel.Parent.BackColor;
					// A skipped image's thumbnail is hidden unless it is the selected one.
					if (checkBox.CheckState == CheckState.Unchecked) {
						panel.Visible = false;
					}
				}
			}
		}

		void thumbnail_Click (object sender, EventArgs e)
		{
			int index = (int)((Control)sender).Tag;
			setSelectedImage(index);
		}
		
		void createTemplatesThumbs ()
		{
			Size templateSize = templatesPanel.ClientSize;
			int w = templateSize.Height - 60;
			int h = templatesPanel.ClientSize.Height - 60;
			ITrainingPage[] sortedPages = new ITrainingPage[trainingBatch.Definitions.Count];
			for (int i = 0; i < trainingBatch.Definitions.Count; i++) {
				for (int j = 0; j < trainingBatch.Pages.Count; j++) {
					if (trainingBatch.Pages[j].Definition == trainingBatch.Definitions[i]) {
						sortedPages[i] = trainingBatch.Pages[j];
						break;
					}
				}
			}
			templatesPanel.Controls.Clear();
			int n = 0;
			foreach (ITrainingPage page in sortedPages) {
				string name = page.Definition.Name;
				Panel panel = new Panel();
				panel.Width = w;
				panel.Height = h + 34;
				panel.Padding = new Padding(2, 2, 2, 2);
				// Tag holds the definition name, and the click handlers look the definition up by
				// it, so names are expected to be distinct.
				panel.Tag = name;
				panel.Click += new EventHandler(templateThumbnail_Click);
				panel.DoubleClick += new EventHandler(templateThumbnail_DoubleClick);
				Panel innerPanel = new Panel();
				innerPanel.Dock = DockStyle.Fill;
				innerPanel.Height = h + 4;
				innerPanel.BackColor = templatesPanel.BackColor;
				innerPanel.Tag = name;
				innerPanel.Click += new EventHandler(templateThumbnail_Click);
				innerPanel.DoubleClick += new EventHandler(templateThumbnail_DoubleClick);
				Label label = new Label();
				label.Dock = DockStyle.Fill;
				label.Height = h + 4;
				label.BackColor = templatesPanel.BackColor;
				label.Tag = name;
				label.Text = name;
				label.ForeColor = Color.LightYellow;
				label.TextAlign = ContentAlignment.MiddleCenter;
				label.Click += new EventHandler(templateThumbnail_Click);
				label.DoubleClick += new EventHandler(templateThumbnail_DoubleClick);
				innerPanel.Controls.Add(label);
				PictureBox pictureBox = new PictureBox();
				pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
				pictureBox.Size = new Size(w, h);
				pictureBox.Dock = DockStyle.Top;
				pictureBox.Tag = name;
				pictureBox.Image = DrawingTools.ScaleImage(loadPageImage(page), pictureBox.Size);
				pictureBox.Click += new EventHandler(templateThumbnail_Click);
				pictureBox.DoubleClick += new EventHandler(templateThumbnail_DoubleClick);
				innerPanel.Controls.Add(pictureBox);
				panel.Controls.Add(innerPanel);
				templatesPanel.Controls.Add(panel);
				n++;
			}
			updateTemplateThumbnailsState();
		}
		
		void updateTemplateThumbnailsState ()
		{
			foreach (Control control in templatesPanel.Controls) {
				Panel panel = (Panel)control;
				string name = (string)panel.Tag;
				if (name == currentDefinition.Name) {
					panel.BackColor = Color.DodgerBlue;
				} else {
					panel.BackColor = panel.Parent.BackColor;
				}
			}
		}
		
		void templateThumbnail_Click (object sender, EventArgs e)
		{
			string name = (string)((Control)sender).Tag;
			for (int i = 0; i < trainingBatch.Definitions.Count; i++) {
				ITrainingDefinition definition = trainingBatch.Definitions[i];
				// If no definition matches, currentDefinition is left unchanged.
				if (definition.Name == name) {
					currentDefinition = definition;
					break;
				}
			}
			updateTemplateThumbnailsState();
		}

		void templateThumbnail_DoubleClick (object sender, EventArgs e)
		{
			templateThumbnail_Click(sender, e);
			gotoDefinition(currentDefinition);
			showWizardPanel(wizardVerifyLayoutPanel);
			showVerifyCurrentPage();
		}
		
		void loadCurrentPageImage ()
		{
			// Dispose the previous image first so its GDI memory is not held until collection.
			if (pictureBox.Image != null) {
				pictureBox.Image.Dispose();
				pictureBox.Image = null;
			}
			pictureBox.Image = loadPageImage(currentPage);
		}
		
		Image loadPageImage (ITrainingPage page)
		{
			IImageDocument imageDocument = page.Image;
			IImage image = showBWImageMenuItem.Checked ? imageDocument.BlackWhiteImage : imageDocument.ColorImage;
			IHandle handle = image.GetPicture(null, 0);
			Bitmap result = Image.FromHbitmap(handle.Handle);
			handle.CloseHandle();
			// The bitmap is already copied, so the COM wrappers can be released at once instead of
			// waiting for finalization.
			Marshal.ReleaseComObject(image);
			Marshal.ReleaseComObject(imageDocument);
			return result;
		}
		
		void createNewTrainingBatch ()
		{
			ProgressBarForm progress = new ProgressBarForm(this);
			try {
				progress.ShowMessage("Preparing training batch...");
                // Starting a new batch deletes any earlier batch folder and everything in it.
                if (Directory.Exists(sourceImagesPathTextBox.Text + @"\" + BatchName))
                {
                    Directory.Delete(sourceImagesPathTextBox.Text + @"\" + BatchName, true);
                }
                    trainingBatch = engine.CreateTrainingBatch(sourceImagesPathTextBox.Text + @"\" + BatchName, languageComboBox.Text);
				currentDefinition = trainingBatch.Definitions.AddNew(nameTextBox.Text);
				progress.ShowProgress(50);
				currentPage = addCurrentImageFileToTrainingBatch();
				currentPage.PrepareLayout();
				updateUI();
				progress.ShowProgress(100);
			} finally {
				progress.EndProgress();
			}
		}

		void openExistingTrainingBatch()
		{
			ProgressBarForm progress = new ProgressBarForm(this);
			try
			{
				progress.ShowMessage("Opening training batch...");
				trainingBatch = engine.OpenTrainingBatch(sourceImagesPathTextBox.Text + @"\" + BatchName);

                // Walk backwards because Delete shifts the later definitions down. Definitions
                // without any field are dropped before one is chosen as current.
                for (int i = trainingBatch.Definitions.Count - 1; i >= 0; i--)
                {
                    if (trainingBatch.Definitions[i].Fields.Count == 0)
                        trainingBatch.Definitions.Delete(trainingBatch.Definitions[i]);
                }

				if (trainingBatch.Definitions.Count > 0)
				{
					currentDefinition = trainingBatch.Definitions[0];
					progress.ShowProgress(50);
                    // Skipped files are matched by file name only, so the list still applies if
                    // the image folder is moved.
                    string skippedFilesListFile = sourceImagesPathTextBox.Text + @"\" + BatchName + @"\Skipped.lst";
                    if (File.Exists(skippedFilesListFile))
                    {
                        string[] SkippedFiles = File.ReadAllLines(skippedFilesListFile);
                        for (int i = 0; i < imageFiles.Length; i++)
                        {
                            string FileName = Path.GetFileName(imageFiles[i].Path);
                            for (int j = 0; j < SkippedFiles.Length; j++)
                            {
                                if (Path.GetFileName(SkippedFiles[j]) == FileName)
                                {
                                    imageFiles[i].State = ImageFileEntry.States.Skipped;
                                    break;
                                }
                            }
                        }
                    }
                    string settingsFile = sourceImagesPathTextBox.Text + @"\" + BatchName + @"\Settings.cfg";
                    if (File.Exists(settingsFile))
                    {
                        // Settings.cfg needs at least one line, which is the test images path. The
                        // export path on the second line is optional and defaults to empty.
                        string[] settings = File.ReadAllLines(settingsFile);
                        testImagesPath = settings[0];
                        exportPath = settings.Length >= 2 ? settings[1] : "";
                    }
                    string fieldParamsFile = sourceImagesPathTextBox.Text + @"\" + BatchName + @"\FieldParams.lst";
                    if (File.Exists(fieldParamsFile))
                    {
                        string[] fieldParams = File.ReadAllLines(fieldParamsFile);
                        // FieldParams.lst is read in groups of four lines: definition name, field
                        // name, value type member name, then the params string. The line count
                        // must be a multiple of four, and a repeated field name under one
                        // definition makes Dictionary.Add throw.
                        for (int i=0;i<fieldParams.Length;i+=4)
                        {
                            string defName = fieldParams[i];
                            string fieldName = fieldParams[i+1];
                            // The match is by exact, case-sensitive member name. An unknown name
                            // throws.
                            FieldValueTypeEnum fieldType = (FieldValueTypeEnum)stringToEnum(typeof(FieldValueTypeEnum), fieldParams[i+2]);
                            FieldParams fieldData = new FieldParams(fieldType,fieldParams[i + 3]);
                            if (fieldToType.ContainsKey(defName))
                            {
                                Dictionary<string, FieldParams> temp = fieldToType[defName];
                                temp.Add(fieldName, fieldData);
                            }
                            else
                            {
                                Dictionary<string, FieldParams> temp = new Dictionary<string, FieldParams>();
                                temp.Add(fieldName, fieldData);
                                fieldToType.Add(defName, temp);
                            }
                        }
                    }

                    // Pages are scanned in batch order, so the last page whose file is found
                    // decides the selected image. currentPage is the last page either way.
                    ITrainingPage lastPage = null;
                    currentImageIndex = -1;
					for (int i = 0; i < trainingBatch.Pages.Count; i++)
					{
						lastPage = trainingBatch.Pages[i];
						string fileName = Path.GetFileName(lastPage.SourceImageFileName);
						for (int j = 0; j < imageFiles.Length; j++)
						{
							if (Path.GetFileName(imageFiles[j].Path) == fileName)
							{
								imageFiles[j].State = ImageFileEntry.States.AddedToTestBatch;
								currentImageIndex = j;
                                break;
							}
						}
					}
					currentPage = lastPage;
				}
				updateUI();
				progress.ShowProgress(100);
			}
			finally
			{
				progress.EndProgress();
			}
		}

        static object stringToEnum(Type t, string Value)
        {
            foreach (System.Reflection.FieldInfo fl in t.GetFields())
            {
                if (fl.Name == Value)
                {
                    return fl.GetValue(null);
                }
            }
            throw new Exception(string.Format("Can't convert {0} to {1}", Value, t.ToString()));
        }

		ITrainingPage addCurrentImageFileToTrainingBatch ()
		{
            trainingBatch.AddImageFile(imageFiles[currentImageIndex].Path);
			// The page just added is taken to be the last one in Pages.
			currentPage = trainingBatch.Pages[trainingBatch.Pages.Count - 1];

			loadCurrentPageImage();
			imageFiles[currentImageIndex].State = ImageFileEntry.States.AddedToTestBatch;
			updateThumbnailsState();
			return currentPage;
		}

		ITrainingField addNewField ()
		{
			ITrainingFields allFields = currentDefinition.Fields;
			string name;
			// Take the smallest free number. With Field1 and Field3 present this yields Field2.
			// The loop ends because the count of names is finite.
			for (int n = 1; true; n++) {
				name = "Field" + n;
				bool ok = true;
				for (int i = 0; i < allFields.Count; i++) {
					if (allFields[i].Name == name) {
						ok = false;
						break;
					}
				}
				if (ok) {
					break;
				}
			}
			return currentDefinition.Fields.AddNew(name, TrainingFieldTypeEnum.FieldText);
		}
        ITrainingField addNewReference(TrainingFieldTypeEnum type)
        {
            ITrainingFields allFields = currentDefinition.Fields;
            string name;
            for (int n = 1; true; n++)
            {
                // References share the Fields collection with data fields, so the tag names must
                // not clash with field names.
                name = "tag" + n;
                bool ok = true;
                for (int i = 0; i < allFields.Count; i++)
                {
                    if (allFields[i].Name == name)
                    {
                        ok = false;
                        break;
                    }
                }
                if (ok)
                {
                    break;
                }
            }
            return currentDefinition.Fields.AddNew(name, type);
        }

		void prepareSelectFields ()
		{
			bool hasField = (currentDefinition.Fields.Count > 0);
			if (tutorialMode)
			{
				IRegion coordinates = null;
				// The tutorial block is only placed when the definition has no field yet, so
				// revisiting the step adds no duplicate.
				if (!hasField)
				{
					for (int i=0; i<currentPage.ImageObjects.Count;i++)
					{
						ITrainingImageObject io = currentPage.ImageObjects[i];
						if (io.RecognizedText == "978-1-4095-3439-6")
						{
							coordinates = io.Region;
							break;
						}
					}
				}
				if (coordinates != null)
				{
					ITrainingField field = currentDefinition.Fields.AddNew("ISBN", TrainingFieldTypeEnum.FieldText);
					currentField = field;
					IRectangle rect = coordinates.BoundingRectangle;
					// The found block is grown by 5 on every side, so a 100x20 rectangle becomes
					// 110x30.
					rect.Left -= 5;
					rect.Top -= 5;
					rect.Right += 5;
					rect.Bottom += 5;
					IRegion blockBounds = engine.CreateRegion();
					blockBounds.AddRect(rect.Left, rect.Top, rect.Right, rect.Bottom);
					currentPage.SetFieldBlock(field, blockBounds);
					nextButton.Enabled = true;
				}
				else
				{
					nextButton.Enabled = hasField;
				}
			}
			else
			{
				nextButton.Enabled = hasField;
			}
			updatePageBlocks();
			updateFieldList();
		}

        void prepareSelectReferencies()
		{
            bool hasField = false;
            for (int i = 0; i < currentDefinition.Fields.Count; i++)
            {
                // Any field that is not a text field counts as a reference here.
                if (currentDefinition.Fields[i].Type != TrainingFieldTypeEnum.FieldText)
                {
                    hasField = true;
                    break;
                }
            }
            if (tutorialMode)
            {
                ITrainingPage page = trainingBatch.Pages[0];
                IRegion coordinates = null;
                if (!hasField)
                {
                    for (int i = 0; i < page.ImageObjects.Count; i++)
                    {
                        ITrainingImageObject io = page.ImageObjects[i];
                        if (io.RecognizedText == "ISBN")
                        {
                            coordinates = io.Region;
                            break;
                        }
                    }
                }
                if (coordinates != null)
                {
                    ITrainingField field = currentDefinition.Fields.AddNew("tagISBN", TrainingFieldTypeEnum.InternalReference);
                    currentField = field;
                    IRectangle rect = coordinates.BoundingRectangle;
                    rect.Left -= 5;
                    rect.Top -= 5;
                    rect.Right += 5;
                    rect.Bottom += 5;
                    IRegion blockBounds = engine.CreateRegion();
                    blockBounds.AddRect(rect.Left, rect.Top, rect.Right, rect.Bottom);
                    page.SetFieldBlock(field, blockBounds);
                    nextButton.Enabled = true;
                }
                else
                {
                    nextButton.Enabled = hasField;
                }
            }
            else
            {
                nextButton.Enabled = hasField;
            }
			updatePageBlocks();
            updateReferencesList(referencesTableLayoutPanel, null, false);
		}

		int findNextToVerify ()
		{
			int index = -1;
			if (trainingBatch != null) {
				for (int i = 0; i < trainingBatch.Pages.Count; i++) {
					if (!trainingBatch.Pages[i].IsLayoutVerified) {
						index = i;
						break;
					}
				}
			}
			return index;
		}

		int findIndexNextUndefined ()
		{
			int index = -1;
			for (int i = 0; i < imageFiles.Length; i++) {
				// The current image is excluded because it may still be marked Undefined.
				if (i != currentImageIndex && imageFiles[i].State == ImageFileEntry.States.Undefined) {
					index = i;
					break;
				}
			}
			return index;
		}

		bool prepareTrainingNextImage ()
		{
			if (currentPage != null) {
				// The page just worked on is submitted before the next one is chosen.
				trainingBatch.SubmitPageForTraining(currentPage);
			}
			// Pages already in the batch that are not yet verified come first. A new image is
			// scanned only after they are done, and false means nothing is left.
			int index = findNextToVerify();
			if (index != -1)
			{
				ProgressBarForm progress = new ProgressBarForm(this, false);
				try
				{
					currentPage = trainingBatch.Pages[index];
					currentPage.PrepareLayout();
					currentDefinition = currentPage.Definition;
					showVerifyCurrentPage();
				}
				finally
				{
					progress.EndProgress();
				}
			}
			else
			{
				index = findIndexNextUndefined();
				if (index != -1)
				{
					// scan a new image
					pictureBoxOverlay.Clear();
					pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
					setSelectedImage(index);
					ProgressBarForm progress = new ProgressBarForm(this, false);
					try
					{
						progress.ShowMessage("Processing...");
						addCurrentImageFileToTrainingBatch();
						progress.ShowProgress(50);
						currentPage.PrepareLayout();
						currentDefinition = currentPage.Definition;
						progress.ShowProgress(100);
						// Pick the first field of the definition that got no block on the new
						// page, so the user is taken to what is still missing.
						List<ITrainingField> seenFields = new List<ITrainingField>();
						for (int i = 0; i < currentPage.Blocks.Count; i++)
						{
							seenFields.Add(currentPage.Blocks[i].Field);
						}
						for (int i = 0; i < currentDefinition.Fields.Count; i++)
						{
							ITrainingField field = currentDefinition.Fields[i];
							bool seen = false;
							foreach (ITrainingField seenField in seenFields)
							{
								if (field == seenField)
								{
									seen = true;
									break;
								}
							}
							if (!seen)
							{
								currentField = field;
								break;
							}
						}
						// If every field already has a block on the new page, currentField keeps
						// its earlier value. Only when it is null does it fall back to the first
						// field.
						if (currentField == null && currentDefinition.Fields.Count > 0)
						{
							currentField = currentDefinition.Fields[0];
						}
						showVerifyCurrentPage();
					}
					finally
					{
						progress.EndProgress();
					}
				}
				else
				{
					return false;
				}
			}
			return true;
		}
		DialogResult selectTestImagesFolder ()
		{
			openFileDialog.Filter = "Image files|*.*";
			// GetDirectoryName of the source folder gives its parent, so the dialog opens next to
			// the training images.
			openFileDialog.InitialDirectory = Path.GetDirectoryName(sourceImagesPathTextBox.Text);
			DialogResult result = openFileDialog.ShowDialog();
			if (result == DialogResult.OK) {
				testImagesPath = Path.GetDirectoryName(openFileDialog.FileName);
				testImagesPathTextBox.Text = testImagesPath;
			}
			return result;
		}

		DialogResult selectExportFolder ()
		{
			if (exportPath.Length > 0) {
				folderBrowserDialog.SelectedPath = exportPath;
			}
			DialogResult result = folderBrowserDialog.ShowDialog();
			if (result == DialogResult.OK) {
				exportPath = folderBrowserDialog.SelectedPath;
				exportPathTextBox.Text = exportPath;
			}
			return result;
		}
        void tuneRecognitionParams(string name, IDocumentDefinition definition)
        {
            if (fieldToType.ContainsKey(name))
            {
                bool enabledCheck = false;
                // Only fields of the first section are tuned.
                IFieldDefinitions fields = definition.Sections[0].Fields;
                for (int j = 0; j < fields.Count; j++)
                {
                    if (fieldToType[name].ContainsKey(fields[j].Name))
                    {
                        FieldParams fp = fieldToType[name][fields[j].Name];
                        ITextRecognitionParams textParams = fields[j].RecognitionParams.AsTextParams();

                        if (fp.Type == FieldValueTypeEnum.FieldValue_Text)
                        {
                            if (fp.RegExp != null)
                            {
                                // Params holds the letter set, one space, then the regular
                                // expression, and it must contain a space. For example "0123456789
                                // [0-9]{3}" gives the letter set "0123456789" and the expression
                                // "[0-9]{3}".
                                int letterSetEndIndex = fp.Params.IndexOf(' ');
                                string letterSet = fp.Params.Substring(0, letterSetEndIndex);
                                string regExp = fp.Params.Substring(letterSetEndIndex + 1);
                                ILanguage language = textParams.CreateEmbeddedLanguage(LanguageTypeEnum.AdvancedLanguage, null);
                                language.AsSimpleLanguage().set_LetterSet(LanguageLetterSetEnum.CustomLetterSet, letterSet);
                                language.AsSimpleLanguage().RegularExpression = regExp;
                                textParams.Language = language;
                            }
                        }
                        else
                        {
                            // Non-text value types use the engine's built-in language for that
                            // data type.
                            ILanguage language = textParams.CreateEmbeddedLanguageByDataType(fp.Type);
                            textParams.Language = language;

                        }

                        textParams.TextType = (int)fp.TextType;
                        textParams.CaseRecognitionMode = fp.CaseType;

                        enabledCheck = true;
                    }
                }
                // Check runs only if at least one field was tuned.
                if (enabledCheck) definition.Check();
            }
        }
	}
}
