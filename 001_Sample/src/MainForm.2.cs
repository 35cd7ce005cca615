using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FCEngine;

namespace Sample
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// -1 means no image is selected. The status label stays empty then.
        /// </summary>
        private int currentImageIndex = -1;
        /// <summary>
        /// Zoom mode: -1 fit page, 0 fit width, 1 is 25%, 2 is 50%, 3 is 100%.
        /// </summary>
        private int zoomScale = -1;
        private bool tutorialMode = true;
        /// <summary>
        /// The batch folder sits inside the source images folder. Its leading "~" keeps it out of
        /// the tutorial list, which skips such names.
        /// </summary>
        private string BatchName = "~TrainingBatch";
        private string testImagesPath = "";
        private string exportPath = "";
        private string warningText = "";
        /// <summary>
        /// Outer key is the field name, inner key the type. closeSession writes the contents to
        /// FieldParams.lst.
        /// </summary>
        private Dictionary<string, Dictionary<string, FieldParams> > fieldToType = new Dictionary<string, Dictionary<string, FieldParams> >();

        public MainForm()
        {
            InitializeComponent();

            engineLoader = new InprocLoaderClass();
            engine = engineLoader.Load(FceConfig.GetCustomerProjectId(), "");

            pictureBoxOverlay = new PictureBoxOverlay(pictureBox);
            pictureBoxOverlay.BoxChanged += new EventHandler<PictureBoxOverlay.BoxChangedEventArgs>(pictureBoxOverlay_BoxChanged);
            pictureBoxOverlay.BoxCreated += new EventHandler<PictureBoxOverlay.BoxChangedEventArgs>(pictureBoxOverlay_BoxCreated);
            pictureBoxOverlay.BoxDeleted += new EventHandler<PictureBoxOverlay.BoxChangedEventArgs>(pictureBoxOverlay_BoxDeleted);

            // The form starts narrower by the thumbnail panel's width. Toggling thumbnails adds or
            // removes exactly that amount.
            this.Width -= this.leftPanel.Width;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            simpifiedMenuItem.Checked = Properties.Settings.Default.SimplifiedUI;

            // The simplified UI always turns tutorial mode off.
            this.tutorialMode = !simpifiedMenuItem.Checked ? Properties.Settings.Default.TutorialMode : false;

            if (Properties.Settings.Default.CustomImageFolder.Length > 0)
            {
                this.sourceImagesPathTextBox.Text = Properties.Settings.Default.CustomImageFolder;
            }

            languageComboBox.Text = Properties.Settings.Default.Language;

            {
                string folderName = FceConfig.GetSamplesFolder() + "\\SampleImages\\Training\\";
                foreach (string subfolderName in Directory.GetDirectories(folderName))
                {
                    string baseName = Path.GetFileName(subfolderName);
                    if (!baseName.StartsWith(".") && !baseName.StartsWith("~"))
                    {
                        this.tutorialComboBox.Items.Add(baseName);
                    }
                }
                this.tutorialComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                // Index 1 needs at least two tutorial subfolders; with fewer, the assignment
                // throws.
                this.tutorialComboBox.SelectedIndex = 1;
            }

            this.tutorialRadioButton.Checked = tutorialMode;
            this.createCustomTemplateRadioButton.Checked = !tutorialMode;

            this.iconPictureBox.ImageLocation = FceConfig.GetSamplesFolder() + "\\Auto-Learning Technology Demo (C#)\\StartTraining.png";

            loadImages();

            showWizardPanel(wizardStartPanel);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // closeSession writes into the batch and closes it, so it runs before the engine is
            // unloaded.
            ProgressBarForm progress = new ProgressBarForm(this);
            try
            {
                progress.ShowMessage("Closing...");
                closeSession();
                progress.ShowProgress(50);
                if (this.engineLoader != null)
                {
                    engineLoader.Unload();
                }
            }
            finally
            {
                progress.EndProgress();
            }
        }

        /// <summary>
        /// Exactly one wizard panel is visible after this call, and the UI state is refreshed to
        /// match.
        /// </summary>
        private void showWizardPanel(Panel panel)
        {
            this.wizardStartPanel.Visible = (panel == this.wizardStartPanel);
            this.wizardNameAndLanguagePanel.Visible = (panel == this.wizardNameAndLanguagePanel);
            this.wizardCreateFieldsPanel.Visible = (panel == this.wizardCreateFieldsPanel);
            this.wizardCreateReferencesPanel.Visible = (panel == this.wizardCreateReferencesPanel);
            this.wizardVerifyLayoutPanel.Visible = (panel == this.wizardVerifyLayoutPanel);
            this.wizardReadyToExportPanel.Visible = (panel == this.wizardReadyToExportPanel);

            if (panel == this.wizardNameAndLanguagePanel)
            {
                this.nameTextBox.Focus();
            }
            else if (panel == this.wizardReadyToExportPanel)
            {
                // The radio choice is read before the text boxes are filled and written back
                // afterwards, so it survives any change those assignments cause.
                bool option = this.startTestingRadioButton.Checked;
                this.testImagesPathTextBox.Text = this.testImagesPath;
                this.exportPathTextBox.Text = this.exportPath;
                this.startTestingRadioButton.Checked = option;
                createTemplatesThumbs();
            }
            if (panel != this.wizardReadyToExportPanel && panel != this.wizardStartPanel)
            {
                // remove outdated statistics
                if (System.IO.Directory.Exists(sourceImagesPathTextBox.Text+"\\"+BatchName))
                {
                    System.IO.File.Delete(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\Statistics.bmp");
                    System.IO.File.Delete(sourceImagesPathTextBox.Text+"\\"+BatchName+"\\Classifier.cfl");
                }
                // Every return to editing resets the final panel to the testing option.
                this.startTestingRadioButton.Checked = true;
            }
            // The image view is hidden only on the start and export panels.
            this.imageViewPanel.Visible = !this.wizardStartPanel.Visible && !this.wizardReadyToExportPanel.Visible;

            updateUI();
        }

        private void updateUI()
        {
            // Verify is true on the last two panels. The batch is dereferenced below only behind
            // this flag, through short-circuit &&.
            bool verify = wizardVerifyLayoutPanel.Visible || wizardReadyToExportPanel.Visible;
            bool export = wizardReadyToExportPanel.Visible;

            exportFcdotMenuItem.Enabled = verify;
            exportAflMenuItem.Enabled = verify;
            // Classifier exports and moving between types need at least two document types.
            exportCflMenuItem.Enabled = verify && this.trainingBatch.Definitions.Count > 1;
            exportFlexiLayoutStudioProjectMenuItem.Enabled = verify && this.trainingBatch.Definitions.Count > 1;
            exportFlexiLayoutStudioClassifierProjectMenuItem.Enabled = verify && this.trainingBatch.Definitions.Count > 1;
            exportAllMenuItem.Enabled = export;
            runTestMenuItem.Enabled = export;
            addImagesMenuItem.Enabled = verify;
            fitPageMenuItem.Checked = zoomScale == -1;
            fitWidthMenuItem.Checked = zoomScale == 0;
            zoom25MenuItem.Checked = zoomScale == 1;
            zoom50MenuItem.Checked = zoomScale == 2;
            zoom100MenuItem.Checked = zoomScale == 3;
            goToMenuItem.Enabled = verify && this.trainingBatch.Definitions.Count > 1;
            modifyMenuItem.Enabled = verify;
            this.addNewMenuItem.Enabled = wizardVerifyLayoutPanel.Visible;
            this.deleteMenuItem.Enabled = verify && this.trainingBatch.Definitions.Count > 1;
            this.reviseTemplateImagesMenuItem.Enabled = verify;
            this.reviseAllMenuItem.Enabled = verify;
            this.restartWizardMenuItem.Enabled = !wizardStartPanel.Visible;
            this.customImageFolderPanel.Enabled = !this.tutorialMode;
            this.tutorialComboBox.Enabled = this.tutorialMode;
            tutorialRadioButton.Visible = !simpifiedMenuItem.Checked;
            createCustomTemplateRadioButton.Visible = !simpifiedMenuItem.Checked;
            tutorialComboBox.Visible = !simpifiedMenuItem.Checked;
            zoomMenuItem.Enabled = imageViewPanel.Visible;
            showBWImageMenuItem.Enabled = imageViewPanel.Visible && this.currentPage != null;
            // On the naming panel, skipping is allowed only before a batch has been created.
            skipMenuItem.Enabled = imageViewPanel.Visible && ((this.wizardNameAndLanguagePanel.Visible && this.trainingBatch == null) || this.wizardVerifyLayoutPanel.Visible);

            showThumbnailsMenuItem.Visible = !simpifiedMenuItem.Checked;
            showAllImagesMenuItem.Visible = !simpifiedMenuItem.Checked;
            toolStripSeparator3.Visible = !simpifiedMenuItem.Checked;
            promptStartLabel.Visible = simpifiedMenuItem.Checked;

            // && binds tighter than ||, so tutorial mode alone disables continuing a session on
            // every panel; in custom mode continuing is disabled only on the start panel and only
            // when the batch folder is missing.
            if (this.tutorialMode || this.wizardStartPanel.Visible && !Directory.Exists(sourceImagesPathTextBox.Text + "\\" + BatchName))
            {
                continuePreviousSessionRadioButton.Enabled = false;
                continuePreviousSessionRadioButton.Checked = false;
                startNewSessionRadioButton.Checked = true;
            }
            else
            {
                continuePreviousSessionRadioButton.Enabled = true;
                continuePreviousSessionRadioButton.Checked = true;
                startNewSessionRadioButton.Checked = false;
            }

            // The position is shown one-based, for example "3 of 10 - scan3.tif" for index 2.
            if (imageViewPanel.Visible && currentImageIndex != -1)
            {
                statisticsLabel.Text = String.Format("{0} of {1} - {2}",
                    currentImageIndex + 1,
                    imageFiles.Length,
                    imageFiles.Length > 0 ? Path.GetFileName(imageFiles[currentImageIndex].Path) : "");
            }
            else
            {
                statisticsLabel.Text = "";
            }

            if (this.wizardNameAndLanguagePanel.Visible)
            {
                // Next is enabled only when both a name and a language are entered.
                nextButton.Enabled = this.nameTextBox.Text.Length > 0 && this.languageComboBox.Text.Length > 0;
            }

            statisticsPanel.Visible = this.wizardReadyToExportPanel.Visible;
            if (this.wizardReadyToExportPanel.Visible)
            {
                string statisticsFileName = sourceImagesPathTextBox.Text+"\\"+BatchName+"\\Statistics.bmp";
                if (File.Exists(statisticsFileName))
                {
                    statisticsPictureBox.ImageLocation = statisticsFileName;
                    statisticsPictureBox.Visible = true;
                }
                else
                {
                    statisticsPictureBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Lets updateUI be attached directly as an event handler.
        /// </summary>
        private void updateUI(object sender, EventArgs e)
        {
            updateUI();
        }

        /// <summary>
        /// Advances the wizard according to the visible panel. Any exception is reported as a
        /// message box.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (wizardStartPanel.Visible)
                {
                    if (startNewSessionRadioButton.Checked)
                    {
                        // Confirmation is asked only when continuing was possible, which means an
                        // earlier batch folder exists and would be discarded.
                        if (continuePreviousSessionRadioButton.Enabled && MessageBox.Show("This will discard the existing training project. Continue?", "Creating new training project...", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                        showWizardPanel(this.wizardNameAndLanguagePanel);
                    }
                    else
                    {
                        openExistingTrainingBatch();
                        // An opened batch with no current type is closed and discarded, and the
                        // wizard restarts at naming.
                        if (this.currentDefinition == null)
                        {
                            this.trainingBatch.Close();
                            this.trainingBatch = null;
                            showWizardPanel(this.wizardNameAndLanguagePanel);
                        }
                        else if (this.currentDefinition.Fields.Count == 0)
                        {
                            modifyNameLanguageAndFields_Click(null, System.EventArgs.Empty);
                        }
                        else if (currentPage.IsLayoutVerified && !prepareTrainingNextImage())
                        {
                            showWizardPanel(wizardReadyToExportPanel);
                        }
                        else
                        {
                            showWizardPanel(wizardVerifyLayoutPanel);
                            showVerifyCurrentPage();
                            pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
                            pictureBoxOverlay.EnableDeleteBoxes(true);
                        }
                    }
                }
                else if (wizardNameAndLanguagePanel.Visible)
                {
                    // The first pass through this panel creates the batch. Later passes add or
                    // edit a type in it.
                    if (this.trainingBatch == null)
                    {
                        createNewTrainingBatch();
                    }
                    else
                    {
                        if (this.currentDefinition == null)
                        {
                            this.currentDefinition = trainingBatch.Definitions.AddNew(this.nameTextBox.Text);
                            // Clearing the type list forces showVerifyCurrentPage to rebuild it
                            // with the new type included.
                            this.verifySetDefinitionComboBox.Items.Clear();
                            if (this.currentPage == null)
                            {
                                this.currentPage = addCurrentImageFileToTrainingBatch();
                            }
                            // If setting the language or binding the page to the new type fails,
                            // the page layout is prepared again before the exception reaches the
                            // catch at the end of this method, which shows its message.
                            try
                            {
                                this.currentDefinition.Language = this.languageComboBox.Text;
                                currentPageSetDefinition(currentDefinition);
                            }
                            catch
                            {
                                this.currentPage.PrepareLayout();
                                throw;
                            }
                        }
                        else
                        {
                            // Changing the language or the name needs the page layout prepared
                            // again. A rename also clears the type list so it is rebuilt with the
                            // new name.
                            if (this.currentDefinition.Language != this.languageComboBox.Text)
                            {
                                this.currentDefinition.Language = this.languageComboBox.Text;
                                ProgressBarForm progress = new ProgressBarForm(this);
                                try
                                {
                                    progress.ShowMessage("Preparing image...");
                                    currentPage.PrepareLayout();
                                }
                                finally
                                {
                                    progress.EndProgress();
                                }
                            }
                            if (this.currentDefinition.Name != this.nameTextBox.Text)
                            {
                                this.currentDefinition.Name = this.nameTextBox.Text;
                                this.verifySetDefinitionComboBox.Items.Clear();
                                ProgressBarForm progress = new ProgressBarForm(this);
                                try
                                {
                                    progress.ShowMessage("Preparing image...");
                                    currentPage.PrepareLayout();
                                }
                                finally
                                {
                                    progress.EndProgress();
                                }
                            }
                        }
                    }
                    showWizardPanel(this.wizardCreateFieldsPanel);
                    prepareSelectFields();
                    pictureBoxOverlay.EnableDrawNewBoxes(true, System.Drawing.Color.Lime);
                    pictureBoxOverlay.EnableDeleteBoxes(true);
                }
                else if (wizardCreateFieldsPanel.Visible)
                {
                    showWizardPanel(this.wizardCreateReferencesPanel);
                    prepareSelectReferencies();
                    pictureBoxOverlay.EnableDrawNewBoxes(true, Color.Red);
                    pictureBoxOverlay.EnableDeleteBoxes(true);
                }
                else if (wizardCreateReferencesPanel.Visible)
                {
                    if (!prepareTrainingNextImage())
                    {
                        showWizardPanel(this.wizardReadyToExportPanel);
                        pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
                        pictureBoxOverlay.EnableDeleteBoxes(false);
                    }
                    else
                    {
                        showWizardPanel(this.wizardVerifyLayoutPanel);
                        updateFieldList();
                        // drawNew ends up true when the current field already has a block on this
                        // page. Drawing a new box is then turned off, so each field gets at most
                        // one box here. Text fields draw in lime, all others in red.
                        bool drawNew = false;
                        for (int i = 0; i < currentPage.Blocks.Count; ++i)
                        {
                            if (currentPage.Blocks[i].Field == this.currentField)
                            {
                                drawNew = true;
                                break;
                            }
                        }
                        pictureBoxOverlay.EnableDrawNewBoxes(!drawNew, this.currentField.Type == TrainingFieldTypeEnum.TFT_Text ? Color.Lime : Color.Red);
                        pictureBoxOverlay.EnableDeleteBoxes(true);
                    }
                }
                else if (wizardVerifyLayoutPanel.Visible)
                {
                    if (!prepareTrainingNextImage())
                    {
                        showWizardPanel(this.wizardReadyToExportPanel);
                        pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
                        pictureBoxOverlay.EnableDeleteBoxes(false);
                    }
                }
                else if (wizardReadyToExportPanel.Visible)
                {
                    if (startTestingRadioButton.Checked)
                    {
                        runTest();
                    }
                    else if (this.exportRadioButton.Checked)
                    {
                        // A stored export path is reused without asking. Otherwise the folder
                        // dialog runs first and stores the chosen path.
                        if (this.exportPath.Length>0)
                        {
                            this.exportAll(this.exportPath);
                        }
                        else
                        {
                            exportAll_Click(null, System.EventArgs.Empty);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Persists per-session state into the batch folder before the batch is closed. A list left
        /// empty deletes its file, so a stale file from an earlier session does not remain.
        /// WriteAllLines and Delete both need the batch folder to exist.
        /// </summary>
        private void closeSession()
        {
            if (this.trainingBatch != null)
            {
                List<string> skipped = new List<string>();
                foreach (ImageFileEntry fileEntry in this.imageFiles)
                {
                    if (fileEntry.State == ImageFileEntry.States.Skipped)
                    {
                        skipped.Add(fileEntry.Path);
                    }
                }
                {
                    string skippedPath = sourceImagesPathTextBox.Text + "\\" + BatchName + "\\Skipped.lst";
                    if (skipped.Count > 0)
                    {
                        System.IO.File.WriteAllLines(skippedPath, skipped.ToArray());
                    }
                    else
                    {
                        System.IO.File.Delete(skippedPath);
                    }
                }
                {
                    string settingsPath = sourceImagesPathTextBox.Text + "\\" + BatchName + "\\Settings.cfg";
                    // The summed length is nonzero when at least one of the two paths is set. The
                    // file then always holds two lines: the test path first, the export path
                    // second.
                    if (testImagesPath.Length + exportPath.Length > 0)
                    {
                        string[] settings = { testImagesPath, exportPath };
                        System.IO.File.WriteAllLines(settingsPath, settings);
                    }
                    else
                    {
                        System.IO.File.Delete(settingsPath);
                    }
                }
                {
                    // FieldParams.lst holds four lines per entry: field name, type key, parameter
                    // type, and the parameter string. A value containing a line break would shift
                    // every later entry.
                    List<string> lines = new List<string>();
                    foreach(string name in this.fieldToType.Keys)
                    {
                        Dictionary<string, FieldParams> types = this.fieldToType[name];
                        foreach (string type in types.Keys)
                        {
                            FieldParams fieldParams = types[type];
                            lines.Add(name);
                            lines.Add(type);
                            lines.Add(fieldParams.Type.ToString());
                            lines.Add(fieldParams.Params);
                        }
                    }
                    string settingsPath = sourceImagesPathTextBox.Text + "\\" + BatchName + "\\FieldParams.lst";
                    if (lines.Count > 0)
                    {
                        System.IO.File.WriteAllLines(settingsPath, lines.ToArray());
                    }
                    else
                    {
                        System.IO.File.Delete(settingsPath);
                    }
                }
                // The paths and field parameters are cleared only after they are written.
                // Otherwise empty values would be saved and the files deleted.
                this.testImagesPath = "";
                this.exportPath = "";
                this.fieldToType.Clear();
                this.currentField = null;
                this.currentPage = null;
                this.trainingBatch.Close();
                this.trainingBatch = null;
                this.currentDefinition = null;
            }
            Properties.Settings.Default.TutorialMode = this.tutorialMode;
            Properties.Settings.Default.SimplifiedUI = this.simpifiedMenuItem.Checked;
            Properties.Settings.Default.Language = this.languageComboBox.Text;
            // The tutorial folder is never stored as the custom folder, so the saved custom choice
            // is kept.
            if (sourceImagesPathTextBox.Text != generateTutorialPath())
            {
                Properties.Settings.Default.CustomImageFolder = sourceImagesPathTextBox.Text;
            }
            Properties.Settings.Default.Save();
        }

        private void restartDemo_Click(object sender, EventArgs e)
        {
            ProgressBarForm progress = new ProgressBarForm(this);
            try
            {
                progress.ShowMessage("Closing training batch...");
                closeSession();
                progress.ShowProgress(50);
                // The selection is reset before images are reloaded.
                this.currentImageIndex = -1;
                showWizardPanel(this.wizardStartPanel);
                this.verifySetDefinitionComboBox.Items.Clear();
                pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
                pictureBoxOverlay.EnableDeleteBoxes(false);
                this.nextButton.Focus();
                loadImages();
                updateUI();
            }
            finally
            {
                progress.EndProgress();
            }
        }

        private void skipButton_Click(object sender, EventArgs e)
        {
            int newIndex = findIndexNextUndefined();
            // Skipping is allowed when another image is still available, or when the batch will
            // still hold a page after this one is removed.
            if (newIndex != -1 || (this.trainingBatch != null && this.trainingBatch.Pages.Count > 1))
            {
                // Before a batch exists there are no pages to delete. Only the file is marked
                // skipped and the next image is selected.
                if (wizardNameAndLanguagePanel.Visible && this.trainingBatch == null)
                {
                    if (newIndex != -1)
                    {
                        this.imageFiles[currentImageIndex].State = ImageFileEntry.States.Skipped;
                        setSelectedImage(newIndex);
                    }
                    else
                    {
                        MessageBox.Show("At least one page must remain in the batch!", "Error");
                    }
                }
                else
                {
                    int index = -1;
                    if (this.currentPage != null)
                    {
                        // The position is recorded before the page is deleted, so a neighbour can
                        // be shown afterwards.
                        for (int i = 0; i < trainingBatch.Pages.Count; ++i)
                        {
                            if (this.trainingBatch.Pages[i] == this.currentPage)
                            {
                                index = i;
                            }
                        }
                        this.trainingBatch.Pages.Delete(this.currentPage);
                        this.currentPage = null;
                        // A type left with no pages is deleted from the batch and from the type
                        // list. It is removed by name, before the reference is cleared.
                        bool found = false;
                        for (int i = 0; i < this.trainingBatch.Pages.Count; ++i)
                        {
                            if (this.trainingBatch.Pages[i].Definition.Name == this.currentDefinition.Name)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            this.trainingBatch.Definitions.Delete(this.currentDefinition);
                            this.verifySetDefinitionComboBox.Items.Remove(this.currentDefinition.Name);
                            this.currentDefinition = null;
                        }
                    }
                    this.imageFiles[currentImageIndex].State = ImageFileEntry.States.Skipped;

                    if (newIndex != -1)
                    {
                        prepareTrainingNextImage();
                    }
                    else
                    {
                        // Selects the page that moved into the deleted page's position, or the one
                        // before it if the last page was deleted. Example: with three pages,
                        // deleting index 2 leaves a count of 2, so index 1 is shown.
                        if (index < this.trainingBatch.Pages.Count)
                        {
                            this.currentPage = this.trainingBatch.Pages[index];
                        }
                        else
                        {
                            this.currentPage = this.trainingBatch.Pages[index - 1];
                        }

                        showVerifyCurrentPage();
                    }
                }
            }
            else
            {
                MessageBox.Show("At least one page must remain in the batch!", "Error");
            }
        }

        private void showVerifyCurrentPage()
        {
            // Matching uses only the file name, not the full path. If several files share a name,
            // the last one wins.
            for (int i = 0; i < this.imageFiles.Length; ++i)
            {
                string baseName = Path.GetFileName(this.imageFiles[i].Path);
                if (baseName == Path.GetFileName(this.currentPage.SourceImageFileName))
                {
                    setSelectedImage(i);
                }
            }
            loadCurrentPageImage();
            if (this.currentPage.Definition == null)
            {
                // A page without a type gets its layout prepared first, so Definition is set
                // before it is read below.
                this.currentPage.PrepareLayout();
            }
            this.currentDefinition = this.currentPage.Definition;
            if (this.currentField == null)
            {
                // Dictionary.Add throws on a duplicate key, so this needs each field to have at
                // most one block on the page.
                Dictionary<ITrainingField, ITrainingBlock> fieldToBlock = new Dictionary<ITrainingField, ITrainingBlock>();
                for (int blockIndex = 0; blockIndex < this.currentPage.Blocks.Count; ++blockIndex)
                {
                    ITrainingBlock block = this.currentPage.Blocks[blockIndex];
                    fieldToBlock.Add(block.Field, block);
                }
                // The loop does not break, so the last field with no block on the page becomes
                // current. currentField stays null when every field has a block.
                for (int fieldIndex = 0; fieldIndex < this.currentDefinition.Fields.Count; ++fieldIndex)
                {
                    bool exists = fieldToBlock.ContainsKey(this.currentDefinition.Fields[fieldIndex]);
                    if (!exists)
                    {
                        this.currentField = this.currentDefinition.Fields[fieldIndex];
                    }
                }
            }
            updatePageBlocks();
            updateFieldListRerecognizeAll();
            // The list is rebuilt only after it has been cleared. A type rename and a new type
            // both clear it. "Add New..." always stays the last entry, after all type names.
            if (verifySetDefinitionComboBox.Items.Count == 0)
            {
                int index = -1;
                for (int i = 0; i < trainingBatch.Definitions.Count; ++i)
                {
                    verifySetDefinitionComboBox.Items.Add(trainingBatch.Definitions[i].Name);
                    if (trainingBatch.Definitions[i] == this.currentPage.Definition)
                    {
                        index = i;
                    }
                }
                verifySetDefinitionComboBox.Items.Add("Add New...");
                verifySetDefinitionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                // If no definition matches the page, index stays -1 and the selection is cleared.
                verifySetDefinitionComboBox.SelectedIndex = index;
                verifySetDefinitionComboBox.MouseWheel += new MouseEventHandler(disable_MouseWheel);
            }
            else
            {
                for (int i = 0; i < verifySetDefinitionComboBox.Items.Count; ++i)
                {
                    if (verifySetDefinitionComboBox.Items[i].ToString() == this.currentDefinition.Name)
                    {
                        verifySetDefinitionComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            ITrainingClassifier classifier = this.trainingBatch.Definitions.Classifier;
            ITrainingDefinition classifiedDefinition;
            // The warning is hidden only when fast classification succeeds and picks the type the
            // page is assigned to.
            if (classifier.FastClassify(this.currentPage, out classifiedDefinition) && classifiedDefinition == this.currentPage.Definition)
            {
                toolTipTimer.Enabled = false;
                classificationWarningPictureBox.Visible = false;
            }
            else
            {
                // A page with no blocks while the only type already has fields gets the red
                // warning with the longer display time. That suggests the image belongs to a type
                // not yet created.
                if (this.currentPage.Blocks.Count == 0 && this.currentDefinition.Fields.Count > 0 && trainingBatch.Definitions.Count < 2)
                {
                    classificationWarningPictureBox.Visible = true;
                    warningText = "Consider adding a new document type for this image."
                        + "\nSee 'Add New...' in the drop-down list above.";
                    classificationWarningPictureBox.BackColor = Color.Red;
                    warningTime = 60000;
                    toolTipTimer.Enabled = true;
                }
                else if (trainingBatch.Definitions.Count > 1)
                {
                    classificationWarningPictureBox.Visible = true;
                    warningText = "Classification not reliable.";
                    classificationWarningPictureBox.BackColor = wizardVerifyLayoutPanel.BackColor;
                    warningTime = 5000;
                    toolTipTimer.Enabled = true;
                }
                else
                {
                    toolTipTimer.Enabled = false;
                    classificationWarningPictureBox.Visible = false;
                }
            }
            updateUI();
        }

        private void runTest_Click(object sender, EventArgs e)
        {
            // The current page is submitted before the test, so its latest layout is part of the
            // training.
            if (this.currentPage != null)
            {
                trainingBatch.SubmitPageForTraining(this.currentPage);
            }
            try
            {
                runTest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void modifyNameLanguageAndFields_Click(object sender, EventArgs e)
        {
            // With several types the user picks which one to modify. Cancelling leaves the wizard
            // where it is.
            if (this.currentDefinition != null && trainingBatch.Definitions.Count > 1)
            {
                FCEngine.ITrainingDefinition selectedContainingDefinition = selectTemplate("Select document type to modify:");
                if (selectedContainingDefinition != null)
                {
                    gotoDefinition(selectedContainingDefinition);
                    loadCurrentPageImage();
                    updatePageBlocks();
                }
                else
                {
                    return;
                }
            }
            if (this.currentDefinition != null)
            {
                this.languageComboBox.Text = this.currentDefinition.Language;
                this.nameTextBox.Text = this.currentDefinition.Name;
            }
            else
            {
                // A new type defaults to the language of the most recently added type.
                if (this.trainingBatch.Definitions.Count > 0)
                {
                    this.languageComboBox.Text = this.trainingBatch.Definitions[this.trainingBatch.Definitions.Count - 1].Language;
                }
                this.nameTextBox.Text = "";
                this.nameTextBox.Focus();
            }
            showWizardPanel(this.wizardNameAndLanguagePanel);
            updateUI();
        }

        private void saveFcdot_Click(object sender, EventArgs e)
        {
            FCEngine.ITrainingDefinition exportDef = optionalSelectTemplate("Select document type to export:");
            if (exportDef != null)
            {
                this.saveFileDialog.Filter = "FlexiCapture Document Template files|*.fcdot";
                this.saveFileDialog.DefaultExt = "fcdot";
                if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        exportDocumentTemplate(exportDef, this.saveFileDialog.FileName);
                        MessageBox.Show("FCDOT-file successfully saved");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        private void saveAfl_Click(object sender, EventArgs e)
        {
            FCEngine.ITrainingDefinition exportDef = optionalSelectTemplate("Select document type to export:");
            if (exportDef != null)
            {
                this.saveFileDialog.Filter = "Torlatix Flexible Layout files|*.afl";
                this.saveFileDialog.DefaultExt = "afl";
                if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        exportAFL(exportDef, this.saveFileDialog.FileName);
                        MessageBox.Show("AFL-file successfully saved");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        private void saveCfl_Click(object sender, EventArgs e)
        {
            this.saveFileDialog.Filter = "Classifier Flexible Layout files|*.cfl";
            this.saveFileDialog.DefaultExt = "cfl";
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    exportCFL(this.saveFileDialog.FileName);
                    MessageBox.Show("CFL-file successfully saved");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void exportAll_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                exportPath = folderBrowserDialog.SelectedPath;
                exportPathTextBox.Text = exportPath;
                try
                {
                    exportAll(exportPath);
                    if (MessageBox.Show("Successfully saved. Open containing folder?", "Success", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(exportPath);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void exportFlexiLayoutStudioProject_Click(object sender, EventArgs e)
        {
            ITrainingDefinition exportDef = optionalSelectTemplate("Select document type to export:");
            if (exportDef != null && folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    exportFlexiLayoutStudioProject(exportDef, folderBrowserDialog.SelectedPath);
                    if (MessageBox.Show("Successfully saved. Open containing folder?", "Success", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(folderBrowserDialog.SelectedPath);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void exportFlexiLayoutStudioClassifierProject_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    exportFlexiLayoutStudioProject(null, folderBrowserDialog.SelectedPath);
                    if (MessageBox.Show("Successfully saved. Open containing folder?", "Success", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(folderBrowserDialog.SelectedPath);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void showThumbnails_Click(object sender, EventArgs e)
        {
            try
            {
                this.showThumbnailsMenuItem.Checked = !this.showThumbnailsMenuItem.Checked;
                this.leftPanel.Visible = showThumbnailsMenuItem.Checked;
                if (this.leftPanel.Visible)
                {
                    this.Width += this.leftPanel.Width;
                    loadThumbnails(false);
                }
                else
                {
                    this.Width -= this.leftPanel.Width;
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        private void zoomFitPage_Click(object sender, EventArgs e)
        {
            // Fit page returns to docking, so the image follows the panel's size.
            this.pictureBox.Location = new Point(3, 3);
            this.pictureBox.Dock = DockStyle.Fill;
            zoomScale = -1;
            updateUI();
        }

        private void zoomFitWidth_Click(object sender, EventArgs e)
        {
            this.imageViewPanel.SuspendLayout();
            // Scrolling is reset before resizing, so zoomToSelectedField starts from the origin.
            this.imageViewPanel.AutoScrollPosition = new Point(0, 0);
            this.pictureBox.Dock = DockStyle.None;
            Size size = this.pictureBox.Image.Size;
            // Width scale leaves 20 pixels spare. Example: a 2480-pixel image in a 1260-pixel
            // panel gives scale 2.0 and a 1240-pixel-wide box, with height halved too.
            double scale = ((double)size.Width) / (this.imageViewPanel.Width - 20);
            this.pictureBox.Width = (int)(((double)size.Width) / scale);
            this.pictureBox.Height = (int)(((double)size.Height) / scale);
            this.imageViewPanel.ResumeLayout(true);
            zoomScale = 0;
            updateUI();
            // Pending layout messages are processed so the new size applies before scrolling to
            // the selected field.
            Application.DoEvents();
            zoomToSelectedField();
        }

        private void zoom25_Click(object sender, EventArgs e)
        {
            this.imageViewPanel.SuspendLayout();
            this.imageViewPanel.AutoScrollPosition = new Point(0, 0);
            this.pictureBox.Dock = DockStyle.None;
            Size size = this.pictureBox.Image.Size;
            // Quarter size, for example 2480 x 3508 becomes 620 x 877, truncated.
            this.pictureBox.Width = (int)(((double)size.Width) / 4);
            this.pictureBox.Height = (int)(((double)size.Height) / 4);
            this.imageViewPanel.ResumeLayout(true);
            zoomScale = 1;
            updateUI();
            Application.DoEvents();
            zoomToSelectedField();
        }

        private void zoom50_Click(object sender, EventArgs e)
        {
            this.imageViewPanel.SuspendLayout();
            this.imageViewPanel.AutoScrollPosition = new Point(0, 0);
            this.pictureBox.Dock = DockStyle.None;
            Size size = this.pictureBox.Image.Size;
            this.pictureBox.Width = (int)(((double)size.Width) / 2);
            this.pictureBox.Height = (int)(((double)size.Height) / 2);
            this.imageViewPanel.ResumeLayout(true);
            zoomScale = 2;
            updateUI();
            Application.DoEvents();
            zoomToSelectedField();
        }

        private void zoom100_Click(object sender, EventArgs e)
        {
            this.imageViewPanel.SuspendLayout();
            this.imageViewPanel.AutoScrollPosition = new Point(0, 0);
            this.pictureBox.Dock = DockStyle.None;
            Size size = this.pictureBox.Image.Size;
            this.pictureBox.Width = (int)(((double)(size.Width)));
            this.pictureBox.Height = (int)(((double)(size.Height)));
            this.imageViewPanel.ResumeLayout(true);
            zoomScale = 3;
            updateUI();
            Application.DoEvents();
            zoomToSelectedField();
        }

        private void showBWImage_Click(object sender, EventArgs e)
        {
            // The check state is flipped first because loadCurrentPageImage reads it.
            this.showBWImageMenuItem.Checked = !this.showBWImageMenuItem.Checked;
            loadCurrentPageImage();
        }
    }
}
