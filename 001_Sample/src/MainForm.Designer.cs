namespace Sample
{
	partial class MainForm
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Creates the controls of MainForm.cs and wires their handlers. The form is designed with
		/// the thumbnail panel's width included; the constructor takes it off again.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restartWizardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.addImagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.exportAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportFcdotMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportAflMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportCflMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.exportFlexiLayoutStudioProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportFlexiLayoutStudioClassifierProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.templateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addNewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.modifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.goToMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.reviseTemplateImagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reviseAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.skipMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.runTestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showThumbnailsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showAllImagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.showBWImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.zoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fitPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fitWidthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoom25MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoom50MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoom100MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.simpifiedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.leftPanel = new System.Windows.Forms.Panel();
			this.leftLightPanel = new System.Windows.Forms.ContainerControl();
			this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.fillPanel = new System.Windows.Forms.Panel();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.headerLabel = new System.Windows.Forms.Label();
			this.buttonsPanel = new System.Windows.Forms.Panel();
			this.statisticsLabel = new System.Windows.Forms.Label();
			this.nextButton = new System.Windows.Forms.Button();
			this.imageViewPanel = new System.Windows.Forms.Panel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.wizardPanel = new System.Windows.Forms.Panel();
			this.lightContainerControl = new System.Windows.Forms.ContainerControl();
			this.wizardStartPanel = new System.Windows.Forms.Panel();
			this.promptStartLabel = new System.Windows.Forms.Label();
			this.iconPictureBox = new System.Windows.Forms.PictureBox();
			this.tutorialRadioButton = new System.Windows.Forms.RadioButton();
			this.tutorialComboBox = new System.Windows.Forms.ComboBox();
			this.createCustomTemplateRadioButton = new System.Windows.Forms.RadioButton();
			this.customImageFolderPanel = new System.Windows.Forms.Panel();
			this.trainingImagesFolderLabel = new System.Windows.Forms.Label();
			this.sourceImagesPathTextBox = new System.Windows.Forms.TextBox();
			this.selectFolderButton = new System.Windows.Forms.Button();
			this.continuePreviousSessionRadioButton = new System.Windows.Forms.RadioButton();
			this.startNewSessionRadioButton = new System.Windows.Forms.RadioButton();
			this.wizardNameAndLanguagePanel = new System.Windows.Forms.Panel();
			this.promptLanguageLabel = new System.Windows.Forms.Label();
			this.promptLanguageLabel2 = new System.Windows.Forms.Label();
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.languageLabel = new System.Windows.Forms.Label();
			this.languageComboBox = new System.Windows.Forms.ComboBox();
			this.languageTipLabel = new System.Windows.Forms.LinkLabel();
			this.wizardCreateFieldsPanel = new System.Windows.Forms.Panel();
			this.promptFieldsLabel = new System.Windows.Forms.Label();
			this.promptFieldsLabel2 = new System.Windows.Forms.Label();
			this.fieldsListPanel = new System.Windows.Forms.Panel();
			this.fieldsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.fieldTipLabel = new System.Windows.Forms.LinkLabel();
			this.wizardCreateReferencesPanel = new System.Windows.Forms.Panel();
			this.promptReferenceLabel = new System.Windows.Forms.Label();
			this.promptReferenceLabel2 = new System.Windows.Forms.Label();
			this.referencesListPanel = new System.Windows.Forms.Panel();
			this.referencesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.referenceTipLabel = new System.Windows.Forms.LinkLabel();
			this.wizardVerifyLayoutPanel = new System.Windows.Forms.Panel();
			this.promptVerifyLayoutLabel = new System.Windows.Forms.Label();
			this.promptVerifyLayoutLabel2 = new System.Windows.Forms.Label();
			this.verifySetDefinitionComboBox = new System.Windows.Forms.ComboBox();
			this.classificationWarningPictureBox = new System.Windows.Forms.PictureBox();
			this.checkMatchTipLabel = new System.Windows.Forms.LinkLabel();
			this.fieldsListPanel2 = new System.Windows.Forms.Panel();
			this.fieldsTableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.referencesListPanel2 = new System.Windows.Forms.Panel();
			this.referencesTableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.wizardReadyToExportPanel = new System.Windows.Forms.Panel();
			this.promptFinishedLabel = new System.Windows.Forms.Label();
			this.templatesPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.startTestingRadioButton = new System.Windows.Forms.RadioButton();
			this.testImagesPathTextBox = new System.Windows.Forms.TextBox();
			this.selectTestImagesPathButton = new System.Windows.Forms.Button();
			this.exportRadioButton = new System.Windows.Forms.RadioButton();
			this.exportPathTextBox = new System.Windows.Forms.TextBox();
			this.selectExportPathButton = new System.Windows.Forms.Button();
			this.wizardFinishPanel2 = new System.Windows.Forms.Label();
			this.statisticsPanel = new System.Windows.Forms.Panel();
			this.statisticsPictureBox = new System.Windows.Forms.PictureBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.warningToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.warningToolTipAuto = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipTimer = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.mainMenu.SuspendLayout();
			this.leftPanel.SuspendLayout();
			this.fillPanel.SuspendLayout();
			this.wizardPanel.SuspendLayout();
			this.lightContainerControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenuItem,
			this.templateMenuItem,
			this.viewMenuItem});
			this.mainMenu.Name = "mainMenu";
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.restartWizardMenuItem,
			this.toolStripSeparator1,
			this.addImagesMenuItem,
			this.toolStripSeparator2,
			this.exportAllMenuItem,
			this.exportFcdotMenuItem,
			this.exportAflMenuItem,
			this.exportCflMenuItem,
			this.toolStripSeparator10,
			this.exportFlexiLayoutStudioProjectMenuItem,
			this.exportFlexiLayoutStudioClassifierProjectMenuItem,
			this.toolStripSeparator4,
			this.exitMenuItem});
			this.fileMenuItem.Text = "&File";
			this.restartWizardMenuItem.Text = "&Restart Wizard";
			this.restartWizardMenuItem.Click += new System.EventHandler(this.restartDemo_Click);
			this.addImagesMenuItem.Text = "Add &Images to the Training Folder...";
			this.addImagesMenuItem.Click += new System.EventHandler(this.addImagesMenuItem_Click);
			this.exportAllMenuItem.Text = "Export &All...";
			this.exportAllMenuItem.Click += new System.EventHandler(this.exportAll_Click);
			this.exportFcdotMenuItem.Text = "Export &FCDOT...";
			this.exportFcdotMenuItem.Click += new System.EventHandler(this.saveFcdot_Click);
			this.exportAflMenuItem.Text = "Export A&FL...";
			this.exportAflMenuItem.Click += new System.EventHandler(this.saveAfl_Click);
			this.exportCflMenuItem.Text = "Export &CFL...";
			this.exportCflMenuItem.Click += new System.EventHandler(this.saveCfl_Click);
			this.exportFlexiLayoutStudioProjectMenuItem.Text = "Export Layout &Project...";
			this.exportFlexiLayoutStudioProjectMenuItem.Click += new System.EventHandler(this.exportFlexiLayoutStudioProject_Click);
			this.exportFlexiLayoutStudioClassifierProjectMenuItem.Text = "Export Classifier &Layout Project...";
			this.exportFlexiLayoutStudioClassifierProjectMenuItem.Click += new System.EventHandler(this.exportFlexiLayoutStudioClassifierProject_Click);
			this.exitMenuItem.Text = "E&xit";
			this.exitMenuItem.Click += new System.EventHandler(this.exit_Click);
			// 
			// templateMenuItem
			// 
			this.templateMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addNewMenuItem,
			this.modifyMenuItem,
			this.deleteMenuItem,
			this.goToMenuItem,
			this.toolStripSeparator5,
			this.reviseTemplateImagesMenuItem,
			this.reviseAllMenuItem,
			this.toolStripSeparator6,
			this.skipMenuItem,
			this.toolStripSeparator9,
			this.runTestMenuItem});
			this.templateMenuItem.Text = "&Document Type";
			this.addNewMenuItem.Text = "&Add New...";
			this.addNewMenuItem.Click += new System.EventHandler(this.addNewTemplate_Click);
			this.modifyMenuItem.Text = "&Modify...";
			this.modifyMenuItem.Click += new System.EventHandler(this.modifyNameLanguageAndFields_Click);
			this.deleteMenuItem.Text = "&Delete...";
			this.deleteMenuItem.Click += new System.EventHandler(this.deleteToolStrip_Click);
			this.goToMenuItem.Text = "&Go To...";
			this.goToMenuItem.Click += new System.EventHandler(this.goTo_Click);
			this.reviseTemplateImagesMenuItem.Text = "Revise the Images of a &Type...";
			this.reviseTemplateImagesMenuItem.Click += new System.EventHandler(this.reviseTemplateImages_Click);
			this.reviseAllMenuItem.Text = "Revise A&ll Images";
			this.reviseAllMenuItem.Click += new System.EventHandler(this.reviseAll_Click);
			this.skipMenuItem.Text = "&Skip Image";
			this.skipMenuItem.Click += new System.EventHandler(this.skipButton_Click);
			this.runTestMenuItem.Text = "Run &Test...";
			this.runTestMenuItem.Click += new System.EventHandler(this.runTest_Click);
			// 
			// viewMenuItem
			// 
			this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.showThumbnailsMenuItem,
			this.showAllImagesMenuItem,
			this.toolStripSeparator3,
			this.showBWImageMenuItem,
			this.toolStripSeparator8,
			this.zoomMenuItem,
			this.toolStripSeparator7,
			this.simpifiedMenuItem});
			this.viewMenuItem.Text = "&View";
			this.showThumbnailsMenuItem.Text = "&Thumbnails";
			this.showThumbnailsMenuItem.Click += new System.EventHandler(this.showThumbnails_Click);
			this.showAllImagesMenuItem.Text = "Show &All Images";
			this.showBWImageMenuItem.Text = "&Black-and-White Image";
			this.showBWImageMenuItem.Click += new System.EventHandler(this.showBWImage_Click);
			this.zoomMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fitPageMenuItem,
			this.fitWidthMenuItem,
			this.zoom25MenuItem,
			this.zoom50MenuItem,
			this.zoom100MenuItem});
			this.zoomMenuItem.Text = "&Zoom";
			this.fitPageMenuItem.Text = "Fit &Page";
			this.fitPageMenuItem.ShortcutKeyDisplayString = "Ctrl+1";
			this.fitPageMenuItem.Click += new System.EventHandler(this.zoomFitPage_Click);
			this.fitWidthMenuItem.Text = "Fit &Width";
			this.fitWidthMenuItem.ShortcutKeyDisplayString = "Ctrl+2";
			this.fitWidthMenuItem.Click += new System.EventHandler(this.zoomFitWidth_Click);
			this.zoom25MenuItem.Text = "&25%";
			this.zoom25MenuItem.ShortcutKeyDisplayString = "Ctrl+3";
			this.zoom25MenuItem.Click += new System.EventHandler(this.zoom25_Click);
			this.zoom50MenuItem.Text = "&50%";
			this.zoom50MenuItem.ShortcutKeyDisplayString = "Ctrl+4";
			this.zoom50MenuItem.Click += new System.EventHandler(this.zoom50_Click);
			this.zoom100MenuItem.Text = "&100%";
			this.zoom100MenuItem.ShortcutKeyDisplayString = "Ctrl+5";
			this.zoom100MenuItem.Click += new System.EventHandler(this.zoom100_Click);
			this.simpifiedMenuItem.Text = "&Simplified Interface";
			this.simpifiedMenuItem.Click += new System.EventHandler(this.simpifiedMenuItem_Click);
			this.simpifiedMenuItem.CheckedChanged += new System.EventHandler(this.simpifiedMenuItem_CheckedChanged);
			// 
			// leftPanel: the thumbnails, shown from the View menu
			// 
			this.leftPanel.Controls.Add(this.leftLightPanel);
			this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Padding = new System.Windows.Forms.Padding(4);
			this.leftPanel.Size = new System.Drawing.Size(180, 776);
			this.leftPanel.Visible = false;
			this.leftLightPanel.Controls.Add(this.flowLayoutPanel);
			this.leftLightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leftLightPanel.Name = "leftLightPanel";
			this.leftLightPanel.Padding = new System.Windows.Forms.Padding(1);
			this.leftLightPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.containerControl_PaintBorder);
			this.flowLayoutPanel.AutoScroll = true;
			this.flowLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
			this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel.Name = "flowLayoutPanel";
			// 
			// fillPanel: the header, the image, the wizard's steps and the Next button
			// 
			this.fillPanel.Controls.Add(this.wizardPanel);
			this.fillPanel.Controls.Add(this.imageViewPanel);
			this.fillPanel.Controls.Add(this.buttonsPanel);
			this.fillPanel.Controls.Add(this.headerPanel);
			this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fillPanel.Name = "fillPanel";
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.headerLabel);
			this.headerPanel.Controls.Add(this.headerPictureBox);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(1100, 56);
			this.headerPictureBox.Image = System.Drawing.SystemIcons.Application.ToBitmap();
			this.headerPictureBox.Location = new System.Drawing.Point(12, 12);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
			this.headerLabel.Location = new System.Drawing.Point(56, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(600, 28);
			this.headerLabel.Text = "Auto-Learning Technology Demo";
			this.buttonsPanel.Controls.Add(this.statisticsLabel);
			this.buttonsPanel.Controls.Add(this.nextButton);
			this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Padding = new System.Windows.Forms.Padding(8);
			this.buttonsPanel.Size = new System.Drawing.Size(1100, 44);
			this.statisticsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statisticsLabel.Name = "statisticsLabel";
			this.statisticsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nextButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(100, 28);
			this.nextButton.Text = "Next >";
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// imageViewPanel: the image with the boxes of the fields
			// 
			this.imageViewPanel.AutoScroll = true;
			this.imageViewPanel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.imageViewPanel.Controls.Add(this.pictureBox);
			this.imageViewPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.imageViewPanel.Name = "imageViewPanel";
			this.imageViewPanel.Size = new System.Drawing.Size(600, 676);
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Location = new System.Drawing.Point(3, 3);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			// 
			// wizardPanel: one step of the wizard at a time
			// 
			this.wizardPanel.Controls.Add(this.lightContainerControl);
			this.wizardPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPanel.Name = "wizardPanel";
			this.wizardPanel.Padding = new System.Windows.Forms.Padding(8);
			this.lightContainerControl.Controls.Add(this.wizardStartPanel);
			this.lightContainerControl.Controls.Add(this.wizardNameAndLanguagePanel);
			this.lightContainerControl.Controls.Add(this.wizardCreateFieldsPanel);
			this.lightContainerControl.Controls.Add(this.wizardCreateReferencesPanel);
			this.lightContainerControl.Controls.Add(this.wizardVerifyLayoutPanel);
			this.lightContainerControl.Controls.Add(this.wizardReadyToExportPanel);
			this.lightContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lightContainerControl.Name = "lightContainerControl";
			this.lightContainerControl.Padding = new System.Windows.Forms.Padding(1);
			this.lightContainerControl.Paint += new System.Windows.Forms.PaintEventHandler(this.containerControl_PaintBorder);
			// 
			// wizardStartPanel
			// 
			this.wizardStartPanel.Controls.Add(this.promptStartLabel);
			this.wizardStartPanel.Controls.Add(this.iconPictureBox);
			this.wizardStartPanel.Controls.Add(this.tutorialRadioButton);
			this.wizardStartPanel.Controls.Add(this.tutorialComboBox);
			this.wizardStartPanel.Controls.Add(this.createCustomTemplateRadioButton);
			this.wizardStartPanel.Controls.Add(this.customImageFolderPanel);
			this.wizardStartPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardStartPanel.Name = "wizardStartPanel";
			this.promptStartLabel.Location = new System.Drawing.Point(96, 16);
			this.promptStartLabel.Name = "promptStartLabel";
			this.promptStartLabel.Size = new System.Drawing.Size(380, 64);
			this.promptStartLabel.Text = "Select the folder with the images of your documents and press Next.";
			this.iconPictureBox.Location = new System.Drawing.Point(16, 16);
			this.iconPictureBox.Name = "iconPictureBox";
			this.iconPictureBox.Size = new System.Drawing.Size(64, 64);
			this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.tutorialRadioButton.Checked = true;
			this.tutorialRadioButton.Location = new System.Drawing.Point(16, 100);
			this.tutorialRadioButton.Name = "tutorialRadioButton";
			this.tutorialRadioButton.Size = new System.Drawing.Size(120, 24);
			this.tutorialRadioButton.TabStop = true;
			this.tutorialRadioButton.Text = "Tutorial:";
			this.tutorialRadioButton.CheckedChanged += new System.EventHandler(this.tutorialRadioButton_CheckedChanged);
			this.tutorialComboBox.Location = new System.Drawing.Point(140, 100);
			this.tutorialComboBox.Name = "tutorialComboBox";
			this.tutorialComboBox.Size = new System.Drawing.Size(300, 24);
			this.tutorialComboBox.SelectedIndexChanged += new System.EventHandler(this.tutorialComboBox_SelectedIndexChanged);
			this.createCustomTemplateRadioButton.Location = new System.Drawing.Point(16, 136);
			this.createCustomTemplateRadioButton.Name = "createCustomTemplateRadioButton";
			this.createCustomTemplateRadioButton.Size = new System.Drawing.Size(300, 24);
			this.createCustomTemplateRadioButton.Text = "Train on your own images";
			// 
			// customImageFolderPanel: the folder and the choice of session
			// 
			this.customImageFolderPanel.Controls.Add(this.trainingImagesFolderLabel);
			this.customImageFolderPanel.Controls.Add(this.sourceImagesPathTextBox);
			this.customImageFolderPanel.Controls.Add(this.selectFolderButton);
			this.customImageFolderPanel.Controls.Add(this.continuePreviousSessionRadioButton);
			this.customImageFolderPanel.Controls.Add(this.startNewSessionRadioButton);
			this.customImageFolderPanel.Location = new System.Drawing.Point(36, 166);
			this.customImageFolderPanel.Name = "customImageFolderPanel";
			this.customImageFolderPanel.Size = new System.Drawing.Size(440, 120);
			this.trainingImagesFolderLabel.Location = new System.Drawing.Point(0, 0);
			this.trainingImagesFolderLabel.Name = "trainingImagesFolderLabel";
			this.trainingImagesFolderLabel.Size = new System.Drawing.Size(340, 20);
			this.trainingImagesFolderLabel.Text = "Folder with the training images:";
			this.sourceImagesPathTextBox.Location = new System.Drawing.Point(0, 22);
			this.sourceImagesPathTextBox.Name = "sourceImagesPathTextBox";
			this.sourceImagesPathTextBox.Size = new System.Drawing.Size(340, 24);
			this.sourceImagesPathTextBox.TextChanged += new System.EventHandler(this.sourceImagesPathTextBox_TextChanged);
			this.selectFolderButton.Location = new System.Drawing.Point(346, 20);
			this.selectFolderButton.Name = "selectFolderButton";
			this.selectFolderButton.Size = new System.Drawing.Size(90, 26);
			this.selectFolderButton.Text = "Browse...";
			this.selectFolderButton.Click += new System.EventHandler(this.selectFolder_Click);
			this.continuePreviousSessionRadioButton.Location = new System.Drawing.Point(0, 60);
			this.continuePreviousSessionRadioButton.Name = "continuePreviousSessionRadioButton";
			this.continuePreviousSessionRadioButton.Size = new System.Drawing.Size(400, 24);
			this.continuePreviousSessionRadioButton.Text = "Continue the previous training session";
			this.startNewSessionRadioButton.Checked = true;
			this.startNewSessionRadioButton.Location = new System.Drawing.Point(0, 88);
			this.startNewSessionRadioButton.Name = "startNewSessionRadioButton";
			this.startNewSessionRadioButton.Size = new System.Drawing.Size(400, 24);
			this.startNewSessionRadioButton.TabStop = true;
			this.startNewSessionRadioButton.Text = "Start a new training session";
			// 
			// wizardNameAndLanguagePanel
			// 
			this.wizardNameAndLanguagePanel.Controls.Add(this.promptLanguageLabel);
			this.wizardNameAndLanguagePanel.Controls.Add(this.promptLanguageLabel2);
			this.wizardNameAndLanguagePanel.Controls.Add(this.nameLabel);
			this.wizardNameAndLanguagePanel.Controls.Add(this.nameTextBox);
			this.wizardNameAndLanguagePanel.Controls.Add(this.languageLabel);
			this.wizardNameAndLanguagePanel.Controls.Add(this.languageComboBox);
			this.wizardNameAndLanguagePanel.Controls.Add(this.languageTipLabel);
			this.wizardNameAndLanguagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardNameAndLanguagePanel.Name = "wizardNameAndLanguagePanel";
			this.wizardNameAndLanguagePanel.Visible = false;
			this.promptLanguageLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			this.promptLanguageLabel.Location = new System.Drawing.Point(16, 16);
			this.promptLanguageLabel.Name = "promptLanguageLabel";
			this.promptLanguageLabel.Size = new System.Drawing.Size(460, 20);
			this.promptLanguageLabel.Text = "Name the document type";
			this.promptLanguageLabel2.Location = new System.Drawing.Point(16, 42);
			this.promptLanguageLabel2.Name = "promptLanguageLabel2";
			this.promptLanguageLabel2.Size = new System.Drawing.Size(460, 48);
			this.promptLanguageLabel2.Text = "Give the type of the document on the left a name (letters, digits and '_') and choose the language of its texts.";
			this.nameLabel.Location = new System.Drawing.Point(16, 104);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(90, 20);
			this.nameLabel.Text = "Name:";
			this.nameTextBox.Location = new System.Drawing.Point(110, 100);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(300, 24);
			this.nameTextBox.TextChanged += new System.EventHandler(this.updateUI);
			this.nameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nameTextBox_KeyPress);
			this.languageLabel.Location = new System.Drawing.Point(16, 140);
			this.languageLabel.Name = "languageLabel";
			this.languageLabel.Size = new System.Drawing.Size(90, 20);
			this.languageLabel.Text = "Language:";
			this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.languageComboBox.Location = new System.Drawing.Point(110, 136);
			this.languageComboBox.Name = "languageComboBox";
			this.languageComboBox.Size = new System.Drawing.Size(300, 24);
			this.languageComboBox.DropDown += new System.EventHandler(this.languageComboBox_DropDown);
			this.languageComboBox.TextChanged += new System.EventHandler(this.updateUI);
			this.languageComboBox.SelectedIndexChanged += new System.EventHandler(this.updateUI);
			this.languageTipLabel.Location = new System.Drawing.Point(16, 180);
			this.languageTipLabel.Name = "languageTipLabel";
			this.languageTipLabel.Size = new System.Drawing.Size(300, 20);
			this.languageTipLabel.Text = "Which language?";
			this.toolTip.SetToolTip(this.languageTipLabel, "The language of the texts on the documents: it tells the recognizer which letters to expect.");
			// 
			// wizardCreateFieldsPanel
			// 
			this.wizardCreateFieldsPanel.Controls.Add(this.promptFieldsLabel);
			this.wizardCreateFieldsPanel.Controls.Add(this.promptFieldsLabel2);
			this.wizardCreateFieldsPanel.Controls.Add(this.fieldsListPanel);
			this.wizardCreateFieldsPanel.Controls.Add(this.fieldTipLabel);
			this.wizardCreateFieldsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardCreateFieldsPanel.Name = "wizardCreateFieldsPanel";
			this.wizardCreateFieldsPanel.Visible = false;
			this.promptFieldsLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			this.promptFieldsLabel.Location = new System.Drawing.Point(16, 16);
			this.promptFieldsLabel.Name = "promptFieldsLabel";
			this.promptFieldsLabel.Size = new System.Drawing.Size(460, 20);
			this.promptFieldsLabel.Text = "Draw the data fields";
			this.promptFieldsLabel2.Location = new System.Drawing.Point(16, 42);
			this.promptFieldsLabel2.Name = "promptFieldsLabel2";
			this.promptFieldsLabel2.Size = new System.Drawing.Size(460, 48);
			this.promptFieldsLabel2.Text = "Draw a box around each piece of data to capture on the image. The text read in each box is shown below.";
			this.fieldsListPanel.AutoScroll = true;
			this.fieldsListPanel.Controls.Add(this.fieldsTableLayoutPanel);
			this.fieldsListPanel.Location = new System.Drawing.Point(16, 96);
			this.fieldsListPanel.Name = "fieldsListPanel";
			this.fieldsListPanel.Size = new System.Drawing.Size(460, 300);
			this.fieldsTableLayoutPanel.AutoSize = true;
			this.fieldsTableLayoutPanel.ColumnCount = 3;
			this.fieldsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.fieldsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.fieldsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.fieldsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.fieldsTableLayoutPanel.Name = "fieldsTableLayoutPanel";
			this.fieldsTableLayoutPanel.RowCount = 1;
			this.fieldsTableLayoutPanel.Visible = false;
			this.fieldTipLabel.Location = new System.Drawing.Point(16, 404);
			this.fieldTipLabel.Name = "fieldTipLabel";
			this.fieldTipLabel.Size = new System.Drawing.Size(300, 20);
			this.fieldTipLabel.Text = "How do I draw a field?";
			this.toolTip.SetToolTip(this.fieldTipLabel, "Press the mouse button at one corner of the data and release it at the opposite one.\nDrag a box to move it, drag its edge to resize it, press Delete to remove it.");
			// 
			// wizardCreateReferencesPanel
			// 
			this.wizardCreateReferencesPanel.Controls.Add(this.promptReferenceLabel);
			this.wizardCreateReferencesPanel.Controls.Add(this.promptReferenceLabel2);
			this.wizardCreateReferencesPanel.Controls.Add(this.referencesListPanel);
			this.wizardCreateReferencesPanel.Controls.Add(this.referenceTipLabel);
			this.wizardCreateReferencesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardCreateReferencesPanel.Name = "wizardCreateReferencesPanel";
			this.wizardCreateReferencesPanel.Visible = false;
			this.promptReferenceLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			this.promptReferenceLabel.Location = new System.Drawing.Point(16, 16);
			this.promptReferenceLabel.Name = "promptReferenceLabel";
			this.promptReferenceLabel.Size = new System.Drawing.Size(460, 20);
			this.promptReferenceLabel.Text = "Mark the reference texts";
			this.promptReferenceLabel2.Location = new System.Drawing.Point(16, 42);
			this.promptReferenceLabel2.Name = "promptReferenceLabel2";
			this.promptReferenceLabel2.Size = new System.Drawing.Size(460, 48);
			this.promptReferenceLabel2.Text = "Draw a box around texts that every document of this type carries at about the same place, such as its title. They tell this type from the others.";
			this.referencesListPanel.AutoScroll = true;
			this.referencesListPanel.Controls.Add(this.referencesTableLayoutPanel);
			this.referencesListPanel.Location = new System.Drawing.Point(16, 96);
			this.referencesListPanel.Name = "referencesListPanel";
			this.referencesListPanel.Size = new System.Drawing.Size(460, 300);
			this.referencesTableLayoutPanel.AutoSize = true;
			this.referencesTableLayoutPanel.ColumnCount = 3;
			this.referencesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.referencesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.referencesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.referencesTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.referencesTableLayoutPanel.Name = "referencesTableLayoutPanel";
			this.referencesTableLayoutPanel.RowCount = 1;
			this.referencesTableLayoutPanel.Visible = false;
			this.referenceTipLabel.Location = new System.Drawing.Point(16, 404);
			this.referenceTipLabel.Name = "referenceTipLabel";
			this.referenceTipLabel.Size = new System.Drawing.Size(300, 20);
			this.referenceTipLabel.Text = "What makes a good reference?";
			this.toolTip.SetToolTip(this.referenceTipLabel, "A printed text that does not change from one document of the type to the next: a title, a caption, a company name.");
			// 
			// wizardVerifyLayoutPanel
			// 
			this.wizardVerifyLayoutPanel.Controls.Add(this.promptVerifyLayoutLabel);
			this.wizardVerifyLayoutPanel.Controls.Add(this.promptVerifyLayoutLabel2);
			this.wizardVerifyLayoutPanel.Controls.Add(this.verifySetDefinitionComboBox);
			this.wizardVerifyLayoutPanel.Controls.Add(this.classificationWarningPictureBox);
			this.wizardVerifyLayoutPanel.Controls.Add(this.checkMatchTipLabel);
			this.wizardVerifyLayoutPanel.Controls.Add(this.fieldsListPanel2);
			this.wizardVerifyLayoutPanel.Controls.Add(this.referencesListPanel2);
			this.wizardVerifyLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardVerifyLayoutPanel.Name = "wizardVerifyLayoutPanel";
			this.wizardVerifyLayoutPanel.Visible = false;
			this.promptVerifyLayoutLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			this.promptVerifyLayoutLabel.Location = new System.Drawing.Point(16, 16);
			this.promptVerifyLayoutLabel.Name = "promptVerifyLayoutLabel";
			this.promptVerifyLayoutLabel.Size = new System.Drawing.Size(460, 20);
			this.promptVerifyLayoutLabel.Text = "Check the fields on this image";
			this.promptVerifyLayoutLabel2.Location = new System.Drawing.Point(16, 42);
			this.promptVerifyLayoutLabel2.Name = "promptVerifyLayoutLabel2";
			this.promptVerifyLayoutLabel2.Size = new System.Drawing.Size(460, 48);
			this.promptVerifyLayoutLabel2.Text = "Check the document type, move the boxes that are off and draw the missing ones (red names), then press Next.";
			this.verifySetDefinitionComboBox.Location = new System.Drawing.Point(16, 96);
			this.verifySetDefinitionComboBox.Name = "verifySetDefinitionComboBox";
			this.verifySetDefinitionComboBox.Size = new System.Drawing.Size(300, 24);
			this.verifySetDefinitionComboBox.SelectedIndexChanged += new System.EventHandler(this.verifySetClassComboBox_SelectedIndexChanged);
			this.classificationWarningPictureBox.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
			this.classificationWarningPictureBox.Location = new System.Drawing.Point(322, 94);
			this.classificationWarningPictureBox.Name = "classificationWarningPictureBox";
			this.classificationWarningPictureBox.Size = new System.Drawing.Size(28, 28);
			this.classificationWarningPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.classificationWarningPictureBox.Visible = false;
			this.checkMatchTipLabel.Location = new System.Drawing.Point(356, 100);
			this.checkMatchTipLabel.Name = "checkMatchTipLabel";
			this.checkMatchTipLabel.Size = new System.Drawing.Size(120, 20);
			this.checkMatchTipLabel.Text = "Right type?";
			this.toolTip.SetToolTip(this.checkMatchTipLabel, "The list shows the type the image was given. Choose another type, or 'Add New...' for a type not trained yet.");
			this.fieldsListPanel2.AutoScroll = true;
			this.fieldsListPanel2.Controls.Add(this.fieldsTableLayoutPanel2);
			this.fieldsListPanel2.Location = new System.Drawing.Point(16, 132);
			this.fieldsListPanel2.Name = "fieldsListPanel2";
			this.fieldsListPanel2.Size = new System.Drawing.Size(460, 220);
			this.fieldsTableLayoutPanel2.AutoSize = true;
			this.fieldsTableLayoutPanel2.ColumnCount = 6;
			this.fieldsTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.fieldsTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.fieldsTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.fieldsTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.fieldsTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.fieldsTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.fieldsTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.fieldsTableLayoutPanel2.Name = "fieldsTableLayoutPanel2";
			this.fieldsTableLayoutPanel2.RowCount = 1;
			this.fieldsTableLayoutPanel2.Visible = false;
			this.referencesListPanel2.AutoScroll = true;
			this.referencesListPanel2.Controls.Add(this.referencesTableLayoutPanel2);
			this.referencesListPanel2.Location = new System.Drawing.Point(16, 360);
			this.referencesListPanel2.Name = "referencesListPanel2";
			this.referencesListPanel2.Size = new System.Drawing.Size(460, 160);
			this.referencesTableLayoutPanel2.AutoSize = true;
			this.referencesTableLayoutPanel2.ColumnCount = 5;
			this.referencesTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.referencesTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.referencesTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.referencesTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.referencesTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.referencesTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.referencesTableLayoutPanel2.Name = "referencesTableLayoutPanel2";
			this.referencesTableLayoutPanel2.RowCount = 1;
			this.referencesTableLayoutPanel2.Visible = false;
			// 
			// wizardReadyToExportPanel
			// 
			this.wizardReadyToExportPanel.Controls.Add(this.promptFinishedLabel);
			this.wizardReadyToExportPanel.Controls.Add(this.templatesPanel);
			this.wizardReadyToExportPanel.Controls.Add(this.startTestingRadioButton);
			this.wizardReadyToExportPanel.Controls.Add(this.testImagesPathTextBox);
			this.wizardReadyToExportPanel.Controls.Add(this.selectTestImagesPathButton);
			this.wizardReadyToExportPanel.Controls.Add(this.exportRadioButton);
			this.wizardReadyToExportPanel.Controls.Add(this.exportPathTextBox);
			this.wizardReadyToExportPanel.Controls.Add(this.selectExportPathButton);
			this.wizardReadyToExportPanel.Controls.Add(this.wizardFinishPanel2);
			this.wizardReadyToExportPanel.Controls.Add(this.statisticsPanel);
			this.wizardReadyToExportPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardReadyToExportPanel.Name = "wizardReadyToExportPanel";
			this.wizardReadyToExportPanel.Visible = false;
			this.promptFinishedLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			this.promptFinishedLabel.Location = new System.Drawing.Point(16, 16);
			this.promptFinishedLabel.Name = "promptFinishedLabel";
			this.promptFinishedLabel.Size = new System.Drawing.Size(800, 20);
			this.promptFinishedLabel.Text = "The document types are trained. Double-click a type to revise it.";
			this.templatesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.templatesPanel.AutoScroll = true;
			this.templatesPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.templatesPanel.Location = new System.Drawing.Point(16, 44);
			this.templatesPanel.Name = "templatesPanel";
			this.templatesPanel.Size = new System.Drawing.Size(1040, 240);
			this.startTestingRadioButton.Checked = true;
			this.startTestingRadioButton.Location = new System.Drawing.Point(16, 300);
			this.startTestingRadioButton.Name = "startTestingRadioButton";
			this.startTestingRadioButton.Size = new System.Drawing.Size(460, 24);
			this.startTestingRadioButton.TabStop = true;
			this.startTestingRadioButton.Text = "Start testing on the images in this folder:";
			this.testImagesPathTextBox.Location = new System.Drawing.Point(36, 326);
			this.testImagesPathTextBox.Name = "testImagesPathTextBox";
			this.testImagesPathTextBox.Size = new System.Drawing.Size(440, 24);
			this.testImagesPathTextBox.TextChanged += new System.EventHandler(this.testImagesPathTextBox_TextChanged);
			this.selectTestImagesPathButton.Location = new System.Drawing.Point(482, 324);
			this.selectTestImagesPathButton.Name = "selectTestImagesPathButton";
			this.selectTestImagesPathButton.Size = new System.Drawing.Size(90, 26);
			this.selectTestImagesPathButton.Text = "Browse...";
			this.selectTestImagesPathButton.Click += new System.EventHandler(this.selectTestImagesPathButton_Click);
			this.exportRadioButton.Location = new System.Drawing.Point(16, 364);
			this.exportRadioButton.Name = "exportRadioButton";
			this.exportRadioButton.Size = new System.Drawing.Size(460, 24);
			this.exportRadioButton.Text = "Export the document types into this folder:";
			this.exportPathTextBox.Location = new System.Drawing.Point(36, 390);
			this.exportPathTextBox.Name = "exportPathTextBox";
			this.exportPathTextBox.Size = new System.Drawing.Size(440, 24);
			this.exportPathTextBox.TextChanged += new System.EventHandler(this.exportPathTextBox_TextChanged);
			this.selectExportPathButton.Location = new System.Drawing.Point(482, 388);
			this.selectExportPathButton.Name = "selectExportPathButton";
			this.selectExportPathButton.Size = new System.Drawing.Size(90, 26);
			this.selectExportPathButton.Text = "Browse...";
			this.selectExportPathButton.Click += new System.EventHandler(this.selectExportPathButton_Click);
			this.wizardFinishPanel2.Location = new System.Drawing.Point(16, 428);
			this.wizardFinishPanel2.Name = "wizardFinishPanel2";
			this.wizardFinishPanel2.Size = new System.Drawing.Size(560, 20);
			this.wizardFinishPanel2.Text = "Press Next to go on.";
			this.statisticsPanel.Controls.Add(this.statisticsPictureBox);
			this.statisticsPanel.Location = new System.Drawing.Point(16, 456);
			this.statisticsPanel.Name = "statisticsPanel";
			this.statisticsPanel.Size = new System.Drawing.Size(560, 160);
			this.statisticsPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statisticsPictureBox.Name = "statisticsPictureBox";
			// 
			// toolTipTimer
			// 
			this.toolTipTimer.Interval = 500;
			this.toolTipTimer.Tick += new System.EventHandler(this.toolTipTimer_Tick);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(1280, 800);
			this.Controls.Add(this.fillPanel);
			this.Controls.Add(this.leftPanel);
			this.Controls.Add(this.mainMenu);
			this.KeyPreview = true;
			this.MainMenuStrip = this.mainMenu;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Auto-Learning Technology Demo";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.lightContainerControl.ResumeLayout(false);
			this.wizardPanel.ResumeLayout(false);
			this.fillPanel.ResumeLayout(false);
			this.leftPanel.ResumeLayout(false);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
