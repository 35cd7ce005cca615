/*
 * Drives a sample invoice-capture window around one engine that is loaded in the constructor and
 * unloaded on dispose. A load opens the project from a working folder, copied from the original
 * folder for the empty case. On first use it creates and recognizes a batch from the sample images
 * before showing it in the batch view. Double-clicking a document opens it into the document view
 * and wraps it for field access, and the train, recognize and lookup buttons then act on it. The
 * batch, document, definition and wrapper fields are the shared state that updateControlsState
 * reads, and they are released document first, then batch, then project.
 */
using FCEngine.VisualComponents;
using FCEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Sample
{
    public class MainForm : Form
    {
        /// <summary>
        /// Owns the engine; only cleanUp releases it through Unload, after the project is closed.
        /// </summary>
        private IEngineLoader engineLoader;
        private IEngine engine;
        private IProject project;
        private IBatch currentBatch;
        /// <summary>
        /// Non-null exactly while a document is open in the document view; documentDefinition and
        /// invoiceWrapper are set and cleared together with it.
        /// </summary>
        private IDocument currentDocument;
        private IDocumentDefinition documentDefinition;
        private InvoiceWrapper invoiceWrapper;

        private System.ComponentModel.IContainer components;
        private FCEngine.VisualComponents.BatchView batchView;
        private FCEngine.VisualComponents.DocumentView documentView;
        private System.Windows.Forms.GroupBox hintGroupBox;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Button trainDocumentButton;
        private System.Windows.Forms.TextBox vendorIdTextBox;
        private System.Windows.Forms.Label vendorIdLabel;
        private System.Windows.Forms.Button findVendorButton;
        private System.Windows.Forms.Button loadEmptyProjectButton;
        private System.Windows.Forms.Button loadTrainedProjectButton;
        private System.Windows.Forms.Button recognizeDocumentButton;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel currentOperationLabel;
        private System.Windows.Forms.Button findBUButton;
        private System.Windows.Forms.Label BUIdLabel;
        private System.Windows.Forms.TextBox BUIdTextBox;

        /// <summary>
        /// Feeds every path below and the sample image folder; with samples folder S the original
        /// project is S\SampleInvoiceProjects\Invoices_UK\Invoices_UK.fcproj and the working copy
        /// is S\SampleInvoiceProjects\Trained\Invoices_UK\Invoices_UK.fcproj.
        /// </summary>
        static string projectName = "Invoices_UK";
        private string getOriginalProjectFolder()
        {
            return String.Format("{0}\\SampleInvoiceProjects\\{1}", FceConfig.GetSamplesFolder(), projectName);
        }

        private string getTrainedProjectFolder()
        {
            return String.Format("{0}\\SampleInvoiceProjects\\Trained\\{1}", FceConfig.GetSamplesFolder(), projectName);
        }

        private string getOriginalProjectPath()
        {
            return String.Format("{0}\\{1}.fcproj", getOriginalProjectFolder(), projectName);
        }

        private string getTrainedProjectPath()
        {
            return String.Format("{0}\\{1}.fcproj", getTrainedProjectFolder(), projectName);
        }

        /// <summary>
        /// Refresh repaints the status bar at once, so the message appears before a long call that
        /// follows on the same thread, such as batch recognition, holds up painting.
        /// </summary>
        private void trace(string message)
        {
            currentOperationLabel.Text = message;
            statusBar.Invalidate();
            statusBar.Refresh();
        }

        public MainForm()
        {
            InitializeComponent();

            // The engine's initial version must be released only once in application life time.
            // Do not call IEngineLoader.Release unless you are about to unload the engine.
            engineLoader = new FCEngine.InprocLoaderClass();
            // CustomerProjectId, SDK license, TORLATIX FlexiCapture server license or
            // your dealer's serial number can be specified here. 
            engine = engineLoader.Load(FceConfig.GetCustomerProjectId(),"");

            batchView.Engine = engine;
            documentView.Engine = engine;

            // No project is open yet; the trained project can be loaded only if a working copy
            // from an earlier run is already on disk.
            loadTrainedProjectButton.Enabled = System.IO.File.Exists(getTrainedProjectPath());
            trace("Ready.");
            updateControlsState();

        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            prepareBatch();

            // The batch will be opened already when recognizin the images.
            currentBatch = project.Batches[0];
           currentBatch.Open();
            // BatchView filling caused by batch assigning.
            batchView.Batch = currentBatch;

            updateControlsState();
        }

        /// <summary>
        /// Expects a loaded batch; the document is saved and closed and the view detached before
        /// the batch itself is closed.
        /// </summary>
        private void unloadButton_Click(object sender, EventArgs e)
        {
            // Batch can't be closed if there is an open document in the DocumentView.
            closeCurrentDocument(true);

            // DocumentView might be filled with the information from the closing batch 
            batchView.Batch = null;

            // The batch was opened when loaded.
            // All changes have been already saved in the batch.
            currentBatch.Close();
            currentBatch = null;

            updateControlsState();
        }

        private void batchView_DocumentDoubleClick(object sender, DocumentDoubleClickEventArgs e)
        {
            // We should open a document only.

            openDocumentScrollToPage(e.Document, null);
        }

        private void batchView_PageDoubleClick(object sender, PageDoubleClickEventArgs e)
        {
            // We should open a document and scroll a document viewer to the specified page.

            openDocumentScrollToPage(e.ParentDocument, e.Page);
        }

        /// <summary>
        /// When the document is already current it is neither reopened nor saved, and only the
        /// scroll happens; a null page means open without scrolling. If opening fails, the earlier
        /// document has already been closed, so the form is left with no current document and its
        /// buttons disabled.
        /// </summary>
        private void openDocumentScrollToPage(IDocument _document, IPage page)
        {
            // Opened document wasn't double clicked.
            if (_document != currentDocument)
            {
                closeCurrentDocument(true);

                // We have to open a document before assigning it to a DocumentView.
                try
                {
                    _document.Open(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    updateControlsState();
                    return;
                } 
                // DocumentView filling caused by document assigning. The document is already opened.
                documentView.Document = _document;
                currentDocument = _document;

                // Used to assign INTERPRETED data.
                documentDefinition = currentDocument.DocumentDefinition;
                // The wrapper reads and writes the vendor and business unit fields by path for
                // updateControlsState and the lookup handlers.
                invoiceWrapper = new InvoiceWrapper(engine, currentDocument);
            }
            // Scrolling to the specified page.
            if (page != null)
            {
                documentView.Page = page;
            }

            updateControlsState();
        }

        /// <summary>
        /// Pass false to discard edits, as cleanUp does. Clearing all four fields together keeps
        /// updateControlsState from seeing a definition or wrapper without a document.
        /// </summary>
        private void closeCurrentDocument(bool saveModifications)
        {
            // We have to close documents before closing their batch.

            if (currentDocument != null)
            {
                if (saveModifications)
                    currentDocument.Save();

                documentView.Document = null;
                // The document should be closed with "false" parameter.
                currentDocument.Close(false);
                currentDocument = null;
                documentDefinition = null;
                invoiceWrapper = null;
            }
        }

        /// <summary>
        /// Needs an open project. A new batch is built only when the project has none, so the first
        /// load of a fresh copy adds and recognizes every sample image, while a later load of the
        /// same copy just reopens its first batch. Errors while adding or recognizing are shown,
        /// the batch is still closed, and it is then reopened below for the view.
        /// </summary>
        private void prepareBatch()
        {
            if (project.Batches.Count < 1)
            {
                IBatch batch = project.Batches.AddNew("InvoicesBatch");
                // We have to open a batch to recognize its images.
                batch.Open();
                // We should close even a non-recognized batch to save addded images.
                try
                {
                    // Hour glass over the main form 
                    Cursor.Current = Cursors.WaitCursor;

                    String sourceDirName = String.Format("{0}\\SampleImages\\{1}", FceConfig.GetSamplesFolder(), projectName);
                    addImagesToBatch(batch, sourceDirName);
                    trace("Recognizing all images in the batch...");
                    batch.Recognize(null, RecognitionModeEnum.REM_Verification, null);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // We have to close a batch to return back to the initial state.
                    batch.Close();
                    Cursor.Current = Cursors.Default;
                    trace("Ready.");
                }
            }
            currentBatch = project.Batches[0];
            // We have to open a batch to assign it to the BatchView.
            currentBatch.Open();
            // BatchView filling caused by batch assigning. The batch is already opened.
            batchView.Batch = currentBatch;
        }

        /// <summary>
        /// Adds every file in the top folder, with no filter on type and no descent into
        /// subfolders; a missing folder is reported and leaves the batch without images, and the
        /// caller then goes on to recognize it.
        /// </summary>
        private static void addImagesToBatch(IBatch batch, string sourceDirName)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            if (!dir.Exists)
            {
                MessageBox.Show("Source directory doesn't exist or couldn't be found: " + sourceDirName);
                return;
            }
            foreach (FileInfo fileInfo in dir.GetFiles())
            {
                string path = System.IO.Path.Combine(sourceDirName, fileInfo.Name);
                batch.AddImage(path);
            }
        }

        /// <summary>
        /// Every enabled flag is derived from the state fields, so this must run after any change
        /// to them. The two ID boxes are re-read from the document's fields on each call, which is
        /// how they pick up values after recognition or after another document is opened.
        /// </summary>
        private void updateControlsState()
        {
            hintGroupBox.Visible = (currentBatch != null);
            trainDocumentButton.Enabled = (currentDocument != null);
            recognizeDocumentButton.Enabled = (currentBatch != null && currentDocument != null);
            findVendorButton.Enabled = (documentDefinition != null);
            findBUButton.Enabled = (documentDefinition != null);
            // Refresh the field's textbox
            if (currentDocument != null)
            {
                vendorIdTextBox.Text = invoiceWrapper.GetTextFieldValue("Invoice Layout\\Vendor\\VendorId");
                BUIdTextBox.Text = invoiceWrapper.GetTextFieldValue("Invoice Layout\\BU\\BUId");
            }
            else
            {
                vendorIdTextBox.Text = BUIdTextBox.Text = "";
            }
        }

        /// <summary>
        /// Any command run from the batch view first saves and closes the open document, so the
        /// command does not meet a document still held by the document view.
        /// </summary>
        private void batchView_CommandExecuting(object sender, BatchViewCommandExecutingEventArgs e)
        {
            closeCurrentDocument(true);
            updateControlsState();
        }

        /// <summary>
        /// Releases in reverse order of acquisition and discards unsaved document edits; each step
        /// checks for null, so a partly loaded state such as no project yet still unloads the
        /// engine.
        /// </summary>
        private void cleanUp()
        {
            closeCurrentDocument(false);

            if (currentBatch != null)
            {
                batchView.Batch = null;
                currentBatch.Close();
                currentBatch = null;
            }
            if (project != null)
            {
                project.Close();
                project = null;
            }

            if (engineLoader != null)
            {
                engineLoader.Unload();
                engineLoader = null;
            }
        }

        /// <summary>
        /// Enabled only with an open document, so documentDefinition is set here; the modal dialog
        /// blocks until it is closed, and then the status returns to Ready.
        /// </summary>
        private void trainDocumentButton_Click(object sender, EventArgs e)
        {
            trace("Training current document...");
            TrainingProcessDialog dialog = new TrainingProcessDialog(documentDefinition.InvoiceTrainer);
            dialog.ShowDialog();
            trace("Ready.");
        }

        private void findVendorButton_Click(object sender, EventArgs e)
        {
            // True selects the vendor records. On OK the chosen Id is written to the VendorId
            // field and then read back, so the box shows what the field holds; Cancel leaves the
            // field untouched.
            LookUpForm lookupForm = new LookUpForm(documentDefinition.InvoiceSettings, true);
            if (lookupForm.ShowDialog(this) == DialogResult.OK)
            {
                invoiceWrapper.SetTextFieldValue("Invoice Layout\\Vendor\\VendorId", lookupForm.SelectedVendor);
                vendorIdTextBox.Text = invoiceWrapper.GetTextFieldValue("Invoice Layout\\Vendor\\VendorId");
            }
        }

        private void loadEmptyProjectButton_Click(object sender, EventArgs e)
        {
            loadEmptyProject();
            updateControlsState();
        }

        /// <summary>
        /// The project is closed before copying because the copy deletes and recreates the working
        /// folder the trained project is opened from. Each empty load therefore throws away earlier
        /// training in the working copy, and if the original folder is missing no project is left
        /// open.
        /// </summary>
        private void loadEmptyProject()
        {
            // Creating a copy of the empty project to avoid accidental modifications
            String srcDir = getOriginalProjectFolder();
            String destDir = getTrainedProjectFolder();

            closeProject();
            if (!CopyDirectory(srcDir, destDir))
                return;
            loadTrainedProjectButton.Enabled = true;
            loadTrainedProject();
        }

        /// <summary>
        /// Opens the working copy at the trained path and makes sure it has a recognized batch
        /// shown in the batch view.
        /// </summary>
        private void loadTrainedProject()
        {
            closeProject();

            project = engine.OpenProject(getTrainedProjectPath());
            prepareBatch();
        }


        private void loadTrainedProjectButton_Click(object sender, EventArgs e)
        {
            loadTrainedProject();
            updateControlsState();
        }

        /// <summary>
        /// Copies recursively, and the destination is wiped first so it mirrors the source with no
        /// stale files and CopyTo without overwrite meets no existing file. Only a missing
        /// top-level source returns false. For example, a source holding a.fcproj and sub\b.txt
        /// yields dest\a.fcproj and dest\sub\b.txt.
        /// </summary>
        static bool CopyDirectory(string sourceDirName, string destDirName)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            if (!dir.Exists)
            {
                MessageBox.Show("Source directory doesn't exist or couldn't be found: " + sourceDirName);
                return false;
            }

            // If the destination directory exists, recreate it. 
            if (Directory.Exists(destDirName))
            {
                Directory.Delete(destDirName, true);
            }
            Directory.CreateDirectory(destDirName);

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = System.IO.Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, false);
            }


            DirectoryInfo[] dirs = dir.GetDirectories();
            foreach (DirectoryInfo subdir in dirs)
            {
                string temppath = System.IO.Path.Combine(destDirName, subdir.Name);
                CopyDirectory(subdir.FullName, temppath);
            }
            return true;
        }

        /// <summary>
        /// Same release order as cleanUp, but the document is saved and the engine stays loaded so
        /// another project can be opened; both views are detached even when nothing was open.
        /// </summary>
        private void closeProject()
        {
            closeCurrentDocument(true);
            batchView.Batch = null;
            documentView.Document = null;
            if (currentBatch != null)
            {
                currentBatch.Close();
                currentBatch = null;
            }
            if (project != null)
            {
                project.Close();
                project = null;
            }
        }

        /// <summary>
        /// Only the current document's ID goes into the collection, so just that document is
        /// recognized, in automatic mode, and then saved. Reassigning it to the document view shows
        /// the new results, and updateControlsState refreshes the ID boxes. Only COM errors are
        /// caught and shown, and the finally block restores the cursor and status either way.
        /// </summary>
        private void recognizeDocumentButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentBatch != null && currentDocument != null)
                {
                    IIntsCollection docsToRecognize = engine.CreateIntsCollection();
                    docsToRecognize.Add(currentDocument.ID);
                    Cursor.Current = Cursors.WaitCursor;
                    trace("Recognizing current document...");
                    currentBatch.Recognize(docsToRecognize, RecognitionModeEnum.REM_Automatic, null);
                    currentDocument.Save();
                    documentView.Document = currentDocument;
                    updateControlsState();
                }
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                MessageBox.Show(comEx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                trace("Ready.");
            }
        }

        private void findBUButton_Click(object sender, EventArgs e)
        {
            LookUpForm lookupForm = new LookUpForm(documentDefinition.InvoiceSettings, false);
            if (lookupForm.ShowDialog(this) == DialogResult.OK)
            {
                // SelectedVendor carries the chosen row's Id for either record kind; false
                // selected the business unit records.
                invoiceWrapper.SetTextFieldValue("Invoice Layout\\BU\\BUId", lookupForm.SelectedVendor);
                BUIdTextBox.Text = invoiceWrapper.GetTextFieldValue("Invoice Layout\\BU\\BUId");
            }
        }

        /// <summary>
        /// cleanUp releases the engine objects and detaches the views before the designer
        /// components are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                cleanUp();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.batchView = new FCEngine.VisualComponents.BatchView();
            this.documentView = new FCEngine.VisualComponents.DocumentView();
            this.hintGroupBox = new System.Windows.Forms.GroupBox();
            this.label = new System.Windows.Forms.Label();
            this.trainDocumentButton = new System.Windows.Forms.Button();
            this.vendorIdTextBox = new System.Windows.Forms.TextBox();
            this.vendorIdLabel = new System.Windows.Forms.Label();
            this.findVendorButton = new System.Windows.Forms.Button();
            this.loadEmptyProjectButton = new System.Windows.Forms.Button();
            this.loadTrainedProjectButton = new System.Windows.Forms.Button();
            this.recognizeDocumentButton = new System.Windows.Forms.Button();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.currentOperationLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.findBUButton = new System.Windows.Forms.Button();
            this.BUIdLabel = new System.Windows.Forms.Label();
            this.BUIdTextBox = new System.Windows.Forms.TextBox();
            this.hintGroupBox.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // batchView
            // 
            this.batchView.AllowDrop = true;
            this.batchView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.batchView.Location = new System.Drawing.Point(12, 93);
            this.batchView.Name = "batchView";
            this.batchView.Size = new System.Drawing.Size(286, 516);
            this.batchView.TabIndex = 0;
            this.batchView.ThumbnailSize = FCEngine.VisualComponents.ThumbnailSize.Small;
            this.batchView.DocumentDoubleClick += new System.EventHandler<FCEngine.VisualComponents.DocumentDoubleClickEventArgs>(this.batchView_DocumentDoubleClick);
            this.batchView.CommandExecuting += new System.EventHandler<FCEngine.VisualComponents.BatchViewCommandExecutingEventArgs>(this.batchView_CommandExecuting);
            this.batchView.PageDoubleClick += new System.EventHandler<FCEngine.VisualComponents.PageDoubleClickEventArgs>(this.batchView_PageDoubleClick);
            // 
            // documentView
            // 
            this.documentView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.documentView.DocumentViewLayoutOrientation = FCEngine.VisualComponents.DocumentView.Orientation.Horizontal;
            this.documentView.Location = new System.Drawing.Point(304, 94);
            this.documentView.Name = "documentView";
            this.documentView.Size = new System.Drawing.Size(596, 505);
            this.documentView.SplitterDistance = 261;
            this.documentView.TabIndex = 3;
            // 
            // hintGroupBox
            // 
            this.hintGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hintGroupBox.Controls.Add(this.label);
            this.hintGroupBox.Location = new System.Drawing.Point(304, -1);
            this.hintGroupBox.Name = "hintGroupBox";
            this.hintGroupBox.Padding = new System.Windows.Forms.Padding(1);
            this.hintGroupBox.Size = new System.Drawing.Size(334, 65);
            this.hintGroupBox.TabIndex = 5;
            this.hintGroupBox.TabStop = false;
            this.hintGroupBox.Visible = false;
            // 
            // label
            // 
            this.label.Dock = System.Windows.Forms.DockStyle.Top;
            this.label.Location = new System.Drawing.Point(1, 14);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(332, 45);
            this.label.TabIndex = 0;
            this.label.Text = "Double click on a document in the BatchView to open the document in the DocumentView";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trainDocumentButton
            // 
            this.trainDocumentButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trainDocumentButton.Enabled = false;
            this.trainDocumentButton.Location = new System.Drawing.Point(710, 64);
            this.trainDocumentButton.Name = "trainDocumentButton";
            this.trainDocumentButton.Size = new System.Drawing.Size(92, 23);
            this.trainDocumentButton.TabIndex = 2;
            this.trainDocumentButton.Text = "Train";
            this.trainDocumentButton.UseVisualStyleBackColor = true;
            this.trainDocumentButton.Click += new System.EventHandler(this.trainDocumentButton_Click);
            // 
            // vendorIdTextBox
            // 
            this.vendorIdTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vendorIdTextBox.Enabled = false;
            this.vendorIdTextBox.Location = new System.Drawing.Point(703, 12);
            this.vendorIdTextBox.Name = "vendorIdTextBox";
            this.vendorIdTextBox.Size = new System.Drawing.Size(124, 20);
            this.vendorIdTextBox.TabIndex = 6;
            // 
            // vendorIdLabel
            // 
            this.vendorIdLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vendorIdLabel.AutoSize = true;
            this.vendorIdLabel.Location = new System.Drawing.Point(644, 15);
            this.vendorIdLabel.Name = "vendorIdLabel";
            this.vendorIdLabel.Size = new System.Drawing.Size(53, 13);
            this.vendorIdLabel.TabIndex = 7;
            this.vendorIdLabel.Text = "VendorId:";
            // 
            // findVendorButton
            // 
            this.findVendorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.findVendorButton.Location = new System.Drawing.Point(833, 10);
            this.findVendorButton.Name = "findVendorButton";
            this.findVendorButton.Size = new System.Drawing.Size(67, 22);
            this.findVendorButton.TabIndex = 8;
            this.findVendorButton.Text = "Find...";
            this.findVendorButton.UseVisualStyleBackColor = true;
            this.findVendorButton.Click += new System.EventHandler(this.findVendorButton_Click);
            // 
            // loadEmptyProjectButton
            // 
            this.loadEmptyProjectButton.Location = new System.Drawing.Point(12, 12);
            this.loadEmptyProjectButton.Name = "loadEmptyProjectButton";
            this.loadEmptyProjectButton.Size = new System.Drawing.Size(114, 23);
            this.loadEmptyProjectButton.TabIndex = 11;
            this.loadEmptyProjectButton.Text = "Load Empty Project";
            this.loadEmptyProjectButton.UseVisualStyleBackColor = true;
            this.loadEmptyProjectButton.Click += new System.EventHandler(this.loadEmptyProjectButton_Click);
            // 
            // loadTrainedProjectButton
            // 
            this.loadTrainedProjectButton.Location = new System.Drawing.Point(12, 41);
            this.loadTrainedProjectButton.Name = "loadTrainedProjectButton";
            this.loadTrainedProjectButton.Size = new System.Drawing.Size(114, 23);
            this.loadTrainedProjectButton.TabIndex = 12;
            this.loadTrainedProjectButton.Text = "Load Trained Project";
            this.loadTrainedProjectButton.UseVisualStyleBackColor = true;
            this.loadTrainedProjectButton.Click += new System.EventHandler(this.loadTrainedProjectButton_Click);
            // 
            // recognizeDocumentButton
            // 
            this.recognizeDocumentButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.recognizeDocumentButton.Location = new System.Drawing.Point(808, 64);
            this.recognizeDocumentButton.Name = "recognizeDocumentButton";
            this.recognizeDocumentButton.Size = new System.Drawing.Size(92, 23);
            this.recognizeDocumentButton.TabIndex = 14;
            this.recognizeDocumentButton.Text = "Recognize";
            this.recognizeDocumentButton.UseVisualStyleBackColor = true;
            this.recognizeDocumentButton.Click += new System.EventHandler(this.recognizeDocumentButton_Click);
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentOperationLabel});
            this.statusBar.Location = new System.Drawing.Point(0, 612);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(912, 22);
            this.statusBar.TabIndex = 15;
            this.statusBar.Text = "statusStrip";
            // 
            // currentOperationLabel
            // 
            this.currentOperationLabel.Name = "currentOperationLabel";
            this.currentOperationLabel.Size = new System.Drawing.Size(138, 17);
            this.currentOperationLabel.Text = "currentOperationToolTip";
            // 
            // findBUButton
            // 
            this.findBUButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.findBUButton.Location = new System.Drawing.Point(833, 36);
            this.findBUButton.Name = "findBUButton";
            this.findBUButton.Size = new System.Drawing.Size(67, 22);
            this.findBUButton.TabIndex = 18;
            this.findBUButton.Text = "Find...";
            this.findBUButton.UseVisualStyleBackColor = true;
            this.findBUButton.Click += new System.EventHandler(this.findBUButton_Click);
            // 
            // BUIdLabel
            // 
            this.BUIdLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BUIdLabel.AutoSize = true;
            this.BUIdLabel.Location = new System.Drawing.Point(663, 41);
            this.BUIdLabel.Name = "BUIdLabel";
            this.BUIdLabel.Size = new System.Drawing.Size(34, 13);
            this.BUIdLabel.TabIndex = 17;
            this.BUIdLabel.Text = "BUId:";
            // 
            // BUIdTextBox
            // 
            this.BUIdTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BUIdTextBox.Enabled = false;
            this.BUIdTextBox.Location = new System.Drawing.Point(703, 38);
            this.BUIdTextBox.Name = "BUIdTextBox";
            this.BUIdTextBox.Size = new System.Drawing.Size(124, 20);
            this.BUIdTextBox.TabIndex = 16;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 634);
            this.Controls.Add(this.findBUButton);
            this.Controls.Add(this.BUIdLabel);
            this.Controls.Add(this.BUIdTextBox);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.recognizeDocumentButton);
            this.Controls.Add(this.loadTrainedProjectButton);
            this.Controls.Add(this.loadEmptyProjectButton);
            this.Controls.Add(this.findVendorButton);
            this.Controls.Add(this.vendorIdLabel);
            this.Controls.Add(this.vendorIdTextBox);
            this.Controls.Add(this.hintGroupBox);
            this.Controls.Add(this.documentView);
            this.Controls.Add(this.trainDocumentButton);
            this.Controls.Add(this.batchView);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hello Visual Components (working with FlexiCapture project)";
            this.hintGroupBox.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
