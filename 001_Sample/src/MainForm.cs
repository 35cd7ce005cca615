/*
 * Runs a step-by-step wizard that trains document-type definitions from a folder of sample images
 * through the FCEngine training API, then tests or exports what was trained. The Next button walks
 * the panels in order: start, name and language, draw data fields, draw reference fields, verify
 * each remaining image, and ready to export. showWizardPanel switches panels and updateUI
 * recomputes the menus and controls from which panel is visible. Shared state is the open training
 * batch plus the current page, definition and field, which the overlay's box events edit as boxes
 * are drawn, moved or deleted. Testing and exporting close the batch to turn definitions into
 * document definitions, then reopen it and restore the page by index. Skipped images, test and
 * export folders and per-field recognition settings are kept in side files in the batch folder,
 * written by closeSession and read by openExistingTrainingBatch.
 */
using System.Windows.Forms;
using FCEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using Sample.Properties;

namespace Sample
{
    /// <summary>
    /// Main window of the application.
    /// </summary>
	public partial class MainForm : Form
	{
        /// <summary>
        /// Holds the designer's disposable components; Dispose releases it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel imageViewPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem templateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportFcdotMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAflMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllImagesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartWizardMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel wizardNameAndLanguagePanel;
        private System.Windows.Forms.Label promptLanguageLabel2;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.Panel wizardCreateReferencesPanel;
        private System.Windows.Forms.Label promptReferenceLabel2;
        private System.Windows.Forms.Panel wizardCreateFieldsPanel;
        private System.Windows.Forms.Label promptFieldsLabel2;
        private System.Windows.Forms.Panel wizardVerifyLayoutPanel;
        private System.Windows.Forms.LinkLabel checkMatchTipLabel;
        private System.Windows.Forms.Label promptVerifyLayoutLabel2;
        private System.Windows.Forms.Panel fillPanel;
        private System.Windows.Forms.ToolStripMenuItem showBWImageMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem showThumbnailsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Panel buttonsPanel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.ContainerControl lightContainerControl;
        private System.Windows.Forms.Panel wizardPanel;
        private System.Windows.Forms.ContainerControl leftLightPanel;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.PictureBox headerPictureBox;
        private System.Windows.Forms.Panel wizardStartPanel;
        private System.Windows.Forms.TextBox sourceImagesPathTextBox;
        private System.Windows.Forms.Button selectFolderButton;
        private System.Windows.Forms.RadioButton tutorialRadioButton;
        private System.Windows.Forms.RadioButton createCustomTemplateRadioButton;
        private System.Windows.Forms.Panel customImageFolderPanel;
        private System.Windows.Forms.ComboBox tutorialComboBox;
        private System.Windows.Forms.Panel fieldsListPanel;
        private System.Windows.Forms.TableLayoutPanel fieldsTableLayoutPanel;
        private System.Windows.Forms.Panel referencesListPanel;
        private System.Windows.Forms.TableLayoutPanel referencesTableLayoutPanel;
        private System.Windows.Forms.Panel fieldsListPanel2;
        private System.Windows.Forms.TableLayoutPanel fieldsTableLayoutPanel2;
        private System.Windows.Forms.LinkLabel languageTipLabel;
        private System.Windows.Forms.LinkLabel fieldTipLabel;
        private System.Windows.Forms.LinkLabel referenceTipLabel;
        private System.Windows.Forms.Label promptFieldsLabel;
        private System.Windows.Forms.Label promptLanguageLabel;
        private System.Windows.Forms.Label promptReferenceLabel;
        private System.Windows.Forms.Label promptVerifyLayoutLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem zoomMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitWidthMenuItem;
        private System.Windows.Forms.Label trainingImagesFolderLabel;
        private System.Windows.Forms.RadioButton continuePreviousSessionRadioButton;
        private System.Windows.Forms.RadioButton startNewSessionRadioButton;
        private System.Windows.Forms.ToolStripMenuItem modifyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoom50MenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoom100MenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoom25MenuItem;
        private System.Windows.Forms.ToolStripMenuItem simpifiedMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem skipMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.Label promptStartLabel;
        private System.Windows.Forms.Label statisticsLabel;
        private System.Windows.Forms.PictureBox iconPictureBox;
        private System.Windows.Forms.ComboBox verifySetDefinitionComboBox;
        private System.Windows.Forms.ToolStripMenuItem addNewMenuItem;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label languageLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Panel referencesListPanel2;
        private System.Windows.Forms.TableLayoutPanel referencesTableLayoutPanel2;
        private System.Windows.Forms.ToolStripMenuItem reviseTemplateImagesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reviseAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToMenuItem;
        private System.Windows.Forms.PictureBox classificationWarningPictureBox;
        private System.Windows.Forms.Panel wizardReadyToExportPanel;
        private System.Windows.Forms.Label promptFinishedLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.RadioButton startTestingRadioButton;
        private System.Windows.Forms.Label wizardFinishPanel2;
        private System.Windows.Forms.RadioButton exportRadioButton;
        private System.Windows.Forms.ToolStripMenuItem exportAllMenuItem;
        private System.Windows.Forms.ToolTip warningToolTipAuto;
        private System.Windows.Forms.ToolTip warningToolTip;
        private System.Windows.Forms.Timer toolTipTimer;
        private System.Windows.Forms.ToolStripMenuItem runTestMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.TextBox testImagesPathTextBox;
        private System.Windows.Forms.Button selectTestImagesPathButton;
        private System.Windows.Forms.ToolStripMenuItem addImagesMenuItem;
        private System.Windows.Forms.PictureBox statisticsPictureBox;
        private System.Windows.Forms.ToolStripMenuItem exportCflMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button selectExportPathButton;
        private System.Windows.Forms.TextBox exportPathTextBox;
        private System.Windows.Forms.Panel statisticsPanel;
        private System.Windows.Forms.FlowLayoutPanel templatesPanel;
        private System.Windows.Forms.ToolStripMenuItem exportFlexiLayoutStudioProjectMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem exportFlexiLayoutStudioClassifierProjectMenuItem;

        /// <summary>
        /// One entry per image found in the source folder by loadImages, in listing order. The
        /// array index is what currentImageIndex, the thumbnail Tags and the file-name matching in
        /// openExistingTrainingBatch refer to, and addImagesToTrainingFolder only appends, so
        /// indexes stay put.
        /// </summary>
        private ImageFileEntry[] imageFiles;
        /// <summary>
        /// Draws field boxes over pictureBox; its BoxCreated, BoxChanged and BoxDeleted events,
        /// wired in the constructor, are how drawing on the image reaches the training page.
        /// </summary>
        private PictureBoxOverlay pictureBoxOverlay;


        /// <summary>
        /// Created and loaded once in the constructor and unloaded when the form closes, after
        /// closeSession has closed the batch.
        /// </summary>
        private FCEngine.IEngineLoader engineLoader; 
        private FCEngine.IEngine engine;
        /// <summary>
        /// Null when no session is open. createNewTrainingBatch or openExistingTrainingBatch sets
        /// it, closeSession closes and clears it, and runTest and the template exports close it for
        /// a while and reopen it from the same folder in their finally blocks.
        /// </summary>
        private FCEngine.ITrainingBatch trainingBatch;
        /// <summary>
        /// The page being edited or verified; the overlay handlers and the field grids read its
        /// Blocks, so most display code expects it to be set.
        /// </summary>
        private FCEngine.ITrainingPage currentPage;
        /// <summary>
        /// The document type assigned to currentPage, or null right after addNewTemplate_Click has
        /// unassigned the page and before Next creates a new type on the name panel.
        /// </summary>
        private FCEngine.ITrainingDefinition currentDefinition;
        /// <summary>
        /// The field highlighted in the grids and drawn in the overlay; a newly drawn box goes to
        /// it if it has no block yet.
        /// </summary>
        private FCEngine.ITrainingField currentField;
        /// <summary>
        /// How many milliseconds toolTipTimer_Tick keeps the classification warning up: 60000 for
        /// the red hint, 5000 for the plain one, as set in showVerifyCurrentPage.
        /// </summary>
        private int warningTime;
		/// <summary>
		/// Set by disable_MouseWheel so that the next selection change in the document-type combo
		/// box is turned back to the current type instead of being acted on.
		/// </summary>
		private bool mouseWheel;

        /// <summary>
        /// -1 means no image is selected; setSelectedImage treats -1 as a request to clear the view
        /// even if it is already -1.
        /// </summary>
        private int currentImageIndex = -1;
        /// <summary>
        /// Zoom mode as checked in updateUI: -1 fit page, 0 fit width, 1 is 25%, 2 is 50%, 3 is
        /// 100%.
        /// </summary>
        private int zoomScale = -1;
        private bool tutorialMode = true;
        /// <summary>
        /// Name of the batch subfolder inside the source image folder: "~TrainingBatch" in tutorial
        /// mode and "TrainingBatch" for custom folders, switched by
        /// tutorialRadioButton_CheckedChanged. Every side file path is built from it.
        /// </summary>
        private string BatchName = "~TrainingBatch";
        /// <summary>
        /// testImagesPath and exportPath are written to Settings.cfg by closeSession and read back
        /// on reopening; the text boxes on the export panel edit them through their TextChanged
        /// handlers.
        /// </summary>
        private string testImagesPath = "";
        private string exportPath = "";
        private string warningText = "";
        /// <summary>
        /// Per-field recognition settings, keyed by definition name and then field name. Names are
        /// used rather than engine objects because the batch is closed and reopened during tests
        /// and exports, which would leave object keys stale. closeSession stores it in
        /// FieldParams.lst and tuneRecognitionParams applies it.
        /// </summary>
        private Dictionary<string, Dictionary<string, FieldParams> > fieldToType = new Dictionary<string, Dictionary<string, FieldParams> >();


        /// <summary>
        /// The engine is loaded before anything else because loadImages, run from MainForm_Load,
        /// opens PDF pages through it, and every batch call needs it.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            engineLoader = new InprocLoaderClass();
            engine = engineLoader.Load(FceConfig.GetCustomerProjectId(), "");

            pictureBoxOverlay = new PictureBoxOverlay(pictureBox);
            pictureBoxOverlay.BoxChanged += new EventHandler<PictureBoxOverlay.BoxChangedEventArgs>(pictureBoxOverlay_BoxChanged);
            pictureBoxOverlay.BoxCreated += new EventHandler<PictureBoxOverlay.BoxChangedEventArgs>(pictureBoxOverlay_BoxCreated);
            pictureBoxOverlay.BoxDeleted += new EventHandler<PictureBoxOverlay.BoxChangedEventArgs>(pictureBoxOverlay_BoxDeleted);

            // The form starts narrower by the thumbnail panel's width; showThumbnails_Click adds
            // or removes that same width as the panel is toggled.
            this.Width -= this.leftPanel.Width;
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its common dialogs, such as the file
        /// and folder pickers used here.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
		

        /// <summary>
        /// Restores the saved settings, fills the tutorial list from the sample image folders,
        /// loads the selected folder's images and opens the start panel.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            simpifiedMenuItem.Checked = Properties.Settings.Default.SimplifiedUI;

            // Simplified UI hides the tutorial choice, so it forces tutorial mode off whatever was
            // saved.
            this.tutorialMode = !simpifiedMenuItem.Checked ? Properties.Settings.Default.TutorialMode : false;

            // An empty saved folder leaves the text box as the designer set it.
            if (Properties.Settings.Default.CustomImageFolder.Length > 0)
            {
                this.sourceImagesPathTextBox.Text = Properties.Settings.Default.CustomImageFolder;
            }

            languageComboBox.Text = Properties.Settings.Default.Language;

            {
                string folderName = FceConfig.GetSamplesFolder() + "\\SampleImages\\Training\\";
                // Subfolders are offered sorted by name, leaving out those whose names start with
                // "." or "~".
                foreach (string subfolderName in Directory.GetDirectories(folderName).OrderBy(name => name))
                {
                    string baseName = Path.GetFileName(subfolderName);
                    if (!baseName.StartsWith(".") && !baseName.StartsWith("~"))
                    {
                        this.tutorialComboBox.Items.Add(baseName);
                    }
                }
                // DropDownList keeps the user from typing a folder name that does not exist.
                this.tutorialComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                // The second tutorial subfolder, or the only one.
                this.tutorialComboBox.SelectedIndex = Math.Min(1, this.tutorialComboBox.Items.Count - 1);
            }

            this.tutorialRadioButton.Checked = tutorialMode;
            this.createCustomTemplateRadioButton.Checked = !tutorialMode;

            this.iconPictureBox.ImageLocation = FceConfig.GetSamplesFolder() + "\\Auto-Learning Technology Demo (C#)\\StartTraining.png";

            // Images are loaded before the start panel is shown so that updateUI, run from
            // showWizardPanel, sees the current image list.
            loadImages();

            showWizardPanel(wizardStartPanel);
        }

        /// <summary>
        /// closeSession writes the batch's side files and closes the batch while the engine is
        /// still loaded; unloading comes after it.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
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
        /// Makes exactly one wizard panel visible and prepares it. Entering any panel other than
        /// start or export deletes Statistics.bmp and Classifier.cfl: runTest, exportAll and
        /// exportCFL rebuild the classifier only when that file is missing, so removing it after
        /// any editing step forces a fresh one that includes the edits.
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
                // The export panel's TextChanged handlers each check a radio button when a path
                // text box changes, so the user's choice is saved first and restored after both
                // boxes are filled.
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
                // Leaving the export panel resets the default action to testing.
                this.startTestingRadioButton.Checked = true;
            }
            // The image view shows only on the editing and verifying panels.
            this.imageViewPanel.Visible = !this.wizardStartPanel.Visible && !this.wizardReadyToExportPanel.Visible;

            updateUI();
        }

        /// <summary>
        /// Recomputes enabled, checked and visible states of menus and controls from which panel is
        /// visible, the zoom mode, tutorial and simplified settings and the current selection. It
        /// is called after almost every action. The &amp;&amp; short-circuits keep trainingBatch
        /// unread unless the verify or export panel is visible, relying on a batch being open
        /// whenever those panels show.
        /// </summary>
        private void updateUI()
        {
            bool verify = wizardVerifyLayoutPanel.Visible || wizardReadyToExportPanel.Visible;
            bool export = wizardReadyToExportPanel.Visible;

            exportFcdotMenuItem.Enabled = verify;
            exportAflMenuItem.Enabled = verify;
            // Classifier-based commands need at least two document types.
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
            // Restart makes sense anywhere but on the start panel.
            this.restartWizardMenuItem.Enabled = !wizardStartPanel.Visible;
            this.customImageFolderPanel.Enabled = !this.tutorialMode;
            this.tutorialComboBox.Enabled = this.tutorialMode;
            tutorialRadioButton.Visible = !simpifiedMenuItem.Checked;
            createCustomTemplateRadioButton.Visible = !simpifiedMenuItem.Checked;
            tutorialComboBox.Visible = !simpifiedMenuItem.Checked;
            zoomMenuItem.Enabled = imageViewPanel.Visible;
            showBWImageMenuItem.Enabled = imageViewPanel.Visible && this.currentPage != null;
            // Skip is allowed on the name panel only before a batch exists, when it just moves to
            // another image, and on the verify panel, where it removes the page from the batch.
            skipMenuItem.Enabled = imageViewPanel.Visible && ((this.wizardNameAndLanguagePanel.Visible && this.trainingBatch == null) || this.wizardVerifyLayoutPanel.Visible);

            showThumbnailsMenuItem.Visible = !simpifiedMenuItem.Checked;
            showAllImagesMenuItem.Visible = !simpifiedMenuItem.Checked;
            toolStripSeparator3.Visible = !simpifiedMenuItem.Checked;
            promptStartLabel.Visible = simpifiedMenuItem.Checked;

            // && binds tighter than ||: continuing is disabled in tutorial mode, or on the start
            // panel when no batch folder exists. Outside those cases each call re-checks the
            // continue option.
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

            if (imageViewPanel.Visible && currentImageIndex != -1)
            {
                // Shows the 1-based position, the count and the file name, e.g. "3 of 12 -
                // scan.tif" for index 2 in a 12-image folder.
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
                // Next needs both a name and a language on the name panel.
                nextButton.Enabled = this.nameTextBox.Text.Length > 0 && this.languageComboBox.Text.Length > 0;
            }

            statisticsPanel.Visible = this.wizardReadyToExportPanel.Visible;
            // The statistics picture is the one runTest saved after the last test, if any.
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
        /// Event-handler form of updateUI, for wiring to control events.
        /// </summary>
        private void updateUI(object sender, EventArgs e)
        {
            updateUI();
        }

        /// <summary>
        /// Advances the wizard from whichever panel is visible; each branch does the work for
        /// leaving that panel and shows the next. Any exception from the engine or file system ends
        /// up in the message box at the bottom, leaving the panel where it was or part-way changed.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (wizardStartPanel.Visible)
                {
                    if (startNewSessionRadioButton.Checked)
                    {
                        // The confirmation is asked only when a previous batch folder exists,
                        // which is when the continue option is enabled.
                        if (continuePreviousSessionRadioButton.Enabled && MessageBox.Show("This will discard the existing training project. Continue?", "Creating new training project...", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                        showWizardPanel(this.wizardNameAndLanguagePanel);
                    }
                    else
                    {
                        // Continuing an old session has three outcomes: nothing usable, a type
                        // without fields, or a page ready to verify.
                        openExistingTrainingBatch();
                        // No definition with fields survived opening, so the batch is closed and
                        // cleared and the user starts naming; with trainingBatch null, the name
                        // panel's Next will delete the folder and create a new batch.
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
                            // Otherwise the current page is shown for verification with drawing
                            // off and deleting on.
                            showWizardPanel(wizardVerifyLayoutPanel);
                            showVerifyCurrentPage();
                            pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
                            pictureBoxOverlay.EnableDeleteBoxes(true);
                        }
                    }
                }
                else if (wizardNameAndLanguagePanel.Visible)
                {
                    // Without a batch, this is the first pass: a new batch is created with this
                    // name as its first document type.
                    if (this.trainingBatch == null)
                    {
                        createNewTrainingBatch();
                    }
                    else
                    {
                        // A batch with no current definition means Add New unassigned the page; a
                        // new type with the typed name is created and given to the page.
                        if (this.currentDefinition == null)
                        {
                            this.currentDefinition = trainingBatch.Definitions.AddNew(this.nameTextBox.Text);
                            // Clearing the combo box makes showVerifyCurrentPage rebuild it with
                            // the new type's name.
                            this.verifySetDefinitionComboBox.Items.Clear();
                            if (this.currentPage == null)
                            {
                                this.currentPage = addCurrentImageFileToTrainingBatch();
                            }
                            // If setting the language or assigning the type fails, the page layout
                            // is prepared again before the exception is rethrown to the outer
                            // catch, which shows it.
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
                            // Editing an existing type: a changed language or name prepares the
                            // page layout again under a progress window.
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
                    // Next step is drawing data fields, in lime, with deleting allowed.
                    showWizardPanel(this.wizardCreateFieldsPanel);
                    prepareSelectFields();
                    pictureBoxOverlay.EnableDrawNewBoxes(true, System.Drawing.Color.Lime);
                    pictureBoxOverlay.EnableDeleteBoxes(true);
                }
                else if (wizardCreateFieldsPanel.Visible)
                {
                    // Then reference fields, drawn in red.
                    showWizardPanel(this.wizardCreateReferencesPanel);
                    prepareSelectReferencies();
                    pictureBoxOverlay.EnableDrawNewBoxes(true, Color.Red);
                    pictureBoxOverlay.EnableDeleteBoxes(true);
                }
                else if (wizardCreateReferencesPanel.Visible)
                {
                    // After references the first trained page is submitted and the next page or
                    // image is fetched; none left means the export panel with drawing and deleting
                    // turned off.
                    if (!prepareTrainingNextImage())
                    {
                        showWizardPanel(this.wizardReadyToExportPanel);
                        pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
                        pictureBoxOverlay.EnableDeleteBoxes(false);
                    }
                    else
                    {
                        showWizardPanel(this.wizardVerifyLayoutPanel);
                        updateFieldListRerecognizeAll();
                        // drawNew ends true when the current field already has a block on this
                        // page, so new boxes are allowed only while it has none; the colour
                        // follows the field's type.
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
                    // On the verify panel Next submits the page and fetches the next one; when
                    // none remains the export panel follows.
                    if (!prepareTrainingNextImage())
                    {
                        showWizardPanel(this.wizardReadyToExportPanel);
                        pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
                        pictureBoxOverlay.EnableDeleteBoxes(false);
                    }
                }
                else if (wizardReadyToExportPanel.Visible)
                {
                    // The export panel runs a test, or exports to the remembered folder, asking
                    // for one first if none is set.
                    if (startTestingRadioButton.Checked)
                    {
                        runTest();
                    }
                    else if (this.exportRadioButton.Checked)
                    {
                        if (this.exportPath.Length>0)
                        {
                            this.exportAll(this.exportPath);
                            MessageBox.Show("Successfully saved.");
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
        /// Writes the session's side files into the batch folder, closes the batch and saves the
        /// user settings. A side file with nothing to store is deleted, so a later
        /// openExistingTrainingBatch finds no stale data. With no batch open only the settings are
        /// saved.
        /// </summary>
        private void closeSession()
        {
            if (this.trainingBatch != null)
            {
                // Skipped.lst holds one full path per line; openExistingTrainingBatch matches it
                // back by file name only.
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
                    // Settings.cfg is written whenever either path is set, always as two lines:
                    // test folder, then export folder, e.g. an empty first line when only the
                    // export folder was chosen.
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
                    List<string> lines = new List<string>();
                    foreach(string name in this.fieldToType.Keys)
                    {
                        Dictionary<string, FieldParams> types = this.fieldToType[name];
                        foreach (string type in types.Keys)
                        {
                            FieldParams fieldParams = types[type];
                            // FieldParams.lst stores four lines per field: definition name, field
                            // name, value type as its enum member name, and the parameter string.
                            // openExistingTrainingBatch reads it back in steps of four and parses
                            // the type with stringToEnum.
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
                // The session state is cleared before the batch is closed so nothing refers to the
                // closed batch.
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
            // Tutorial folders are not stored as the custom folder, so switching back to custom
            // mode restores the user's own folder.
            if (sourceImagesPathTextBox.Text != generateTutorialPath())
            {
                Properties.Settings.Default.CustomImageFolder = sourceImagesPathTextBox.Text;
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Closes the session, clears the image selection and returns to the start panel with a
        /// fresh image list.
        /// </summary>
        private void restartDemo_Click(object sender, EventArgs e)
        {
            ProgressBarForm progress = new ProgressBarForm(this);
            try
            {
                progress.ShowMessage("Closing training batch...");
                closeSession();
                progress.ShowProgress(50);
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

        /// <summary>
        /// Removes the current image from training. Before a batch exists it is only marked skipped
        /// and the next unused image is selected. With a batch its page is deleted, its document
        /// type too if no other page uses it, and the next unused image or a neighbouring page is
        /// shown. At least one page or image must remain.
        /// </summary>
        private void skipButton_Click(object sender, EventArgs e)
        {
            int newIndex = findIndexNextUndefined();
            if (newIndex != -1 || (this.trainingBatch != null && this.trainingBatch.Pages.Count > 1))
            {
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
                    // index will hold the deleted page's position, used to pick a neighbour when
                    // no unused image is left.
                    int index = -1;
                    if (this.currentPage != null)
                    {
                        for (int i = 0; i < trainingBatch.Pages.Count; ++i)
                        {
                            if (this.trainingBatch.Pages[i] == this.currentPage)
                            {
                                index = i;
                            }
                        }
                        this.trainingBatch.Pages.Delete(this.currentPage);
                        this.currentPage = null;
                        // Document types are compared by name to see whether any remaining page
                        // still uses the deleted page's type.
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
                            // The combo box item is found by name, so it is read before
                            // currentDefinition is cleared.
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
                        // The neighbour is the page that moved into the deleted slot, or the one
                        // before it when the last was deleted: with three pages, deleting index 2
                        // leaves two, and 2 is not below 2, so index 1 is shown.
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

        /// <summary>
        /// Shows currentPage for verification: selects its image in the list by file name, loads
        /// its picture, fixes the current field, redraws boxes and grids, rebuilds or syncs the
        /// document-type combo box and updates the classification warning.
        /// </summary>
        private void showVerifyCurrentPage()
        {
            for (int i = 0; i < this.imageFiles.Length; ++i)
            {
                string baseName = Path.GetFileName(this.imageFiles[i].Path);
                if (baseName == Path.GetFileName(this.currentPage.SourceImageFileName))
                {
                    setSelectedImage(i);
                }
            }
            loadCurrentPageImage();
            // A page without a type is laid out first so the engine assigns one.
            if (this.currentPage.Definition == null)
            {
                this.currentPage.PrepareLayout();
            }
            this.currentDefinition = this.currentPage.Definition;
            // Without a current field, the loop keeps overwriting, so the last field that has no
            // block on this page becomes current: with fields A, B, C and a block for A only, C is
            // chosen. If every field has a block it stays null.
            if (this.currentField == null)
            {
                Dictionary<ITrainingField, ITrainingBlock> fieldToBlock = new Dictionary<ITrainingField, ITrainingBlock>();
                for (int blockIndex = 0; blockIndex < this.currentPage.Blocks.Count; ++blockIndex)
                {
                    ITrainingBlock block = this.currentPage.Blocks[blockIndex];
                    // Dictionary.Add throws on a repeated key, so this relies on one block per
                    // field.
                    fieldToBlock.Add(block.Field, block);
                }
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
            // An empty combo box is rebuilt: type names in definition order, then "Add New..."
            // last, selecting the page's type. Callers clear the items to force this after types
            // change.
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
                verifySetDefinitionComboBox.SelectedIndex = index;
                // The wheel handler only raises a flag that
                // verifySetClassComboBox_SelectedIndexChanged uses to undo wheel scrolling.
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
            // If quick classification agrees with the page's type, the warning is hidden.
            if (classifier.FastClassify(this.currentPage, out classifiedDefinition) && classifiedDefinition == this.currentPage.Definition)
            {
                toolTipTimer.Enabled = false;
                classificationWarningPictureBox.Visible = false;
            }
            else
            {
                // A page with no blocks while fields exist and only one type is known gets a red
                // hint shown for 60 seconds, pointing at Add New.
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

        /// <summary>
        /// The page on screen is submitted first so its edits take part in the test.
        /// </summary>
        private void runTest_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Opens the name and language panel for a document type. With several types the user picks
        /// one first and the view moves to its first page; cancelling leaves everything as it was.
        /// With no current type, as after Add New, the last type's language is offered and the name
        /// is left blank for the user to type.
        /// </summary>
        private void modifyNameLanguageAndFields_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Asks for a type when there are several, then saves it as a template file;
        /// exportDocumentTemplate closes and reopens the batch on the way.
        /// </summary>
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

        /// <summary>
        /// Exports the chosen type's layout file straight from the batch, without closing it.
        /// </summary>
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

        /// <summary>
        /// Saves the batch classifier, reusing the cached one when present.
        /// </summary>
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

        /// <summary>
        /// The chosen folder becomes the remembered export folder and is shown on the export panel
        /// before exporting; Process.Start on a folder opens it in the shell.
        /// </summary>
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

        /// <summary>
        /// Exports the chosen type's project files into a picked folder.
        /// </summary>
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

        /// <summary>
        /// Passing null exports the classifier project instead of one type's.
        /// </summary>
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

        /// <summary>
        /// Toggles the thumbnail panel and widens or narrows the form by its width. Thumbnails are
        /// built only the first time (loadThumbnails with false returns when some exist); a
        /// cancellation while loading is swallowed.
        /// </summary>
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

        /// <summary>
        /// Fit page docks the picture to fill the panel; the PictureBox size mode decides how the
        /// image scales.
        /// </summary>
        private void zoomFitPage_Click(object sender, EventArgs e)
        {
            this.pictureBox.Location = new Point(3, 3);
            this.pictureBox.Dock = DockStyle.Fill;
            zoomScale = -1;
            updateUI();
        }

        /// <summary>
        /// Fit width scales the image to the panel width minus 20 pixels, keeping the aspect ratio:
        /// a 2480×3508 image in a 1000-pixel panel gives scale 2480/980 ≈ 2.53, so 980×1386.
        /// DoEvents lets the new layout apply before zoomToSelectedField maps the field box into
        /// the panel.
        /// </summary>
        private void zoomFitWidth_Click(object sender, EventArgs e)
        {
            this.imageViewPanel.SuspendLayout();
            this.imageViewPanel.AutoScrollPosition = new Point(0, 0);
            this.pictureBox.Dock = DockStyle.None;
            Size size = this.pictureBox.Image.Size;
            double scale = ((double)size.Width) / (this.imageViewPanel.Width - 20);
            this.pictureBox.Width = (int)(((double)size.Width) / scale);
            this.pictureBox.Height = (int)(((double)size.Height) / scale);
            this.imageViewPanel.ResumeLayout(true);
            zoomScale = 0;
            updateUI();
            Application.DoEvents();
            zoomToSelectedField();
        }

        /// <summary>
        /// 25% divides both sides by 4, e.g. 2480×3508 becomes 620×877.
        /// </summary>
        private void zoom25_Click(object sender, EventArgs e)
        {
            this.imageViewPanel.SuspendLayout();
            this.imageViewPanel.AutoScrollPosition = new Point(0, 0);
            this.pictureBox.Dock = DockStyle.None;
            Size size = this.pictureBox.Image.Size;
            this.pictureBox.Width = (int)(((double)size.Width) / 4);
            this.pictureBox.Height = (int)(((double)size.Height) / 4);
            this.imageViewPanel.ResumeLayout(true);
            zoomScale = 1;
            updateUI();
            Application.DoEvents();
            zoomToSelectedField();
        }

        /// <summary>
        /// 50% halves both sides, e.g. 2480×3508 becomes 1240×1754.
        /// </summary>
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

        /// <summary>
        /// 100% shows the image at its own pixel size.
        /// </summary>
        private void zoom100_Click(object sender, EventArgs e)
        {
            this.imageViewPanel.SuspendLayout();
            this.imageViewPanel.AutoScrollPosition = new Point(0, 0);
            this.pictureBox.Dock = DockStyle.None;
            Size size = this.pictureBox.Image.Size;
            this.pictureBox.Width = size.Width;
            this.pictureBox.Height = size.Height;
            this.imageViewPanel.ResumeLayout(true);
            zoomScale = 3;
            updateUI();
            Application.DoEvents();
            zoomToSelectedField();
        }

        /// <summary>
        /// Switches between the page's colour and black-and-white image; updateUI enables this only
        /// while a page is current, which loadCurrentPageImage needs.
        /// </summary>
        private void showBWImage_Click(object sender, EventArgs e)
        {
            this.showBWImageMenuItem.Checked = !this.showBWImageMenuItem.Checked;
            loadCurrentPageImage();
        }

		/// <summary>
		/// The user picks any file and its folder becomes the source folder; the text change
		/// reloads the images.
		/// </summary>
		void selectFolder_Click (object sender, EventArgs e)
		{
			openFileDialog.Filter = "Image files|*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK) {
				currentImageIndex = -1;
				sourceImagesPathTextBox.Text = Path.GetDirectoryName(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// Any change of the source folder drops the selection and rescans the folder.
		/// </summary>
		void sourceImagesPathTextBox_TextChanged(object sender, EventArgs e)
		{
			currentImageIndex = -1;
			loadImages();
			updateUI();
		}
		
		void exit_Click (object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Delete removes the selected box on any panel but start; Ctrl+1 to Ctrl+5 pick fit page,
		/// fit width, 25%, 50% and 100% while the image view is visible.
		/// </summary>
		void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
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

		/// <summary>
		/// Rescans the source folder for images in two passes, first counting matches to size the
		/// array, then filling it, and selects the first image. A missing folder gives an empty
		/// list and clears the view. Thumbnails are rebuilt only if their panel is showing.
		/// </summary>
		void loadImages ()
		{
			ProgressBarForm progress = new ProgressBarForm(this);
			try {
				progress.ShowMessage("Loading images...");
				if (Directory.Exists(sourceImagesPathTextBox.Text))
				{
					string[] files = Directory.GetFiles(sourceImagesPathTextBox.Text, "*.*");
					int count = 0;
					for (int n = 0; n < files.Length; n++) {
						// Extensions are lower-cased before matching, so "Scan.TIF" gives "*.tif"
						// and counts.
						if ("*.tif;*.png;*.jpg;*.bmp;*.jpeg;*.tiff;*.gif;*.pdf".Split(';').Contains("*" + Path.GetExtension(files[n]).ToLower())) {
							count++;
						}
					}
					imageFiles = new ImageFileEntry[count];
					int i = 0;
					for (int n = 0; n < files.Length; n++) {
						if ("*.tif;*.png;*.jpg;*.bmp;*.jpeg;*.tiff;*.gif;*.pdf".Split(';').Contains("*" + Path.GetExtension(files[n]).ToLower())) {
							// ImageFileEntry is a struct, so indexing the array writes its fields
							// in place.
							imageFiles[i].Path = files[n];
							imageFiles[i].State = ImageFileEntry.States.Undefined;
							i++;
						}
					}
					// With no matching files the index 0 is out of range and setSelectedImage
					// clears the view.
					setSelectedImage(0);
				}
				else
				{
					imageFiles = new ImageFileEntry[0];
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

		/// <summary>
		/// Selects an image by index and loads it into the main picture box. Reselecting the
		/// current index does nothing, except -1, which always clears. An index outside the list
		/// hides the picture and disables Next and Skip. PDFs are read through the engine, other
		/// files by the picture box.
		/// </summary>
		void setSelectedImage (int index)
		{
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
			if (path.ToLower().EndsWith(".pdf")) {
				pictureBox.Image = loadPdfPage(path);
			} else {
				pictureBox.Load(path);
			}
			pictureBoxOverlay.Clear();
			pictureBox.Visible = true;
			nextButton.Enabled = true;
			// Skip is allowed for a loaded image unless the start panel is visible.
			skipMenuItem.Enabled = !wizardStartPanel.Visible;
		}
		
		/// <summary>
		/// Reads the first page of a PDF through the engine's image tools. FromHbitmap copies the
		/// pixels into a managed bitmap, so the native handle can be closed before returning.
		/// </summary>
		Image loadPdfPage (string path)
		{
			IImageProcessingTools tools = engine.CreateImageProcessingTools();
			IImageFile imageFile = tools.OpenImageFile(path);
			IImage image = imageFile.OpenImagePage(0);
			IHandle handle = image.GetPicture(null, 0);
			Image result = Image.FromHbitmap(handle.Handle);
			handle.CloseHandle();
			return result;
		}

		/// <summary>
		/// Builds one thumbnail per image in the flow panel: an outer panel, an inner panel holding
		/// the picture and a state check box. Each part's Tag is the image's index, which
		/// thumbnail_Click and updateThumbnailsState read. Existing thumbnails are kept unless
		/// forceReload is set.
		/// </summary>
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
					// PDFs are read through the engine, as setSelectedImage does.
					using (Image image = imageFile.Path.ToLower().EndsWith(".pdf") ? loadPdfPage(imageFile.Path) : Image.FromFile(imageFile.Path)) {
						// The larger of the two ratios decides the fit inside 120×120: a 2480×3508
						// image gives 29.23 for height and 20.67 for width, so height stays 120
						// and width becomes 2480/29.23 ≈ 84.
						float scaleHeight = (float)image.Height / height;
						float scaleWidth = (float)image.Width / width;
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
					// Progress is a percentage of images done; the loop body runs only when the
					// list is non-empty, so the division is by at least one.
					progress.ShowProgress(100 * count / imageFiles.Length);
				}
				updateThumbnailsState();
			} finally {
				progress.EndProgress();
			}
		}

		/// <summary>
		/// Syncs thumbnails with image states: checked for images in the batch, unchecked for
		/// skipped ones, indeterminate otherwise, and the current image highlighted. It expects the
		/// control tree loadThumbnails builds, with the check box second in the inner panel.
		/// Skipped thumbnails other than the current one are hidden, and this method does not show
		/// them again.
		/// </summary>
		void updateThumbnailsState ()
		{
			foreach (Control control in flowLayoutPanel.Controls) {
				Panel panel = (Panel)control;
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
					if (checkBox.CheckState == CheckState.Unchecked) {
						panel.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Any part of a thumbnail selects its image through the index in Tag.
		/// </summary>
		void thumbnail_Click (object sender, EventArgs e)
		{
			int index = (int)((Control)sender).Tag;
			setSelectedImage(index);
		}
		
		/// <summary>
		/// Builds one thumbnail per document type on the export panel, showing the first page
		/// assigned to that type with its name below. Tags hold the type's name, which the click
		/// handlers look up.
		/// </summary>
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
		
		/// <summary>
		/// Highlights the thumbnail whose name matches the current type.
		/// </summary>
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
		
		/// <summary>
		/// Makes the clicked thumbnail's type current by name, without changing the page.
		/// </summary>
		void templateThumbnail_Click (object sender, EventArgs e)
		{
			string name = (string)((Control)sender).Tag;
			for (int i = 0; i < trainingBatch.Definitions.Count; i++) {
				ITrainingDefinition definition = trainingBatch.Definitions[i];
				if (definition.Name == name) {
					currentDefinition = definition;
					break;
				}
			}
			updateTemplateThumbnailsState();
		}

		/// <summary>
		/// Jumps to the first page of the double-clicked type and opens it for verification.
		/// </summary>
		void templateThumbnail_DoubleClick (object sender, EventArgs e)
		{
			templateThumbnail_Click(sender, e);
			gotoDefinition(currentDefinition);
			showWizardPanel(wizardVerifyLayoutPanel);
			showVerifyCurrentPage();
		}
		
		/// <summary>
		/// The old image is disposed before being replaced so its memory is released at once.
		/// </summary>
		void loadCurrentPageImage ()
		{
			if (pictureBox.Image != null) {
				pictureBox.Image.Dispose();
				pictureBox.Image = null;
			}
			pictureBox.Image = loadPageImage(currentPage);
		}
		
		/// <summary>
		/// Copies the page's colour or black-and-white image, as the menu option says, into a
		/// managed bitmap. The engine's image objects are released explicitly when they are COM
		/// wrappers rather than left for garbage collection.
		/// </summary>
		Image loadPageImage (ITrainingPage page)
		{
			IImageDocument imageDocument = page.Image;
			IImage image = showBWImageMenuItem.Checked ? imageDocument.BlackWhiteImage : imageDocument.ColorImage;
			IHandle handle = image.GetPicture(null, 0);
			Bitmap result = Image.FromHbitmap(handle.Handle);
			handle.CloseHandle();
			if (Marshal.IsComObject(image))
			Marshal.ReleaseComObject(image);
			if (Marshal.IsComObject(imageDocument))
			Marshal.ReleaseComObject(imageDocument);
			return result;
		}
		
		/// <summary>
		/// Starts a fresh batch: deletes any old batch folder with its contents, creates the batch
		/// with the chosen language, adds the first document type under the typed name and adds the
		/// current image as its first page, then lays that page out.
		/// </summary>
		void createNewTrainingBatch ()
		{
			ProgressBarForm progress = new ProgressBarForm(this);
			try {
				progress.ShowMessage("Preparing training batch...");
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

		/// <summary>
		/// Reopens the batch folder and restores the session: drops types without fields, reads
		/// Skipped.lst, Settings.cfg and FieldParams.lst, and marks the images that have pages. The
		/// last page becomes current and its image selected. If no type remains, none of this is
		/// restored and currentDefinition stays null for nextButton_Click to detect.
		/// </summary>
		void openExistingTrainingBatch()
		{
			ProgressBarForm progress = new ProgressBarForm(this);
			try
			{
				progress.ShowMessage("Opening training batch...");
				trainingBatch = engine.OpenTrainingBatch(sourceImagesPathTextBox.Text + @"\" + BatchName);

                // Deleting from the end keeps unvisited indexes valid: with types A (no fields), B
                // and C (no fields), C is deleted at 2, B kept at 1, A deleted at 0.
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
                    // the folder was moved.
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
                        string[] settings = File.ReadAllLines(settingsFile);
                        // closeSession writes this file with two lines; a one-line file leaves the
                        // export folder empty.
                        testImagesPath = settings[0];
                        exportPath = settings.Length >= 2 ? settings[1] : "";
                    }
                    string fieldParamsFile = sourceImagesPathTextBox.Text + @"\" + BatchName + @"\FieldParams.lst";
                    if (File.Exists(fieldParamsFile))
                    {
                        string[] fieldParams = File.ReadAllLines(fieldParamsFile);
                        // Entries come in groups of four lines, e.g. "Invoice", "Total",
                        // "FieldValue_Text", parameters, which fill
                        // fieldToType["Invoice"]["Total"].
                        for (int i=0;i<fieldParams.Length;i+=4)
                        {
                            string defName = fieldParams[i];
                            string fieldName = fieldParams[i+1];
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

                    // After the loop lastPage is the batch's last page and currentImageIndex the
                    // image of the last page found in the list; with no matches it stays -1.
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

        /// <summary>
        /// Turns an enum member name back into its value by matching the type's public field names
        /// exactly, the reverse of the ToString used in closeSession. An unknown name throws with
        /// both the text and the type in the message.
        /// </summary>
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

		/// <summary>
		/// Adds the selected image to the batch and takes the last page as the new one, which
		/// relies on AddImageFile appending. The image is then marked as added and the thumbnails
		/// updated.
		/// </summary>
		ITrainingPage addCurrentImageFileToTrainingBatch ()
		{
            trainingBatch.AddImageFile(imageFiles[currentImageIndex].Path);
			currentPage = trainingBatch.Pages[trainingBatch.Pages.Count - 1];

			loadCurrentPageImage();
			imageFiles[currentImageIndex].State = ImageFileEntry.States.AddedToTestBatch;
			updateThumbnailsState();
			return currentPage;
		}

		/// <summary>
		/// Picks the lowest free name of the form FieldN: with Field1 and Field3 taken, Field2 is
		/// used.
		/// </summary>
		ITrainingField addNewField ()
		{
			ITrainingFields allFields = currentDefinition.Fields;
			string name;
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
        /// <summary>
        /// Same naming as addNewField with the prefix "tag": with tag1 taken, tag2 is used.
        /// </summary>
        ITrainingField addNewReference(TrainingFieldTypeEnum type)
        {
            ITrainingFields allFields = currentDefinition.Fields;
            string name;
            for (int n = 1; true; n++)
            {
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

		/// <summary>
		/// Prepares the data-field step. In tutorial mode, when the type has no fields yet, a field
		/// named ISBN is created on the image object whose recognised text matches the fixed
		/// string, its box grown by 5 units on each side, e.g. 100,200,300,230 becomes
		/// 95,195,305,235. Next is enabled once the type has a field.
		/// </summary>
		void prepareSelectFields ()
		{
			bool hasField = (currentDefinition.Fields.Count > 0);
			if (tutorialMode)
			{
				IRegion coordinates = null;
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
			updateFieldListRerecognizeAll();
		}

        /// <summary>
        /// Prepares the reference step. A reference counts as present when any field's type is not
        /// the plain text field type. In tutorial mode, without one, an internal reference named
        /// tagISBN is created over the image object reading "ISBN", its box grown by 5 units per
        /// side.
        /// </summary>
        void prepareSelectReferencies()
		{
            bool hasField = false;
            for (int i = 0; i < currentDefinition.Fields.Count; i++)
            {
                if (currentDefinition.Fields[i].Type != TrainingFieldTypeEnum.FieldText)
                {
                    hasField = true;
                    break;
                }
            }
            if (tutorialMode)
            {
                ITrainingPage page = currentPage;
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
            updateReferencesList(referencesTableLayoutPanel, null, true);
		}

		/// <summary>
		/// Returns the index of the first page not yet verified, or -1 when all are verified or no
		/// batch is open.
		/// </summary>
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

		/// <summary>
		/// Returns the first image not yet used or skipped, other than the current one, or -1.
		/// </summary>
		int findIndexNextUndefined ()
		{
			int index = -1;
			for (int i = 0; i < imageFiles.Length; i++) {
				if (i != currentImageIndex && imageFiles[i].State == ImageFileEntry.States.Undefined) {
					index = i;
					break;
				}
			}
			return index;
		}

		/// <summary>
		/// Submits the current page for training and moves on: first to the earliest unverified
		/// page, else to the next unused image, which is added to the batch and laid out. Returns
		/// false when neither exists, leaving the current page submitted.
		/// </summary>
		bool prepareTrainingNextImage ()
		{
			if (currentPage != null) {
				trainingBatch.SubmitPageForTraining(currentPage);
			}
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
						// The first field without a block on the new page becomes current. If
						// every field has one, currentField keeps its earlier value, and only a
						// null one is replaced by the first field.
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
		/// <summary>
		/// The user picks any image in the test folder and its folder is kept; the dialog starts in
		/// the parent of the source folder.
		/// </summary>
		DialogResult selectTestImagesFolder ()
		{
			openFileDialog.Filter = "Image files|*.*";
			openFileDialog.InitialDirectory = Path.GetDirectoryName(sourceImagesPathTextBox.Text);
			DialogResult result = openFileDialog.ShowDialog();
			if (result == DialogResult.OK) {
				testImagesPath = Path.GetDirectoryName(openFileDialog.FileName);
				testImagesPathTextBox.Text = testImagesPath;
			}
			return result;
		}

		/// <summary>
		/// Starts at the remembered export folder when there is one.
		/// </summary>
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
        /// <summary>
        /// Applies the stored settings of one document type, by its name, to the fields of the
        /// document definition's first section, matched by field name. Check is called only if at
        /// least one field was changed.
        /// </summary>
        void tuneRecognitionParams(string name, IDocumentDefinition definition)
        {
            if (fieldToType.ContainsKey(name))
            {
                bool enabledCheck = false;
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
                                // The parameter string holds a letter set, a space and a regular
                                // expression: "0123456789- [0-9-]+" gives letter set "0123456789-"
                                // and expression "[0-9-]+".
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
                            // Other value types get the engine's embedded language for that data
                            // type.
                            ILanguage language = textParams.CreateEmbeddedLanguageByDataType(fp.Type);
                            textParams.Language = language;

                        }

                        textParams.TextType = (int)fp.TextType;
                        textParams.CaseRecognitionMode = fp.CaseType;

                        enabledCheck = true;
                    }
                }
                if (enabledCheck) definition.Check();
            }
        }

        /// <summary>
        /// Tests the trained types on a folder of images. It exports the classifier when there are
        /// several types, exports each type's layout, closes the batch, builds and tunes document
        /// definitions, and opens the viewer. Afterwards it saves the statistics picture and copies
        /// the images the user picked into the training folder. The finally block reopens the batch
        /// and restores the page by index and field by ID; added images then go back to
        /// verification.
        /// </summary>
        private void runTest()
        {
            string testFolder = testImagesPath;

            if (testFolder.Length == 0 || !Directory.Exists(testFolder))
            {
                // Yes asks for a test folder and gives up if that picker is cancelled; No tests on
                // the training folder itself; Cancel gives up.
                switch (MessageBox.Show("You have not specified the test images folder. We can continue and run the test with the images in your training batch but the results will be less reliable. Do you want to select the folder with test images now?",
                  "The test images folder not specified", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        if (selectTestImagesFolder() == DialogResult.OK)
                            testFolder = testImagesPath;
                        else
                            return;
                        break;
                    case DialogResult.No:
                        testFolder = sourceImagesPathTextBox.Text;
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }

            // The page is remembered by index, defaulting to 0 if it is not found, because the
            // objects are replaced when the batch is reopened.
            int currentPageIndex = 0;
            for (int i = 0; i < trainingBatch.Pages.Count; i++)
            {
                if (trainingBatch.Pages[i] == currentPage)
                {
                    currentPageIndex = i;
                    break;
                }
            }

            // The field is remembered by ID for the same reason.
            int? fieldID = currentField != null ? (int?)currentField.ID : null;
            bool addedImages = false;
            DocumentViewForm.StatisticsRecord stats = null;

            try
            {
                string classifierPath = "";
                IDocumentDefinition[] definitions;

                ProgressBarForm dialog = new ProgressBarForm(this);
                try
                {
                    if (trainingBatch.Definitions.Count > 1)
                    {
                        classifierPath = sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + "Classifier.cfl";
                        // A cached classifier is reused; showWizardPanel deletes it whenever
                        // editing resumes.
                        if (!File.Exists(classifierPath))
                        {
                            dialog.ShowMessage("Training classifier...");
                            trainingBatch.Definitions.Classifier.ExportToCFL(classifierPath);
                        }
                    }

                    dialog.ShowProgress(80);
                    dialog.ShowMessage("Training definitions for document types...");

                    string[] definitionNames = new string[trainingBatch.Definitions.Count];
                    string[] definitionLanguages = new string[trainingBatch.Definitions.Count];

                    for (int i = 0; i < trainingBatch.Definitions.Count; i++)
                    {
                        ITrainingDefinition definition = trainingBatch.Definitions[i];
                        trainingBatch.Definitions[i].ExportToAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definition.Name + ".afl");

                        definitionNames[i] = definition.Name;
                        definitionLanguages[i] = definition.Language;

                    }

                    // The batch is closed before the layout files are loaded back as document
                    // definitions, and every reference into it is cleared; the outer finally
                    // reopens it.
                    trainingBatch.Close();
                    trainingBatch = null;
                    currentDefinition = null;
                    currentPage = null;
                    currentField = null;

                    definitions = new IDocumentDefinition[definitionNames.Length];

                    for (int i = 0; i < definitionNames.Length; i++)
                    {
                        definitions[i] = engine.CreateDocumentDefinitionFromAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definitionNames[i] + ".afl",
                                definitionLanguages[i]);

                        tuneRecognitionParams(definitionNames[i], definitions[i]);
                    }
                }
                finally
                {
                    dialog.EndProgress();
                }

                List<string> files;
                DocumentViewForm f = new DocumentViewForm(engine, definitions, classifierPath, testFolder, sourceImagesPathTextBox.Text);
                try
                {
                    f.ShowDialog();
                    files = new List<string>(f.SelectedImages);
                    stats = f.Statistics;
                }
                finally
                {
                    if (f != null) f.Dispose();
                }

                if (stats != null)
                {
                    // The picture is half the panel's width and 150 pixels high; the success rate
                    // is formatted as a percentage, e.g. 17 of 20 processed gives "85.0%". Each
                    // line moves the next one down by its drawn height.
                    Bitmap bmp = new Bitmap(statisticsPanel.Width / 2, 150);
                    using (Graphics gr = Graphics.FromImage(bmp))
                    {
                        gr.FillRectangle(SystemBrushes.AppWorkspace, 0, 0, bmp.Width, bmp.Height);
                        gr.DrawString("Last Test Run Statistics:", new Font(statisticsPanel.Font, FontStyle.Bold), Brushes.White, 30, 40);

                        PointF p = new PointF(30, 70);
                        p.Y += DrawingTools.DrawNamedValue(gr, "Succeeded (%): ", ((double)stats.Succeeded / stats.Processed).ToString("0.0%"), statisticsPanel.Font, Brushes.LightYellow, p).Height;
                        p.Y += DrawingTools.DrawNamedValue(gr, "Total Processed: ", stats.Processed.ToString(), statisticsPanel.Font, Brushes.LightYellow, p).Height;
                    }
                    // The picture is saved into the batch folder next to the exported files,
                    // through a stream: Mono's image files take no backslash in their paths.
                    using (FileStream file = File.Create(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + "Statistics.bmp"))
                        bmp.Save(file, ImageFormat.Bmp);
                }

                // Images the user picked in the viewer are copied into the training folder and
                // will be offered for training.
                if (files.Count > 0)
                {
                    dialog = new ProgressBarForm(this);
                    try
                    {
                        dialog.ShowMessage("Adding selected images...");
                        addImagesToTrainingFolder(files.ToArray());
                    }
                    finally
                    {
                        dialog.EndProgress();
                    }
                    addedImages = true;
                }
            }
            finally
            {
                // The batch is reopened only if it was closed; an exception before the close
                // leaves it open and untouched.
                if (trainingBatch == null)
                {
                    trainingBatch = engine.OpenTrainingBatch(sourceImagesPathTextBox.Text + "\\" + BatchName);
                    currentPage = trainingBatch.Pages[currentPageIndex];
                    currentDefinition = currentPage.Definition;

                    if (fieldID != null && currentDefinition != null)
                        for (int i = 0; i < currentDefinition.Fields.Count; i++)
                        {
                            if (currentDefinition.Fields[i].ID == fieldID)
                            {
                                currentField = currentDefinition.Fields[i];
                                break;
                            }
                        }
                }
            }

            updateUI();

            // After a test with images added, verification resumes if there is something to
            // verify; otherwise the export option is selected.
            if (stats != null)
            {
                if (addedImages)
                {
                    if (prepareTrainingNextImage())
                    {
                        showWizardPanel(wizardVerifyLayoutPanel);
                        updateFieldListRerecognizeAll();
                        MessageBox.Show("During the test you have added some images to the training set. Now it is time to 'train' them.");
                    }
                    else
                        exportRadioButton.Checked = true;
                }
                else
                    exportRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Copies the files into the source folder under their own names and appends them as unused
        /// entries, where findIndexNextUndefined finds them. A name already present makes File.Copy
        /// throw, keeping copies made before it but leaving imageFiles unchanged.
        /// </summary>
        private void addImagesToTrainingFolder(string[] selectedFiles)
        {
            List<ImageFileEntry> temp = new List<ImageFileEntry>(imageFiles);
            foreach (string file in selectedFiles)
            {
                string fileName = Path.Combine(sourceImagesPathTextBox.Text, Path.GetFileName(file));
                File.Copy(file, fileName);

                ImageFileEntry item;
                item.Path = fileName;
                item.State = ImageFileEntry.States.Undefined;

                temp.Add(item);
            }
            imageFiles = temp.ToArray();
            if (flowLayoutPanel.Controls.Count > 0)
                loadThumbnails(true);
        }

        /// <summary>
        /// Saves one document type as a template file: exports its layout, closes the batch, loads
        /// the layout as a document definition, applies its stored field settings and saves it. The
        /// finally block reopens the batch and restores the page by index.
        /// </summary>
        private void exportDocumentTemplate(ITrainingDefinition definition, string path)
        {
            ProgressBarForm dialog = new ProgressBarForm(this);
            int currentPageIndex = 0;
            for (int i = 0; i < trainingBatch.Pages.Count; i++)
            {
                if (trainingBatch.Pages[i] == currentPage)
                {
                    currentPageIndex = i;
                    break;
                }
            }

            try
            {
                dialog.ShowMessage("Preparing definition for the selected document type...");

                string definitionName = definition.Name;
                string definitionLanguage = definition.Language;
                definition.ExportToAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definitionName + ".afl");

                trainingBatch.Close();
                trainingBatch = null;
                currentPage = null;
                currentField = null;

                IDocumentDefinition doc = engine.CreateDocumentDefinitionFromAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definitionName + ".afl", definitionLanguage);
                tuneRecognitionParams(definitionName, doc);
                ((ICustomStorage)doc).SaveToFile(path);
            }
            finally
            {
                if (trainingBatch == null)
                {
                    trainingBatch = engine.OpenTrainingBatch(sourceImagesPathTextBox.Text + "\\" + BatchName);
                    currentPage = trainingBatch.Pages[currentPageIndex];
                    currentDefinition = currentPage.Definition;
                }
                dialog.EndProgress();
            }
        }

        /// <summary>
        /// Copies a folder tree, creating missing folders; FileInfo.CopyTo does not overwrite, so a
        /// file already at the destination throws.
        /// </summary>
        private static void copyDirectory(string sourcePath, string destPath)
        {
            copyDirectory(new DirectoryInfo(sourcePath), new DirectoryInfo(destPath));
        }
        private static void copyDirectory(DirectoryInfo source, DirectoryInfo destination)
        {
            if (!destination.Exists)
                destination.Create();

            // copy all the files into the new directory
            FileInfo[] files = source.GetFiles();
            foreach (FileInfo file in files)
                file.CopyTo(Path.Combine(destination.FullName, file.Name));

            // process all the directories in this directory
            DirectoryInfo[] directories = source.GetDirectories();
            foreach (DirectoryInfo directory in directories)
            {
                string path = Path.Combine(destination.FullName, directory.Name);
                copyDirectory(directory, new DirectoryInfo(path));
            }
        }

        /// <summary>
        /// Exports project files for the designer tool: for a type, its layout plus the files the
        /// batch folder holds under the type's index in Definitions, e.g. index 1 gives 1.fsp,
        /// 1Batch and 1Templates; for null, the classifier and its TrainingBatch files. The batch
        /// is closed before copying and reopened in finally, restoring the page by index.
        /// </summary>
        private void exportFlexiLayoutStudioProject(ITrainingDefinition definition, string destPath)
        {
            ProgressBarForm dialog = new ProgressBarForm(this);
            int currentPageIndex = 0;
            for (int i = 0; i < trainingBatch.Pages.Count; i++)
            {
                if (trainingBatch.Pages[i] == currentPage)
                {
                    currentPageIndex = i;
                    break;
                }
            }

            try
            {
                string sourcePath = sourceImagesPathTextBox.Text + "\\" + BatchName;
                int definitionId = -1;

                if (definition != null)
                {
                    dialog.ShowMessage("Preparing definition for the selected document type...");
                    definition.ExportToAFL(sourcePath + string.Format("\\{0}.afl", definition.Name));

                    for (int i = 0; i < trainingBatch.Definitions.Count; ++i)
                        if (trainingBatch.Definitions[i] == definition)
                        {
                            definitionId = i;
                            break;
                        }
                }
                else
                {
                    dialog.ShowMessage("Training classifier...");
                    trainingBatch.Definitions.Classifier.ExportToCFL(sourcePath + "\\" + "Classifier.cfl");
                }

                trainingBatch.Close();
                trainingBatch = null;
                currentPage = null;
                currentField = null;

                if (definitionId != -1)
                {
                    File.Copy(sourcePath + string.Format("\\{0}.fsp", definitionId), destPath + string.Format("\\{0}.fsp", definitionId));
                    copyDirectory(sourcePath + string.Format("\\{0}Batch", definitionId), destPath + string.Format("\\{0}Batch", definitionId));
                    copyDirectory(sourcePath + string.Format("\\{0}Templates", definitionId), destPath + string.Format("\\{0}Templates", definitionId));
                }
                else
                {
                    File.Copy(sourcePath + "\\TrainingBatch.fcp", destPath + "\\TrainingBatch.fcp");
                    copyDirectory(sourcePath + "\\TrainingBatchClassifierBatch", destPath + "\\TrainingBatchClassifierBatch");
                    copyDirectory(sourcePath + "\\TrainingBatchClassifier", destPath + "\\TrainingBatchClassifier");
                }
            }
            finally
            {
                if (trainingBatch == null)
                {
                    trainingBatch = engine.OpenTrainingBatch(sourceImagesPathTextBox.Text + "\\" + BatchName);
                    currentPage = trainingBatch.Pages[currentPageIndex];
                    currentDefinition = currentPage.Definition;
                }
                dialog.EndProgress();
            }
        }

        /// <summary>
        /// Writes the type's layout file directly from the open batch.
        /// </summary>
        private void exportAFL(ITrainingDefinition definition, string path)
        {
            ProgressBarForm dialog = new ProgressBarForm(this);
            try
            {
                dialog.ShowMessage("Preparing definition for the selected document type...");
                definition.ExportToAFL(path);
            }
            finally
            {
                dialog.EndProgress();
            }
        }

        /// <summary>
        /// Builds the classifier into the batch folder if it is not cached there, then copies it to
        /// the chosen path, overwriting any existing file.
        /// </summary>
        private void exportCFL(string path)
        {
            ProgressBarForm dialog = new ProgressBarForm(this);
            try
            {
                string classifierPath = sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + "Classifier.cfl";
                if (!File.Exists(classifierPath))
                {
                    dialog.ShowMessage("Training classifier...");
                    trainingBatch.Definitions.Classifier.ExportToCFL(classifierPath);
                }
                File.Copy(classifierPath, path, true);
            }
            finally
            {
                dialog.EndProgress();
            }
        }

        /// <summary>
        /// Exports every trained type as a template file into the folder, plus the classifier when
        /// there are several types. It follows the same close, build, tune and reopen sequence as
        /// runTest and restores the page by index and the field by ID.
        /// </summary>
        private void exportAll(string path)
        {
            int currentPageIndex = 0;
            for (int i = 0; i < trainingBatch.Pages.Count; i++)
            {
                if (trainingBatch.Pages[i] == currentPage)
                {
                    currentPageIndex = i;
                    break;
                }
            }

            int? fieldID = currentField != null ? (int?)currentField.ID : null;

            try
            {
                string classifierPath = "";

                ProgressBarForm dialog = new ProgressBarForm(this);
                try
                {
                    if (trainingBatch.Definitions.Count > 1)
                    {
                        classifierPath = sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + "Classifier.cfl";
                        if (!File.Exists(classifierPath))
                        {
                            dialog.ShowMessage("Training classifier...");
                            trainingBatch.Definitions.Classifier.ExportToCFL(classifierPath);
                        }
                    }

                    dialog.ShowProgress(80);
                    dialog.ShowMessage("Training definitions for document types...");

                    string[] definitionNames = new string[trainingBatch.Definitions.Count];
                    string[] definitionLanguages = new string[trainingBatch.Definitions.Count];

                    for (int i = 0; i < trainingBatch.Definitions.Count; i++)
                    {
                        ITrainingDefinition definition = trainingBatch.Definitions[i];
                        trainingBatch.Definitions[i].ExportToAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definition.Name + ".afl");

                        definitionNames[i] = definition.Name;
                        definitionLanguages[i] = definition.Language;
                    }

                    trainingBatch.Close();
                    trainingBatch = null;
                    currentDefinition = null;
                    currentPage = null;
                    currentField = null;

                    IDocumentDefinition[] definitions = new IDocumentDefinition[definitionNames.Length];

                    for (int i = 0; i < definitionNames.Length; i++)
                    {
                        definitions[i] = engine.CreateDocumentDefinitionFromAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definitionNames[i] + ".afl",
                                definitionLanguages[i]);

                        tuneRecognitionParams(definitionNames[i], definitions[i]);
                        //Save the trained documents into the export folder
                        ((ICustomStorage)definitions[i]).SaveToFile(path + "\\" + definitionNames[i] + ".fcdot");
                    }

                    //Save the classifier file into the export folder
                    if (classifierPath.Length > 0)
                    {
                        File.Copy(classifierPath, path + "\\" + "Classifier.cfl", true);
                    }
                }
                finally
                {
                    dialog.EndProgress();
                }
            }
            finally
            {
                if (trainingBatch == null)
                {
                    trainingBatch = engine.OpenTrainingBatch(sourceImagesPathTextBox.Text + "\\" + BatchName);
                    currentPage = trainingBatch.Pages[currentPageIndex];
                    currentDefinition = currentPage.Definition;

                    if (fieldID != null && currentDefinition != null)
                        for (int i = 0; i < currentDefinition.Fields.Count; i++)
                        {
                            if (currentDefinition.Fields[i].ID == fieldID)
                            {
                                currentField = currentDefinition.Fields[i];
                                break;
                            }
                        }
                }
            }
        }

        #region event handlers
        /// <summary>
        /// A newly drawn box belongs to the current field if that field has no block yet;
        /// otherwise, on the field or reference step, a new field or reference is created for it.
        /// updateFieldList then stores the box as the field's block and tags the overlay box with
        /// the field's ID.
        /// </summary>
        private void pictureBoxOverlay_BoxCreated(object sender, PictureBoxOverlay.BoxChangedEventArgs e)
        {
            bool currentFieldHasBlock = false;
            if (currentField != null)
            {
                for (int i = 0; i < currentPage.Blocks.Count; ++i)
                {
                    ITrainingBlock block = currentPage.Blocks[i];
                    if (block.Field == currentField)
                    {
                        currentFieldHasBlock = true;
                        break;
                    }
                }
            }

            if (currentField == null || currentFieldHasBlock)
            {
                if (wizardCreateReferencesPanel.Visible)
                {
                    currentField = addNewReference(TrainingFieldTypeEnum.TFT_ReferenceText);
                }

                if (wizardCreateFieldsPanel.Visible)
                {
                    currentField = addNewField();
                }
            }

            updateFieldList(currentField, e);

            nextButton.Enabled = true;
        }

        /// <summary>
        /// Finds the block by the field ID the overlay box was tagged with and removes it from the
        /// page. On the field and reference steps the current field is deleted too, and Next stays
        /// enabled only if a field of that step's kind remains.
        /// </summary>
        private void pictureBoxOverlay_BoxDeleted(object sender, PictureBoxOverlay.BoxChangedEventArgs e)
        {
            int fieldTag = (int)e.Tag;
            ITrainingBlock block = null;
            for (int i = 0; i < currentPage.Blocks.Count; ++i)
            {
                ITrainingBlock curBlock = currentPage.Blocks[i];
                if (curBlock.Field.ID == fieldTag)
                {
                    block = curBlock;
                    break;
                }
            }

            currentPage.Blocks.Delete(block);

            if (wizardCreateFieldsPanel.Visible || wizardCreateReferencesPanel.Visible)
            {
                currentDefinition.Fields.Delete(currentField);
                currentField = null;
                nextButton.Enabled = false;
                for (int i = 0; i < currentDefinition.Fields.Count; ++i)
                {
                    ITrainingField field = currentDefinition.Fields[i];
                    if (field.Type == TrainingFieldTypeEnum.TFT_Field)
                    {
                        if (wizardCreateFieldsPanel.Visible)
                        {
                            nextButton.Enabled = true;
                            break;
                        }
                    }
                    else
                    {
                        if (wizardCreateReferencesPanel.Visible)
                        {
                            nextButton.Enabled = true;
                            break;
                        }
                    }
                }
            }
            updateFieldList();
            updatePageBlocks();
        }

        /// <summary>
        /// A moved or resized box makes its field current, found by the ID in the box's tag, and
        /// its new rectangle is stored as that field's block.
        /// </summary>
        private void pictureBoxOverlay_BoxChanged(object sender, PictureBoxOverlay.BoxChangedEventArgs e)
        {
            int fieldTag = (int)e.Tag;
            currentField = null;
            for (int i = 0; i < currentPage.Blocks.Count; ++i)
            {
                ITrainingBlock block = currentPage.Blocks[i];
                if (block.Field.ID == fieldTag)
                {
                    currentField = block.Field;
                    break;
                }
            }
            updateFieldList(currentField, e);
        }

        /// <summary>
        /// Renames the current field and refreshes the grids; engine errors, such as a rejected
        /// name, are shown as messages.
        /// </summary>
        private void renameField_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                InputDialog dialog = new InputDialog("Rename", "Enter new name:", currentField.Name, null);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    currentField.Name = dialog.InputText;
                    updateFieldList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Edits the recognition settings of the current field in fieldToType. Null settings from
        /// the dialog remove the entry, others replace or add it. The field's grid row is then
        /// refreshed without recognising the others again.
        /// </summary>
        private void configureField_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string currentDefinitionName = currentDefinition.Name; // get name of the current document
                string currentFieldName = currentField.Name; // get name of the current field
                FieldParams fieldParams = null;
                if (fieldToType.ContainsKey(currentDefinitionName) && fieldToType[currentDefinitionName].ContainsKey(currentFieldName))
                { // assign params of the current field for preset to the dialog
                    fieldParams = fieldToType[currentDefinitionName][currentFieldName];
                }
                FieldConfigDialog dialog = new FieldConfigDialog(fieldParams);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (!fieldToType.ContainsKey(currentDefinitionName))
                    {
                        fieldToType.Add(currentDefinitionName, new Dictionary<string, FieldParams>());
                    }
                    if (dialog.Params == null)
                    { // remove params from the set if user chose Auto or selected the same params as the ones used by default
                        if (fieldToType[currentDefinitionName].ContainsKey(currentFieldName))
                        {
                            fieldToType[currentDefinitionName].Remove(currentField.Name);
                        }
                    }
                    else if (fieldToType[currentDefinitionName].ContainsKey(currentField.Name))
                    { // overwrite the recognition mode of the current field with the selected one
                        fieldToType[currentDefinitionName][currentField.Name] = dialog.Params;
                    }
                    else
                    { // add the selecteed recognition mode for the current field
                        fieldToType[currentDefinitionName].Add(currentField.Name, dialog.Params);
                    }
                    for (int i = 0; i < currentPage.Blocks.Count; ++i)
                    { // update the field in the table
                        if (currentPage.Blocks[i].Field == currentField)
                        {
                            updateFieldList(currentPage.Blocks[i], false);
                            break;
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
        /// Deleting from a grid goes through the overlay, which raises BoxDeleted for the selected
        /// box.
        /// </summary>
        private void removeField_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pictureBoxOverlay.DeleteSelectedIfAllowed();
        }
        #endregion event handlers

        /// <summary>
        /// Redraws the overlay from the page: each block as a box tagged with its field's ID, lime
        /// for data fields and red for others, with the current field's box selected, and a blue
        /// area for each image object with recognised text.
        /// </summary>
        private void updatePageBlocks()
        {
            pictureBoxOverlay.Clear();
            for (int i = 0; i < currentPage.Blocks.Count; ++i)
            {
                ITrainingBlock block = currentPage.Blocks[i];
                int fieldTag = block.Field.ID;
                if (block.Field.Type == TrainingFieldTypeEnum.TFT_Field)
                    pictureBoxOverlay.AddBox(fieldTag, block.Region.BoundingRectangle, Color.Lime, block.Field == currentField);
                else
                    pictureBoxOverlay.AddBox(fieldTag, block.Region.BoundingRectangle, Color.Red, block.Field == currentField);
            }

            if (currentPage.ImageObjects != null)
            {
                for (int i = 0; i < currentPage.ImageObjects.Count; ++i)
                {
                    ITrainingImageObject imageObject = currentPage.ImageObjects[i];
                    if (imageObject.RecognizedText != null && imageObject.RecognizedText.Length > 0)
                        pictureBoxOverlay.AddArea(imageObject.Region.BoundingRectangle, Color.Blue);
                }
            }
        }

        /// <summary>
        /// Scrolls the view so the current field's box sits 30 pixels inside the top-left corner,
        /// but only when the box is not already fully visible.
        /// </summary>
        private void zoomToSelectedField()
        {
            if (currentField != null)
            {
                ITrainingBlock block = currentPage.GetFieldBlock(currentField);
                if (block != null)
                {
                    IRectangle rect = block.Region.BoundingRectangle;
                    Rectangle clientRect = pictureBoxOverlay.GetClientRect(new Rectangle(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top));
                    if (!imageViewPanel.ClientRectangle.Contains(clientRect))
                        imageViewPanel.AutoScrollPosition = new Point(clientRect.X - 30, clientRect.Y - 30);
                }
            }
        }

        private void updateFieldList()
        {
            updateFieldList(null, false);
        }

        private void updateFieldListRerecognizeAll()
        {
            updateFieldList(null, true);
        }

        /// <summary>
        /// Stores the overlay rectangle as the field's block on the page, tags the overlay box with
        /// the field's ID so later change and delete events can find the block, and refreshes the
        /// grids. The red classification hint is hidden once the page has blocks.
        /// </summary>
        private void updateFieldList(ITrainingField field, PictureBoxOverlay.BoxChangedEventArgs e)
        {
            IRegion region = engine.CreateRegion();
            region.AddRect(e.Rect.Left, e.Rect.Top, e.Rect.Right, e.Rect.Bottom);
            ITrainingBlock block = currentPage.SetFieldBlock(field, region);
            e.Tag = field.ID;
            updateFieldList(block, false);

            if (warningToolTip.Active && classificationWarningPictureBox.BackColor == Color.Red && currentPage.Blocks.Count > 0)
            {
                warningToolTip.Active = false;
                classificationWarningPictureBox.Hide();
            }
        }

        /// <summary>
        /// Updates the grids of whichever panel is visible; on the verify panel drawing is enabled
        /// only while the current field has no block.
        /// </summary>
        private void updateFieldList(ITrainingBlock block, bool rerecognizeAll)
        {
            if (wizardCreateReferencesPanel.Visible)
                updateReferencesList(referencesTableLayoutPanel, block, rerecognizeAll);

            if (wizardCreateFieldsPanel.Visible)
                updateFieldList(fieldsTableLayoutPanel, block, rerecognizeAll);

            if (wizardVerifyLayoutPanel.Visible)
            {
                if (currentField != null)
                {
                    bool hasBlock = false;
                    for (int i = 0; i < currentPage.Blocks.Count; ++i)
                    {
                        ITrainingBlock pageBlock = currentPage.Blocks[i];
                        if (pageBlock.Field == currentField)
                        {
                            hasBlock = true;
                            break;
                        }
                    }

                    if (!hasBlock)
                    {
                        if (currentField.Type == TrainingFieldTypeEnum.TFT_Field)
                            pictureBoxOverlay.EnableDrawNewBoxes(true, Color.Lime);
                        else
                            pictureBoxOverlay.EnableDrawNewBoxes(true, Color.Red);
                    }
                    else
                        pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
                }

                updateReferencesList(referencesTableLayoutPanel2, block, rerecognizeAll);
                updateFieldList(fieldsTableLayoutPanel2, block, rerecognizeAll);
            }
        }

        /// <summary>
        /// Fills the data-field grid: row 0 is a header and each data field of the type gets a row,
        /// created on first use. A field's text is recognised when its row is created, when its
        /// block is the one just changed, or on rerecognizeAll. A field without a block has its
        /// name cell red and its text empty. The extra Rename, Configure and Delete links appear
        /// only in grids with more than three columns.
        /// </summary>
        private void updateFieldList(TableLayoutPanel panel, ITrainingBlock block, bool rerecognizeAll)
        {
            if (panel.GetControlFromPosition(0, 0) == null)
            {
                panel.Controls.Add(createHeaderLabel(""), 0, 0);
                panel.Controls.Add(createHeaderLabel("Field"), 1, 0);
                panel.Controls.Add(createHeaderLabel("Text"), 2, 0);
                if (panel.ColumnCount > 3)
                {
                    panel.Controls.Add(createHeaderLabel(""), 3, 0);
                    panel.Controls.Add(createHeaderLabel(""), 4, 0);
                    panel.Controls.Add(createHeaderLabel(""), 5, 0);
                }
                panel.Visible = true;
            }

            Dictionary<ITrainingField, ITrainingBlock> fieldBlocks = new Dictionary<ITrainingField, ITrainingBlock>();
            for (int i = 0; i < currentPage.Blocks.Count; ++i)
            {
                ITrainingBlock pageBlock = currentPage.Blocks[i];
                fieldBlocks.Add(pageBlock.Field, pageBlock);
            }

            int row = 1;
            for (int i = 0; i < currentDefinition.Fields.Count; ++i)
            {
                ITrainingField field = currentDefinition.Fields[i];
                bool hasBlock = fieldBlocks.ContainsKey(field);
                if (field.Type == TrainingFieldTypeEnum.TFT_Field)
                {
                    Label nameLabel = panel.GetControlFromPosition(1, row) as Label;
                    Label textLabel = panel.GetControlFromPosition(2, row) as Label;
                    if (nameLabel == null)
                    {
                        panel.RowCount += 1;
                        panel.Controls.Add(createCellLabel(), 0, row);

                        nameLabel = createCellLabel(Pens.Lime);
                        panel.Controls.Add(nameLabel, 1, row);

                        textLabel = createCellLabel();
                        if (hasBlock)
                            textLabel.Text = currentPage.RecognizeBlock(fieldBlocks[field], null);
                        else
                            textLabel.Text = "";
                        panel.Controls.Add(textLabel, 2, row);

                        if (panel.ColumnCount > 3)
                        {
                            LinkLabel renameLink = createCellLinkLabel();
                            renameLink.LinkClicked += new LinkLabelLinkClickedEventHandler(renameField_Clicked);
                            renameLink.Text = "Rename";
                            panel.Controls.Add(renameLink, 3, row);

                            LinkLabel configureLink = createCellLinkLabel();
                            configureLink.LinkClicked += new LinkLabelLinkClickedEventHandler(configureField_Clicked);
                            configureLink.Text = "Configure";
                            panel.Controls.Add(configureLink, 4, row);

                            LinkLabel deleteLink = createCellLinkLabel();
                            deleteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(removeField_Clicked);
                            deleteLink.Text = "Delete";
                            panel.Controls.Add(deleteLink, 5, row);
                        }
                    }
                    else if (block != null && field == block.Field)
                    {
                        textLabel.Text = currentPage.RecognizeBlock(block, null);
                    }
                    else if (rerecognizeAll)
                    {
                        if (hasBlock)
                            textLabel.Text = currentPage.RecognizeBlock(fieldBlocks[field], null);
                        else
                            textLabel.Text = "";
                    }

                    nameLabel.Text = field.Name;

                    Label markerLabel = (Label)panel.GetControlFromPosition(0, row);
                    if (field == currentField)
                    {
                        markerLabel.BackColor = SystemColors.Highlight;
                        markerLabel.Text = ">";
                    }
                    else
                    {
                        markerLabel.BackColor = panel.BackColor;
                        markerLabel.Text = "";
                    }

                    if (hasBlock)
                    {
                        nameLabel.BackColor = panel.BackColor;
                    }
                    else
                    {
                        nameLabel.BackColor = Color.Red;
                        textLabel.Text = "";
                    }

                    row++;
                }
            }

            // Rows past the last field are removed from the bottom, but row 1 is only emptied so
            // the grid keeps two rows: with three field rows and one field deleted, row ends at 3,
            // RowCount 4 drops to 3; with no fields, row 1 is cleared and RowCount stays 2.
            while (panel.RowCount > row)
            {
                if (panel.RowCount > 2)
                {
                    removeRow(panel, panel.RowCount - 1);
                }
                else
                {
                    clearRow(panel, panel.RowCount - 1);
                    return;
                }
            }
        }

		/// <summary>
		/// Fills a reference grid the same way as updateFieldList, but with a row for every field
		/// whose type is not static text, a red border on the name cell, and only Rename and Delete
		/// links. Surplus rows are trimmed the same way, keeping row 1 as an emptied row.
		/// </summary>
		private void updateReferencesList(TableLayoutPanel panel, ITrainingBlock block, bool rerecognizeAll)
		{
			if (panel.GetControlFromPosition(0, 0) == null)
			{
				panel.Controls.Add(createHeaderLabel(""), 0, 0);
				panel.Controls.Add(createHeaderLabel("Reference"), 1, 0);
				panel.Controls.Add(createHeaderLabel("Text"), 2, 0);
				if (panel.ColumnCount > 3)
				{
					panel.Controls.Add(createHeaderLabel(""), 3, 0);
					panel.Controls.Add(createHeaderLabel(""), 4, 0);
				}

				panel.Visible = true;
			}

			Dictionary<ITrainingField, ITrainingBlock> blockDictionary = new Dictionary<ITrainingField, ITrainingBlock>();
			for (int j = 0; j < currentPage.Blocks.Count; j++)
			{
				ITrainingBlock block2 = currentPage.Blocks[j];
				blockDictionary.Add(block2.Field, block2);
			}

			int i = 1;
			for (int j = 0; j < currentDefinition.Fields.Count; j++)
			{
				ITrainingField field = currentDefinition.Fields[j];
				bool haveData = blockDictionary.ContainsKey(field);

				if (field.Type != TrainingFieldTypeEnum.TFE_STATIC_TEXT)
				{
					Label fieldLabel = panel.GetControlFromPosition(1, i) as Label;
					Label textLabel = panel.GetControlFromPosition(2, i) as Label;
					if (fieldLabel == null)
					{
						panel.RowCount++;
						panel.Controls.Add(createCellLabel(), 0, i);
						fieldLabel = createCellLabel(Pens.Red);
						panel.Controls.Add(fieldLabel, 1, i);
						textLabel = createCellLabel(Color.Gray);

						if (haveData)
							textLabel.Text = currentPage.RecognizeBlock(blockDictionary[field], null);
						else
							textLabel.Text = "";

						panel.Controls.Add(textLabel, 2, i);

						if (panel.ColumnCount > 3)
						{
							LinkLabel renameButton = createCellLinkLabel();
							renameButton.LinkClicked += new LinkLabelLinkClickedEventHandler(renameField_Clicked);
							renameButton.Text = "Rename";
							panel.Controls.Add(renameButton, 3, i);

							LinkLabel removeButton = createCellLinkLabel();
							removeButton.LinkClicked += new LinkLabelLinkClickedEventHandler(removeField_Clicked);
							removeButton.Text = "Delete";
							panel.Controls.Add(removeButton, 4, i);
						}
					}
					else
					{
						if (block != null && field == block.Field)
						{
							textLabel.Text = currentPage.RecognizeBlock(block, null);
						}
						else if (rerecognizeAll)
						{
							if (haveData)
								textLabel.Text = currentPage.RecognizeBlock(blockDictionary[field], null);
							else
								textLabel.Text = "";
						}
					}

					fieldLabel.Text = field.Name;

					Label selectionLabel = (Label)panel.GetControlFromPosition(0, i);
					if (field == currentField)
					{
						selectionLabel.BackColor = SystemColors.Highlight;
						selectionLabel.Text = ">";
					}
					else
					{
						selectionLabel.BackColor = panel.BackColor;
						selectionLabel.Text = "";
					}

					if (haveData)
						fieldLabel.BackColor = panel.BackColor;
					else
						fieldLabel.BackColor = Color.Red;

					i++;
				}
			}

			while (panel.RowCount > i)
			{
				if (panel.RowCount > 2)
					removeRow(panel, panel.RowCount - 1);
				else
				{
					clearRow(panel, panel.RowCount - 1);
					break;
				}
			}
		}

		/// <summary>
		/// Removes a row's controls and moves each control below it up one row: removing row 2 of
		/// four moves row 3 to row 2, leaving three rows.
		/// </summary>
		static private void removeRow(TableLayoutPanel panel, int rowIndex)
		{
			for (int i = 0; i < panel.ColumnCount; i++)
			{
				Control control = panel.GetControlFromPosition(i, rowIndex);
				panel.Controls.Remove(control);
			}

			for (int j = rowIndex + 1; j < panel.RowCount; j++)
				for (int i = 0; i < panel.ColumnCount; i++)
				{
					Control control = panel.GetControlFromPosition(i, j);
					panel.SetRow(control, j - 1);
				}

			panel.RowCount--;
		}

		/// <summary>
		/// Removes the row's controls but keeps the row itself.
		/// </summary>
		static private void clearRow(TableLayoutPanel panel, int rowIndex)
		{
			for (int i = 0; i < panel.ColumnCount; i++)
			{
				Control control = panel.GetControlFromPosition(i, rowIndex);
				panel.Controls.Remove(control);
			}
		}

		private Label createHeaderLabel(string text)
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.BackColor = Color.Gray;
			label.ForeColor = Color.White;
			label.Margin = new Padding(0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.Text = text;
			return label;
		}

		/// <summary>
		/// Cells forward mouse clicks to cell_MouseDown, which selects the row's field.
		/// </summary>
		private Label createCellLabel()
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Margin = new Padding(0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.MouseDown += new MouseEventHandler(cell_MouseDown);
			return label;
		}

		/// <summary>
		/// The pen is kept in Tag, and label_Paint draws it as the cell's border.
		/// </summary>
		private Label createCellLabel(Pen border)
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Margin = new Padding(0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.Tag = border;
			label.MouseDown += new MouseEventHandler(cell_MouseDown);
			label.Paint += new PaintEventHandler(label_Paint);
			return label;
		}

		private Label createCellLabel(Color foreColor)
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Margin = new Padding(0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.ForeColor = foreColor;
			label.MouseDown += new MouseEventHandler(cell_MouseDown);
			return label;
		}

		/// <summary>
		/// Width minus one and height minus one keep the right and bottom edges inside the control.
		/// </summary>
		void label_Paint(object sender, PaintEventArgs e)
		{
			Rectangle rc = new Rectangle(0, 0, ((Control)sender).Width - 1, ((Control)sender).Height - 1);
			e.Graphics.DrawRectangle((Pen)((Control)sender).Tag, rc);
		}

		private LinkLabel createCellLinkLabel()
		{
			LinkLabel label = new LinkLabel();
			label.Dock = DockStyle.Fill;
			label.Margin = new Padding(0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.MouseDown += new MouseEventHandler(cell_MouseDown);
			return label;
		}

		private void containerControl_PaintBorder(object sender, PaintEventArgs e)
		{
			Rectangle rc = new Rectangle(0, 0, ((Control)sender).Width - 1, ((Control)sender).Height - 1);
			e.Graphics.DrawRectangle(Pens.LightGray, rc);
		}

		// cell click (row selection, main screen)
		private void cell_MouseDown(object sender, MouseEventArgs e)
		{
			// The click arrives in the cell's coordinates, so it is turned into screen and then
			// grid coordinates to find the cell under it and its row.
			Control senderControl = (Control)sender;
			TableLayoutPanel panel = (TableLayoutPanel)senderControl.Parent;
			Point screenPoint = senderControl.PointToScreen(e.Location);
			Point clientPoint = panel.PointToClient(screenPoint);
			Control child = panel.GetChildAtPoint(clientPoint);
			if (child != null)
			{
				TableLayoutPanelCellPosition position = panel.GetPositionFromControl(child);
				int rowIndex = position.Row;

				// The references grids give a row to every field but static text (see
				// updateReferencesList), the others to data fields only (see updateFieldList), so
				// the k-th field with a row matches row k + 1.
				bool referencesGrid = (panel == referencesTableLayoutPanel || panel == referencesTableLayoutPanel2);
				int k = 0;
				for (int j = 0; j < currentDefinition.Fields.Count; j++)
				{
					TrainingFieldTypeEnum type = currentDefinition.Fields[j].Type;
					if (referencesGrid ? type == TrainingFieldTypeEnum.TFE_STATIC_TEXT : type != TrainingFieldTypeEnum.TFT_Field)
						continue;
					// For example, in a reference grid with fields [static text, A, B], row 2
					// matches k = 1, which is B.
					if (k == rowIndex - 1)
					{
						currentField = currentDefinition.Fields[j];
						break;
					}
					k++;
				}

				// The chosen field is scrolled into view and highlighted in the overlay and grids.
				zoomToSelectedField();
				updatePageBlocks();
				updateFieldList();
			}
		}

		/// <summary>
		/// The language list is filled once, on first opening, with the internal names of the
		/// engine's predefined languages, leaving out simulated ones.
		/// </summary>
		private void languageComboBox_DropDown(object sender, EventArgs e)
		{
			if (languageComboBox.Items.Count == 0)
			{
				IPredefinedLanguages languages = engine.PredefinedLanguages;
				for (int i = 0; i < languages.Count; i++)
				{
					if (languages.Item(i).LanguageCategory != LanguageCategoryEnum.LCE_SIMULATED)
						languageComboBox.Items.Add(languages.Item(i).InternalName);
				}
			}

			updateUI();
		}

		/// <summary>
		/// Returns the app setting with the given name from the application configuration, or the
		/// default when it is missing or blank.
		/// </summary>
		private string readConfigValue(System.Configuration.Configuration config, string name, string defaultValue)
		{
			string value = System.Configuration.ConfigurationManager.AppSettings[name];
			if (value == null || value.Trim().Length == 0)
				return defaultValue;
			else
				return value;
		}

		private static void assert(bool expression)
		{
			Trace.Assert(expression);
		}

        /// <summary>
        /// An entry of the source image file.
        /// </summary>
		private struct ImageFileEntry
		{
			public string Path;
			/// <summary>
			/// Undefined means not used yet, AddedToTestBatch means the image has a page in the
			/// batch, Skipped means it was left out and goes into Skipped.lst.
			/// </summary>
			public enum States { Undefined, AddedToTestBatch, Skipped };
			public States State;
		}

		/// <summary>
		/// Switches between tutorial and custom mode: the batch folder name changes and the source
		/// folder becomes the tutorial folder or the saved custom one, falling back to the tutorial
		/// folder. Changing the folder text reloads the images.
		/// </summary>
		private void tutorialRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			tutorialMode = tutorialRadioButton.Checked;
			if (tutorialMode)
			{
				BatchName = "~TrainingBatch";
				sourceImagesPathTextBox.Text = generateTutorialPath();
			}
			else
			{
				BatchName = "TrainingBatch";
				if (Settings.Default.CustomImageFolder.Length > 0)
					sourceImagesPathTextBox.Text = Settings.Default.CustomImageFolder;
				else
					sourceImagesPathTextBox.Text = generateTutorialPath();
			}

			updateUI();
		}

		private string generateTutorialPath()
		{
			// Combined with the system's separator: the images of the folder are read through
			// System.Drawing, which takes no '\' for a separator on Mono.
			string training = Path.Combine(FceConfig.GetSamplesFolder(), "SampleImages", "Training");
			return Path.Combine(training, tutorialComboBox.SelectedItem.ToString());
		}

		// @tutorial selector index has changed
		private void tutorialComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			sourceImagesPathTextBox.Text = generateTutorialPath();
		}

		private void selectTestImagesFolder_Click(object sender, EventArgs e)
		{
			selectTestImagesFolder();
		}

		/// <summary>
		/// Toggles the simplified UI; its CheckedChanged handler refreshes the controls.
		/// </summary>
		private void simpifiedMenuItem_Click(object sender, EventArgs e)
		{
			simpifiedMenuItem.Checked = !simpifiedMenuItem.Checked;
		}

		private void simpifiedMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			updateUI();
		}

		// @add new template
		private void addNewTemplate_Click(object sender, EventArgs e)
		{
			bool inUse = false;
			for (int i = 0; i < trainingBatch.Pages.Count; i++)
			{
				ITrainingPage page = trainingBatch.Pages[i];
				if (page != currentPage && page.Definition == currentDefinition)
				{
					inUse = true;
					break;
				}
			}

			if (!inUse)
			{
				DialogResult result = MessageBox.Show(String.Format("This is the only page assigned to '{0}'. If you reassign this page to a new document type, the old one will be deleted. Are you sure you want to proceed?",
					currentDefinition.Name), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
				if (result == DialogResult.OK)
				{
					trainingBatch.Definitions.Delete(currentDefinition);
					verifySetDefinitionComboBox.Items.Clear();
				}
				else
					return;
			}

			ProgressBarForm progressBarForm = new ProgressBarForm(this);

			try
			{
				currentPageSetDefinition(null);
				pictureBoxOverlay.Clear();
				pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
				pictureBoxOverlay.EnableDeleteBoxes(false);

				modifyNameLanguageAndFields_Click(null, null);
			}
			finally
			{
				progressBarForm.EndProgress();
			}
		}

		// selected document type changed
		private void verifySetClassComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// After a wheel scroll the selection is reset to the current type. The flag is cleared
			// first because setting SelectedIndex raises this event again, and the nested call
			// must run as a normal change.
			if (mouseWheel)
			{
				mouseWheel = false;

				for (int i = 0; i < verifySetDefinitionComboBox.Items.Count; i++)
				{
					if (verifySetDefinitionComboBox.Items[i].ToString() == currentDefinition.Name)
					{
						verifySetDefinitionComboBox.SelectedIndex = i;
						break;
					}
				}
			}

			// Clearing the items leaves no selection and raises this event; Convert.ToString gives
			// an empty string for a null item, so the length check ignores that case.
			string selectedDefinition = Convert.ToString(verifySetDefinitionComboBox.SelectedItem);
			if (selectedDefinition.Length > 0)
			{
				if (selectedDefinition == "Add New...")
				{
					addNewTemplate_Click(null, null);
					return;
				}
				// Choosing another type reassigns the page, confirming first the deletion of the
				// old type if this page was its only one, then redisplays the page and stops the
				// warning tooltips.
				if (selectedDefinition != currentDefinition.Name)
				{
					bool inUse = false;
					for (int i = 0; i < trainingBatch.Pages.Count; i++)
					{
						ITrainingPage page = trainingBatch.Pages[i];
						if (page != currentPage && page.Definition == currentDefinition)
						{
							inUse = true;
							break;
						}
					}
					if (!inUse)
					{
						DialogResult result = MessageBox.Show(String.Format("This is the only page assigned to '{0}'. If you reassign this page to a new document type, the old one will be deleted. Are you sure you want to proceed?",
							currentDefinition.Name), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
						if (result == DialogResult.OK)
						{
							trainingBatch.Definitions.Delete(currentDefinition);
							verifySetDefinitionComboBox.Items.Clear();
						}
						else
							return;
					}

					ITrainingDefinition selectedTrainingDefinition = null;
					for (int i = 0; i < trainingBatch.Definitions.Count; i++)
					{
						if (trainingBatch.Definitions[i].Name == selectedDefinition)
						{
							selectedTrainingDefinition = trainingBatch.Definitions[i];
							break;
						}
					}
					currentPageSetDefinition(selectedTrainingDefinition);

					showVerifyCurrentPage();

					toolTipTimer.Enabled = false;
					warningToolTip.Active = false;
					warningToolTipAuto.Active = false;
				}
			}
		}

		// disable the mouse wheel on ComboBoxes
		private void disable_MouseWheel(object sender, MouseEventArgs e)
		{
			mouseWheel = true;
		}

		/// <summary>
		/// Assigns the page's type in the batch and makes it current; the field selection is
		/// cleared because fields belong to the old type.
		/// </summary>
		private void currentPageSetDefinition(ITrainingDefinition newDefinition)
		{
			trainingBatch.SetPageDefinition(currentPage, newDefinition);
			currentDefinition = newDefinition;
			currentField = null;
		}

		// delete template
		private void deleteToolStrip_Click(object sender, EventArgs e)
		{
			if (trainingBatch.Definitions.Count > 1)
			{
				ITrainingDefinition template = selectTemplate("Select document type to delete:");
				if (template != null)
				{
					gotoDefinition(template);
					loadCurrentPageImage();
					updatePageBlocks();
				}
				else
					return;
			}

			if (MessageBox.Show("Are you sure you want to delete '" + currentDefinition.Name + "'?", "Delete Document Type",
				MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				ProgressBarForm progressBarForm = new ProgressBarForm(this);
				try
				{
					progressBarForm.ShowMessage("Deleting the selected document type...");
					trainingBatch.Definitions.Delete(currentDefinition);

					verifySetDefinitionComboBox.Items.Clear();
					currentPage.PrepareLayout();
					currentDefinition = currentPage.Definition;

					showVerifyCurrentPage();
					updateUI();
				}
				finally
				{
					progressBarForm.EndProgress();
				}
			}
		}

		/// <summary>
		/// Lists the type names in a dialog, preselecting the current one, and returns the chosen
		/// type, or null when the dialog is cancelled or the text matches no name.
		/// </summary>
		private ITrainingDefinition selectTemplate(string prompt)
		{
			string[] names = new string[trainingBatch.Definitions.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = trainingBatch.Definitions[i].Name;

			InputDialog dialog = new InputDialog("Select Document Type", prompt, names, currentDefinition.Name);
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				for (int i = 0; i < names.Length; i++)
				{
					if (names[i] == dialog.InputText)
					{
						return trainingBatch.Definitions[i];
					}
				}
			}

			return null;
		}

		/// <summary>
		/// With one type it is returned without asking.
		/// </summary>
		private ITrainingDefinition optionalSelectTemplate(string prompt)
		{
			if (trainingBatch.Definitions.Count > 1)
				return selectTemplate(prompt);
			else
				return trainingBatch.Definitions[0];
		}

		/// <summary>
		/// Moves to the first page of the given type; if none uses it, the current page stays.
		/// </summary>
		private void gotoDefinition(ITrainingDefinition selectedDefinition)
		{
			for (int i = 0; i < trainingBatch.Pages.Count; i++)
			{
				ITrainingDefinition definition = trainingBatch.Pages[i].Definition;
				if (definition != null && definition == selectedDefinition)
				{
					currentPage = trainingBatch.Pages[i];
					currentDefinition = definition;
					currentField = null;
					break;
				}
			}
		}

		/// <summary>
		/// Opens the first page of the chosen type for verification.
		/// </summary>
		private void goTo_Click(object sender, EventArgs e)
		{
			ITrainingDefinition template = selectTemplate("Select document type to go to:");
			if (template != null)
			{
				gotoDefinition(template);

				showWizardPanel(wizardVerifyLayoutPanel);
				showVerifyCurrentPage();
			}
		}

		/// <summary>
		/// Marks every page unverified and restarts verification through Next. currentPage is
		/// cleared so Next does not submit the page on screen and verification starts at the first
		/// page.
		/// </summary>
		private void reviseAll_Click(object sender, EventArgs e)
		{
			ProgressBarForm progressBarForm = new ProgressBarForm(this);
			try
			{
				for (int i = 0; i < trainingBatch.Pages.Count; i++)
				{
					trainingBatch.Pages[i].IsLayoutVerified = false;
				}

				showWizardPanel(wizardVerifyLayoutPanel);
				currentPage = null;
				nextButton_Click(null, null);
			}
			finally
			{
				progressBarForm.EndProgress();
			}
		}

		/// <summary>
		/// Marks the chosen type's pages unverified and restarts verification through Next at the
		/// first of them; cancelling the choice does nothing.
		/// </summary>
		private void reviseTemplateImages_Click(object sender, EventArgs e)
		{
			ITrainingDefinition template = selectTemplate("Select document type to revise:");
			if (template != null)
			{
				ProgressBarForm progressBarForm = new ProgressBarForm(this);

				try
				{
					// All of the type's pages are marked unverified; currentPage is cleared after
					// the loop, so verification starts at the first of them.
					for (int i = 0; i < trainingBatch.Pages.Count; i++)
					{
						ITrainingDefinition definition = trainingBatch.Pages[i].Definition;
						if (definition != null && definition == template)
						{
							currentPage = trainingBatch.Pages[i];
							currentDefinition = definition;
							currentField = null;
							trainingBatch.Pages[i].IsLayoutVerified = false;
						}
					}
					currentPage = null;

					showWizardPanel(wizardVerifyLayoutPanel);
					nextButton_Click(null, null);
				}
				finally
				{
					progressBarForm.EndProgress();
				}
			}
		}

		/// <summary>
		/// Tooltip Time
		/// </summary>
		private void toolTipTimer_Tick(object sender, EventArgs e)
		{
			warningToolTip.Active = false;
			warningToolTip.Active = true;
			warningToolTip.Show(warningText, classificationWarningPictureBox, 0, classificationWarningPictureBox.Height, warningTime);
			warningToolTipAuto.SetToolTip(classificationWarningPictureBox, warningText);
			toolTipTimer.Enabled = false;
		}

		/// <summary>
		/// Choosing a test folder also selects the testing option.
		/// </summary>
		private void selectTestImagesPathButton_Click(object sender, EventArgs e)
		{
			startTestingRadioButton.Checked = true;
			selectTestImagesFolder();
		}

		/// <summary>
		/// Choosing an export folder also selects the export option.
		/// </summary>
		private void selectExportPathButton_Click(object sender, EventArgs e)
		{
			exportRadioButton.Checked = true;
			selectExportFolder();
		}

		/// <summary>
		/// Several images can be picked here; the dialog goes back to single selection afterwards
		/// for its other uses.
		/// </summary>
		private void addImagesMenuItem_Click(object sender, EventArgs e)
		{
			openFileDialog.Filter = "Image files|*.*";
			openFileDialog.Multiselect = true;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
				try
				{
					addImagesToTrainingFolder(openFileDialog.FileNames);
					MessageBox.Show("Images successfully added to the training folder");
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}

			openFileDialog.Multiselect = false;
		}

		/// <summary>
		/// Lets letters, digits, underscores and control keys such as Backspace through and drops
		/// other characters, which keeps the type name usable in the .afl and .fcdot file names
		/// built from it.
		/// </summary>
		private void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!Char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != '_')
			{
				if (Char.IsControl(e.KeyChar))
					return;

				e.Handled = true;
			}
		}

		/// <summary>
		/// Typing a test folder selects the testing option and updates the remembered path.
		/// </summary>
		private void testImagesPathTextBox_TextChanged(object sender, EventArgs e)
		{
			startTestingRadioButton.Checked = true;
			testImagesPath = testImagesPathTextBox.Text;
		}

		/// <summary>
		/// Typing an export folder selects the export option and updates the remembered path.
		/// </summary>
		private void exportPathTextBox_TextChanged(object sender, EventArgs e)
		{
			exportRadioButton.Checked = true;
			exportPath = exportPathTextBox.Text;
		}
	}
}
