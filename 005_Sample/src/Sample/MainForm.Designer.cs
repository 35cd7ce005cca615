using System;
using System.ComponentModel;
using System.Windows.Forms;
using FCEngine.VisualComponents;

namespace Sample
{
   partial class MainForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private IContainer components;

      private BatchView batchView;
      private OpenFileDialog openFileDialog;
      private StatusStrip _statusStrip;
      private MenuStrip mainMenuStrip;
      private ToolStripMenuItem fileToolStripMenuItem;
      private ToolStripMenuItem editToolStripMenuItem;
      private ToolStripMenuItem actionsToolStripMenuItem;
      private MenuStrip batchViewMenuStrip;
      private ToolStripMenuItem loadImagesToolStripMenuItem;
      private ToolStripMenuItem recognizeToolStripMenuItem;
      private ToolStripMenuItem verifyToolStripMenuItem;
      private ToolStripMenuItem exportToolStripMenuItem;
      private ToolStripStatusLabel _currentObjectStatus;
      private ToolStripMenuItem exitToolStripMenuItem;
      private ToolStripMenuItem openToolStripMenuItem;
      private SplitContainer mainSplitContainer;
      private ToolStripMenuItem undoToolStripMenuItem;
      private ToolStripMenuItem redoToolStripMenuItem;
      private ToolStripMenuItem loadImagesMenuToolStripMenuItem;
      private ToolStripMenuItem verifyMenuToolStripMenuItem;
      private ToolStripMenuItem recognizeMenuPagesToolStripMenuItem;
      private ToolStripMenuItem exportMenuToolStripMenuItem;
      private DocumentView _documentView;
      private Panel _infoPanel;
      private Button _closeDocumentViewButton;
      private Label _labelDocumentTitle;
      private PictureBox _errorPictureBox;

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
         this.mainSplitContainer = new SplitContainer();
         this.batchView = new BatchView();
         this._documentView = new DocumentView();
         this._infoPanel = new Panel();
         this._closeDocumentViewButton = new Button();
         this._labelDocumentTitle = new Label();
         this._errorPictureBox = new PictureBox();
         this.mainMenuStrip = new MenuStrip();
         this.fileToolStripMenuItem = new ToolStripMenuItem();
         this.openToolStripMenuItem = new ToolStripMenuItem();
         this.loadImagesMenuToolStripMenuItem = new ToolStripMenuItem();
         this.exitToolStripMenuItem = new ToolStripMenuItem();
         this.editToolStripMenuItem = new ToolStripMenuItem();
         this.undoToolStripMenuItem = new ToolStripMenuItem();
         this.redoToolStripMenuItem = new ToolStripMenuItem();
         this.actionsToolStripMenuItem = new ToolStripMenuItem();
         this.recognizeMenuPagesToolStripMenuItem = new ToolStripMenuItem();
         this.verifyMenuToolStripMenuItem = new ToolStripMenuItem();
         this.exportMenuToolStripMenuItem = new ToolStripMenuItem();
         this.batchViewMenuStrip = new MenuStrip();
         this.loadImagesToolStripMenuItem = new ToolStripMenuItem();
         this.recognizeToolStripMenuItem = new ToolStripMenuItem();
         this.verifyToolStripMenuItem = new ToolStripMenuItem();
         this.exportToolStripMenuItem = new ToolStripMenuItem();
         this.openFileDialog = new OpenFileDialog();
         this._statusStrip = new StatusStrip();
         this._currentObjectStatus = new ToolStripStatusLabel();
         this.mainSplitContainer.Panel1.SuspendLayout();
         this.mainSplitContainer.Panel2.SuspendLayout();
         this.mainSplitContainer.SuspendLayout();
         this._infoPanel.SuspendLayout();
         ((ISupportInitialize)(this._errorPictureBox)).BeginInit();
         this.mainMenuStrip.SuspendLayout();
         this.batchViewMenuStrip.SuspendLayout();
         this._statusStrip.SuspendLayout();
         this.SuspendLayout();
         // 
         // mainSplitContainer
         // 
         resources.ApplyResources(this.mainSplitContainer, "mainSplitContainer");
         this.mainSplitContainer.Name = "mainSplitContainer";
         // 
         // mainSplitContainer.Panel1
         // 
         this.mainSplitContainer.Panel1.Controls.Add(this.batchView);
         // 
         // mainSplitContainer.Panel2
         // 
         this.mainSplitContainer.Panel2.Controls.Add(this._documentView);
         this.mainSplitContainer.Panel2.Controls.Add(this._infoPanel);
         this.mainSplitContainer.TabStop = false;
         // 
         // batchView
         // 
         this.batchView.AllowDrop = true;
         resources.ApplyResources(this.batchView, "batchView");
         this.batchView.Name = "batchView";
         this.batchView.ThumbnailSize = ThumbnailSize.Small;
         this.batchView.DocumentDoubleClick += new EventHandler<DocumentDoubleClickEventArgs>(this.batchView_DocumentDoubleClick);
         this.batchView.DocumentsCollectionChanged += new EventHandler(this.batchView_DocumentsCollectionChanged);
         this.batchView.SelectionChanged += new EventHandler(this.batchView_SelectionChanged);
         this.batchView.CommandExecuting += new EventHandler<BatchViewCommandExecutingEventArgs>(this.batchView_CommandExecuting);
         this.batchView.PageDoubleClick += new EventHandler<PageDoubleClickEventArgs>(this.batchView_PageDoubleClick);
         this.batchView.CommandExecuted += new EventHandler<BatchViewCommandExecutedEventArgs>(this.batchView_CommandExecuted);
         // 
         // _documentView
         // 
         resources.ApplyResources(this._documentView, "_documentView");
         this._documentView.DocumentViewLayoutOrientation = DocumentView.Orientation.Horizontal;
         this._documentView.Name = "_documentView";
         this._documentView.SplitterDistance = 260;
         this._documentView.HasErrorsChanged += new EventHandler<EventArgs>(this.documentView_HasErrorsChanged);
         this._documentView.CurrentPageChanged += new EventHandler<PageChangedEventArgs>(this.documentView_CurrentPageChanged);
         // 
         // _infoPanel
         // 
         this._infoPanel.Controls.Add(this._closeDocumentViewButton);
         this._infoPanel.Controls.Add(this._labelDocumentTitle);
         this._infoPanel.Controls.Add(this._errorPictureBox);
         resources.ApplyResources(this._infoPanel, "_infoPanel");
         this._infoPanel.Name = "_infoPanel";
         // 
         // _closeDocumentViewButton
         // 
         resources.ApplyResources(this._closeDocumentViewButton, "_closeDocumentViewButton");
         this._closeDocumentViewButton.Name = "_closeDocumentViewButton";
         this._closeDocumentViewButton.UseVisualStyleBackColor = true;
         this._closeDocumentViewButton.Click += new EventHandler(this.closeDocumentViewButton_Click);
         // 
         // _labelDocumentTitle
         // 
         resources.ApplyResources(this._labelDocumentTitle, "_labelDocumentTitle");
         this._labelDocumentTitle.Name = "_labelDocumentTitle";
         // 
         // _errorPictureBox
         // 
         resources.ApplyResources(this._errorPictureBox, "_errorPictureBox");
         this._errorPictureBox.Name = "_errorPictureBox";
         this._errorPictureBox.TabStop = false;
         this._errorPictureBox.Click += new EventHandler(this.errorPictureBox_Click);
         // 
         // mainMenuStrip
         // 
         this.mainMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.actionsToolStripMenuItem});
         resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
         this.mainMenuStrip.Name = "mainMenuStrip";
         // 
         // fileToolStripMenuItem
         // 
         this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.loadImagesMenuToolStripMenuItem,
            this.exitToolStripMenuItem});
         this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
         resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
         // 
         // openToolStripMenuItem
         // 
         resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
         this.openToolStripMenuItem.Name = "openToolStripMenuItem";
         this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
         // 
         // loadImagesMenuToolStripMenuItem
         // 
         this.loadImagesMenuToolStripMenuItem.Name = "loadImagesMenuToolStripMenuItem";
         resources.ApplyResources(this.loadImagesMenuToolStripMenuItem, "loadImagesMenuToolStripMenuItem");
         this.loadImagesMenuToolStripMenuItem.Click += new EventHandler(this.loadImages_Click);
         // 
         // exitToolStripMenuItem
         // 
         this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
         resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
         this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
         // 
         // editToolStripMenuItem
         // 
         this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem});
         this.editToolStripMenuItem.Name = "editToolStripMenuItem";
         resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
         this.editToolStripMenuItem.DropDownOpening += new EventHandler(this.editToolStripMenuItem_DropDownOpening);
         // 
         // undoToolStripMenuItem
         // 
         this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
         resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
         this.undoToolStripMenuItem.Click += new EventHandler(this.undoToolStripMenuItem_Click);
         // 
         // redoToolStripMenuItem
         // 
         this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
         resources.ApplyResources(this.redoToolStripMenuItem, "redoToolStripMenuItem");
         this.redoToolStripMenuItem.Click += new EventHandler(this.redoToolStripMenuItem_Click);
         // 
         // actionsToolStripMenuItem
         // 
         this.actionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.recognizeMenuPagesToolStripMenuItem,
            this.verifyMenuToolStripMenuItem,
            this.exportMenuToolStripMenuItem});
         this.actionsToolStripMenuItem.Name = "actionsToolStripMenuItem";
         resources.ApplyResources(this.actionsToolStripMenuItem, "actionsToolStripMenuItem");
         this.actionsToolStripMenuItem.Click += new EventHandler(this.actionsToolStripMenuItem_Click);
         // 
         // recognizeMenuPagesToolStripMenuItem
         // 
         resources.ApplyResources(this.recognizeMenuPagesToolStripMenuItem, "recognizeMenuPagesToolStripMenuItem");
         this.recognizeMenuPagesToolStripMenuItem.Name = "recognizeMenuPagesToolStripMenuItem";
         this.recognizeMenuPagesToolStripMenuItem.Click += new EventHandler(this.recognize_Click);
         // 
         // verifyMenuToolStripMenuItem
         // 
         resources.ApplyResources(this.verifyMenuToolStripMenuItem, "verifyMenuToolStripMenuItem");
         this.verifyMenuToolStripMenuItem.Name = "verifyMenuToolStripMenuItem";
         this.verifyMenuToolStripMenuItem.Click += new EventHandler(this.verify_Click);
         // 
         // exportMenuToolStripMenuItem
         // 
         resources.ApplyResources(this.exportMenuToolStripMenuItem, "exportMenuToolStripMenuItem");
         this.exportMenuToolStripMenuItem.Name = "exportMenuToolStripMenuItem";
         this.exportMenuToolStripMenuItem.Click += new EventHandler(this.export_Click);
         // 
         // batchViewMenuStrip
         // 
         this.batchViewMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.loadImagesToolStripMenuItem,
            this.recognizeToolStripMenuItem,
            this.verifyToolStripMenuItem,
            this.exportToolStripMenuItem});
         resources.ApplyResources(this.batchViewMenuStrip, "batchViewMenuStrip");
         this.batchViewMenuStrip.Name = "batchViewMenuStrip";
         // 
         // loadImagesToolStripMenuItem
         // 
         resources.ApplyResources(this.loadImagesToolStripMenuItem, "loadImagesToolStripMenuItem");
         this.loadImagesToolStripMenuItem.Name = "loadImagesToolStripMenuItem";
         this.loadImagesToolStripMenuItem.Click += new EventHandler(this.loadImages_Click);
         // 
         // recognizeToolStripMenuItem
         // 
         resources.ApplyResources(this.recognizeToolStripMenuItem, "recognizeToolStripMenuItem");
         this.recognizeToolStripMenuItem.Name = "recognizeToolStripMenuItem";
         this.recognizeToolStripMenuItem.Click += new EventHandler(this.recognize_Click);
         // 
         // verifyToolStripMenuItem
         // 
         resources.ApplyResources(this.verifyToolStripMenuItem, "verifyToolStripMenuItem");
         this.verifyToolStripMenuItem.Name = "verifyToolStripMenuItem";
         this.verifyToolStripMenuItem.Click += new EventHandler(this.verify_Click);
         // 
         // exportToolStripMenuItem
         // 
         resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
         this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
         this.exportToolStripMenuItem.Click += new EventHandler(this.export_Click);
         // 
         // openFileDialog
         // 
         this.openFileDialog.FilterIndex = 2;
         this.openFileDialog.RestoreDirectory = true;
         // 
         // _statusStrip
         // 
         this._statusStrip.Items.AddRange(new ToolStripItem[] {
            this._currentObjectStatus});
         resources.ApplyResources(this._statusStrip, "_statusStrip");
         this._statusStrip.Name = "_statusStrip";
         // 
         // _currentObjectStatus
         // 
         this._currentObjectStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this._currentObjectStatus.Name = CURRENT_OBJECT_STATUS_ITEM_KEY;
         resources.ApplyResources(this._currentObjectStatus, CURRENT_OBJECT_STATUS_ITEM_KEY);
         // 
         // MainForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.mainSplitContainer);
         this.Controls.Add(this.batchViewMenuStrip);
         this.Controls.Add(this._statusStrip);
         this.Controls.Add(this.mainMenuStrip);
         this.MainMenuStrip = this.mainMenuStrip;
         this.Name = "MainForm";
         this.Shown += new EventHandler(this.TestForm_Shown);
         this.FormClosing += new FormClosingEventHandler(this.TestForm_FormClosing);
         this.mainSplitContainer.Panel1.ResumeLayout(false);
         this.mainSplitContainer.Panel2.ResumeLayout(false);
         this.mainSplitContainer.ResumeLayout(false);
         this._infoPanel.ResumeLayout(false);
         this._infoPanel.PerformLayout();
         ((ISupportInitialize)(this._errorPictureBox)).EndInit();
         this.mainMenuStrip.ResumeLayout(false);
         this.mainMenuStrip.PerformLayout();
         this.batchViewMenuStrip.ResumeLayout(false);
         this.batchViewMenuStrip.PerformLayout();
         this._statusStrip.ResumeLayout(false);
         this._statusStrip.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
