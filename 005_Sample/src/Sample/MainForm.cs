/*
 * The main window keeps one engine project open and shows its first batch in the left-hand batch
 * view; the right-hand document view stays collapsed until a document is opened from that batch.
 * When the form is first shown it opens the sample project, building and recognizing a sample
 * batch if the project has none; the Open menu replaces it through the same
 * OpenFirstBatchInProject path. Any step that would replace or close the shown document (opening
 * another, closing the view, several batch commands, verification, closing the form) first calls
 * confirmChangesInDocumentView, which can save, discard or abort. updateCommandsState enables menu
 * items from the shown batch and is rerun after every batch or project change, while the status
 * strip switches between batch totals and the current document and page.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using FCEngine;
using FCEngine.VisualComponents;

namespace Sample
{
   /// <summary>
   /// Application's main form.
   /// </summary>
   public partial class MainForm : Form
   {
      #region Constants

      /// <summary>
      /// Used both as the Name given to the status label in the designer and as the key that
      /// turnStatusBarToBatchView looks it up by in _statusStrip.Items, so the two must stay equal.
      /// </summary>
      private const string CURRENT_OBJECT_STATUS_ITEM_KEY = "_currentObjectStatus";

      #endregion

      #region Fields

      // current FC Engine project
      private IProject _project;

      // FC Engine instance
      private IEngine _engine;

      #endregion

      #region Ctors

      /// <summary>
      /// Initializes a new instance of the <see cref="MainForm"/> class.
      /// </summary>
      public MainForm()
      {
         InitializeComponent();
         // Panel2 holds the document view and info panel; it stays hidden until openDocumentView
         // succeeds.
         mainSplitContainer.Panel2Collapsed = true;

         // No batch is shown yet, so this disables every load, recognize, verify and export item.
         updateCommandsState();
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="MainForm"/> class.
      /// </summary>
      /// <param name="engine">FC Engine instance.</param>
      public MainForm(IEngine engine)
         : this()
      {
         // The engine is kept here as well as handed to both views, because opening projects,
         // building id collections and the verification form all use this field.
         _engine = engine;
         batchView.Engine = engine;
         _documentView.Engine = engine;
      }

      #endregion

      #region Event handlers

      private void exitToolStripMenuItem_Click(object sender, EventArgs e)
      {
         Application.Exit();
      }

      private void openToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // The filter is rebuilt on each open; the FilterIndex set in the designer picks which
         // entry of this combined filter is preselected.
         openFileDialog.Filter = Localizer.AllFilesFiler + "|" + Localizer.LoadableFilesFilter;
         // Any result other than Cancel is treated as a chosen file.
         if (DialogResult.Cancel != openFileDialog.ShowDialog())
         {
            // check changes in the current document
            if (!confirmChangesInDocumentView())
               return;

            // Only COMException is reported to the user; other exceptions propagate, with the
            // cursor still restored by the finally block.
            try
            {
               Cursor = Cursors.WaitCursor;
               OpenFirstBatchInProject(openFileDialog.FileName, false);
            }
            catch (COMException ex)
            {
               MessageBox.Show(ex.Message, Localizer.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
               Cursor = Cursors.Default;
            }

            // Runs even after a failure, because closeAll inside OpenFirstBatchInProject may
            // already have removed the previous batch.
            updateCommandsState();
         }
      }

      /// <summary>
      /// Opens the first batch in the specified project file.
      /// </summary>
      /// <param name="fileName">File name of the project to open.</param>
      public void OpenFirstBatchInProject(string fileName, bool createSampleBatch)
      {
         // close previous batch
         closeAll();

         // closeAll has already set _project to null, so if OpenProject throws, no project is left
         // open or referenced.
         _project = _engine.OpenProject(fileName);

         if (_project.Batches.Count == 0)
         {
            // createSampleBatch is true only from the Shown handler; the Open menu passes false,
            // so an empty project opened by the user is rejected instead of filled.
            if (createSampleBatch)
            {
               // The progress form stays up while the sample batch is built and is ended in the
               // outer finally even if building fails.
               ProgressBarForm progressForm = new ProgressBarForm(this);

               try
               {
                  progressForm.ShowMessage("Preparing sample project...");

                  // create sample batch
                  IBatch batch = _project.Batches.AddNew(string.Empty);
                  // The new batch is opened only to add and recognize images and is closed again
                  // below; it is reopened at the end like any existing first batch.
                  batch.Open();
                  try
                  {
                     Cursor.Current = Cursors.WaitCursor;

                     // import sample images
                     batch.AddImage(FceConfig.GetSamplesFolder() + "\\SampleImages\\Invoices_1.tif");
                     // Paths are built by appending backslash-separated segments to the samples
                     // folder.
                     batch.AddImage(FceConfig.GetSamplesFolder() + "\\SampleImages\\Invoices_2.tif");
                     batch.AddImage(FceConfig.GetSamplesFolder() + "\\SampleImages\\Invoices_3.tif");

                     // recognize pages
                     batch.Recognize(null, RecognitionModeEnum.ModeDefault, null);
                  }
                  finally
                  {
                     // The batch is closed even if an import or recognition throws; the exception
                     // still reaches the caller.
                     batch.Close();
                  }
               }
               finally
               {
                  progressForm.EndProgress();
               }
            }
            else
            {
               // Without a batch there is nothing to show, so the project is closed and dropped
               // and commands are disabled before returning.
               _project.Close();
               _project = null;
               MessageBox.Show(Localizer.ProjectHasNoBatches, Localizer.ApplicationCaption, MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
               updateCommandsState();
               return;
            }
         }

         // Only the first batch is opened and displayed; any further batches are not opened here.
         _project.Batches[0].Open();
         batchView.Batch = _project.Batches[0];

         updateCommandsState();
      }

      /// <summary>
      /// Closes, in order, the document view, every locked document, every batch and then the
      /// project. Documents are closed without saving, so callers must confirm changes first.
      /// _project is set to null once the project is closed.
      /// </summary>
      private void closeAll()
      {
         // The document view is emptied first so its document is closed before the batch holding
         // it.
         closeDocumentView();
         if (_project != null)
         {
            // The view is detached before its batch is closed beneath it.
            batchView.Batch = null;

            // close batches
            if (_project.Batches != null)
            {
               for(int b = 0; b < _project.Batches.Count; b++)
               {
                  IBatch batch = _project.Batches[b];
                  if (batch.Documents != null)
                  {
                     // close documents
                     for(int d = 0; d < batch.Documents.Count; d++)
                     {
                        IDocument doc = batch.Documents[d];
                        // Only documents holding a lock are closed, and never saved.
                        if (doc.LockType != LockTypeEnum.ltNone)
                           batch.Documents[d].Close(false);
                     }
                  }
                  // close batch
                  batch.Close();
               }

            }
            _project.Close();
            _project = null;
         }
      }

      /// <summary>
      /// Turns the status bar.
      /// </summary>
      private void turnStatusBarToBatchView()
      {
         // Example: a batch with two documents of 3 and 1 pages gives documentCount 2 and
         // pageCount 4; with no batch both stay 0.
         int pageCount = 0;
         int documentCount = 0;

         if (batchView.Batch != null && batchView.Batch.Documents != null)
         {
            documentCount = batchView.Batch.Documents.Count;
            for(int d = 0; d < batchView.Batch.Documents.Count; d++)
            {
               IDocument doc = batchView.Batch.Documents[d];
               pageCount += doc.Pages.Count;
            }
         }

         // The key lookup returns the same label as _currentObjectStatus.
         _statusStrip.Items[CURRENT_OBJECT_STATUS_ITEM_KEY].Text =
            string.Format(Localizer.NumberOfElementsInBatch, documentCount, pageCount);
      }

      private void turnStatusBarToDocumentView(IPage currentPage)
      {
         // If no document is shown the text stays empty, which clears the status label.
         StringBuilder statusText = new StringBuilder();
         if (_documentView.Document != null)
         {
            statusText.Append(string.Format("{0}: {1}", Localizer.DOCUMENT_NAME, _documentView.Document.ID));
            if (currentPage != null)
            {
               // Shown one-based: a page with Index 0 is displayed as 1.
               statusText.Append(string.Format(", {0}: {1}", Localizer.PAGE_NAME, currentPage.Index + 1));
            }
         }
         _currentObjectStatus.Text = statusText.ToString();
      }

      private void updateCommandsState()
      {
         // Loading images needs only a shown batch, even an empty one.
         loadImagesToolStripMenuItem.Enabled = loadImagesMenuToolStripMenuItem.Enabled = batchView.Batch != null;

         // Recognize, verify and export additionally need at least one document in the shown
         // batch.
         verifyMenuToolStripMenuItem.Enabled = verifyToolStripMenuItem.Enabled = recognizeToolStripMenuItem.Enabled =
            recognizeMenuPagesToolStripMenuItem.Enabled = exportMenuToolStripMenuItem.Enabled = exportToolStripMenuItem.Enabled =
               (batchView.Batch != null && batchView.Batch.Documents.Count > 0);
      }

      /// <summary>
      /// Confirms changes in document view.
      /// </summary>
      /// <returns><see langword="false"/> if user wants to cancel change of document view
      /// <see langword="true">true</see> if user accepted or cancelled changes.</returns>
      private bool confirmChangesInDocumentView()
      {
         // An unmodified document returns true at once, without a prompt and still shown in the
         // view.
         if (_documentView.IsDocumentModified)
         {
            DialogResult confirmationDialogResult = MessageBox.Show(Localizer.ConfirmDocumentChanges,
               Localizer.ApplicationCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            // Captured before Clear so the document can still be closed or restored afterwards.
            IDocument previousDocument = _documentView.Document;
            switch (confirmationDialogResult)
            {
               case DialogResult.Yes:
                  // Yes saves: the view is cleared and the document closed with saving; if that
                  // throws, the document is put back in the view and false is returned so the
                  // caller stops and the edits stay visible.
                  _documentView.Clear();
                  if (previousDocument != null)
                  {
                     try
                     {
                        previousDocument.Close(true);
                     }
                     catch(Exception ex)
                     {
                        MessageBox.Show(ex.Message, Localizer.ApplicationCaption, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        _documentView.Document = previousDocument;
                        return false;
                     }
                  }
                  break;
               // No discards: the view is cleared and the document closed without saving.
               case DialogResult.No:
                  _documentView.Clear();
                  if (previousDocument != null)
                  {
                     previousDocument.Close(false);
                  }
                  break;
               // Cancel returns false, which callers use to abort their action or the form
               // closing.
               case DialogResult.Cancel:
                  return false;
            }
         }
         // A true result does not mean the view is empty, since unmodified documents are left in
         // place; callers that need it empty call closeDocumentView next.
         return true;
      }

      /// <summary>
      /// Openes the document and shows it.
      /// </summary>
      /// <param name="document">The document.</param>
      /// <returns>True if successful.</returns>
      private bool openDocumentView(IDocument document)
      {
         // document is already shoen
         if (_documentView.Document == document)
            return true;

         // A null document changes nothing and reports failure; the same document already shown
         // reports success above.
         if (document != null)
         {
            // check changes in opened document
            if(!confirmChangesInDocumentView())
               return false;

            try
            {
               Cursor = Cursors.WaitCursor;

               // clear information about currently opened document
               _labelDocumentTitle.Text = string.Empty;

               // close the previously opened document
               IDocument previousOpenedDocument = _documentView.Document;
               // If the confirmation already cleared the view this captures null; otherwise the
               // unmodified previous document is closed here without saving.
               _documentView.Clear();
               if (previousOpenedDocument != null)
               {
                  previousOpenedDocument.Close(false);
               }

               document.Open(true);

               // set document to document view
               _documentView.Document = document;

               // display information about currently opened document
               displayDocumentFullTitle();
               // The title is set first, then the error icon check moves the label beside or in
               // place of the icon.
               showOrHideErrorIcon();

               mainSplitContainer.Panel2Collapsed = false;

               // An empty document leaves the view with no page.
               _documentView.Page = document.Pages.Count > 0 ? document.Pages[0] : null;
            }
            catch(COMException ex)
            {
               // On failure the panel is hidden again; the previous document has already been
               // closed by this point.
               mainSplitContainer.Panel2Collapsed = true;
               MessageBox.Show(ex.Message, Localizer.ApplicationCaption, MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
               return false;
            }
            finally
            {
               Cursor = Cursors.Default;
            }
            return true;
         }
         return false;
      }

      /// <summary>
      /// Closes document view.
      /// </summary>
      private void closeDocumentView()
      {
         // Closes without saving, so callers ask for confirmation first; with no document shown it
         // only clears and hides the panel.
         IDocument document = _documentView.Document;
         _documentView.Clear();
         if (document != null)
         {
            document.Close(false);
         }

         mainSplitContainer.Panel2Collapsed = true;
      }

      /// <summary>
      /// Shows or hides the document error icon.
      /// </summary>
      private void showOrHideErrorIcon()
      {
         // With errors the title label moves to 1 pixel right of the icon; without them it takes
         // the icon's own position.
         if (_documentView.DocumentHasErrors)
         {
            _errorPictureBox.Visible = true;
            _labelDocumentTitle.Location = new Point(_errorPictureBox.Right + 1, _labelDocumentTitle.Location.Y);
         }
         else
         {
            _errorPictureBox.Visible = false;
            _labelDocumentTitle.Location = _errorPictureBox.Location;
         }
      }

      /// <summary>
      /// Displays the document full title in the label.
      /// </summary>
      private void displayDocumentFullTitle()
      {
         // With no document the label is left unchanged; a document without a definition is titled
         // "<Unknown>".
         if (_documentView.Document != null)
            _labelDocumentTitle.Text = _documentView.Document.DocumentDefinition != null
                                          ? _documentView.Document.DocumentDefinition.Name
                                          : "<Unknown>";
      }

      private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
      {
         // Undo and redo availability is read from the view each time the menu opens rather than
         // tracked on each edit.
         undoToolStripMenuItem.Enabled = _documentView.CanUndo;
         redoToolStripMenuItem.Enabled = _documentView.CanRedo;
      }

      private void undoToolStripMenuItem_Click(object sender, EventArgs e)
      {
         _documentView.Undo();
      }

      private void redoToolStripMenuItem_Click(object sender, EventArgs e)
      {
         _documentView.Redo();
      }

      private void actionsToolStripMenuItem_Click(object sender, EventArgs e)
      {
         batchView.Refresh();
      }

      private void batchView_SelectionChanged(object sender, EventArgs e)
      {
         updateCommandsState();
      }

      private void batchView_Export(object sender, EventArgs e)
      {
         MessageBox.Show(Localizer.ExportCompleted, Localizer.ApplicationCaption, MessageBoxButtons.OK,
                         MessageBoxIcon.Information);
      }

      /// <summary>
      /// Both the status totals and the command states depend on the batch's documents, so both are
      /// refreshed.
      /// </summary>
      private void batchView_DocumentsCollectionChanged(object sender, EventArgs e)
      {
         turnStatusBarToBatchView();
         updateCommandsState();
      }

      private void batchView_DocumentDoubleClick(object sender, DocumentDoubleClickEventArgs e)
      {
         openDocumentView(e.Document);
      }

      private void batchView_PageDoubleClick(object sender, PageDoubleClickEventArgs e)
      {
         // The page is selected only when the parent document is, or already was, shown in the
         // view.
         bool opened = openDocumentView(e.ParentDocument);
         if (opened)
         {
            _documentView.Page = e.Page;
         }
      }

      private void errorPictureBox_Click(object sender, EventArgs e)
      {
         _documentView.SelectFirstFieldWithRuleErrors();
      }

      private void documentView_CurrentPageChanged(object sender, PageChangedEventArgs e)
      {
         turnStatusBarToDocumentView(e.Page);
      }

      private void TestForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         // check document changes before closing
         if (!confirmChangesInDocumentView())
         {
            // Cancelling the close keeps the form and its unsaved edits when the user picks Cancel
            // or saving fails.
            e.Cancel = true;
         }
      }

      private void closeDocumentViewButton_Click(object sender, EventArgs e)
      {
         if (!confirmChangesInDocumentView())
            return;

         // After closing, the status strip returns to the batch totals.
         closeDocumentView();
         turnStatusBarToBatchView();
      }

      /// <summary>
      /// Called when "Recognize" menu item is clicked.
      /// </summary>
      private void recognize_Click(object sender, EventArgs e)
      {
         // Checks for unsaved edits before recognition are made in batchView_CommandExecuting, not
         // in this handler.
         batchView.DoCommand(BatchView.Commands.Recognize);
      }

      /// <summary>
      /// Called when the "Export" menu item is clicked.
      /// </summary>
      private void export_Click(object sender, EventArgs e)
      {
         batchView.DoCommand(BatchView.Commands.Export);
      }

      private void verify_Click(object sender, EventArgs e)
      {
         // The document view is confirmed and emptied before verification starts.
         if(!confirmChangesInDocumentView())
            return;

         // Close current document before opening the verification.
         closeDocumentView();

         // open verification form
         IBatch batch = batchView.Batch;
         IDocument[] selectedDocuments = batchView.SelectedDocuments;

         // With no documents selected, null is passed to the verification form instead of an empty
         // collection.
         IIntsCollection selectedDocumentIds = null;
         if (selectedDocuments.Length > 0)
         {
            selectedDocumentIds = _engine.CreateIntsCollection();
            for (int i = 0; i < selectedDocuments.Length; i++)
            {
               selectedDocumentIds.Add(selectedDocuments[i].ID);
            }
         }
         // open verification form
         try
         {
            // The form is modal and disposed when it closes; COM errors from it are shown as
            // messages.
            using (VerificationForm dlg = new VerificationForm(this, batch, selectedDocumentIds, _engine))
            {
               dlg.ShowDialog();
            }
         }
         catch (COMException comError)
         {
            MessageBox.Show(comError.Message, Localizer.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }

      /// <summary>
      /// Called when the "Load Images..." menu item is clicked.
      /// </summary>
      private void loadImages_Click(object sender, EventArgs e)
      {
         // Guards the menu click, since loading needs a shown batch.
         if (batchView.Batch != null)
         {
            batchView.DoCommand(BatchView.Commands.LoadImages);
         }
      }

      /// <summary>
      /// Called when the <see cref="BatchView"/> is executing a command.
      /// </summary>
      private void batchView_CommandExecuting(object sender, BatchViewCommandExecutingEventArgs e)
      {
         // For recognize, export, duplicate and merge, refusing the confirmation cancels the
         // command; otherwise the document view is closed and the status reset before the command
         // runs.
         switch (e.Command)
         {
            // check document changes before executing some commands
            case BatchView.Commands.Recognize:
            case BatchView.Commands.Export:
            case BatchView.Commands.DuplicateDocument:
            case BatchView.Commands.MergeDocuments:
               if (!confirmChangesInDocumentView())
               {
                  e.Cancel = true;
                  return;
               }
               closeDocumentView();
               turnStatusBarToBatchView();
               break;
            // delete reconfirmation
            case BatchView.Commands.Delete:
               // For delete, the document view is closed before the delete question, so it stays
               // closed even if the user then answers No.
               if (!confirmChangesInDocumentView())
               {
                  e.Cancel = true;
                  return;
               }
               closeDocumentView();
               turnStatusBarToBatchView();
               // With nothing selected the command is not cancelled and no question is asked.
               if(batchView.SelectedDocuments.Length == 0 && batchView.SelectedPages.Length==0)
                  return;
               e.Cancel = MessageBox.Show(Localizer.AreYouSureToDelete, Localizer.ApplicationCaption, 
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No;
               break;
         }
      }

      /// <summary>
      /// Called when <see cref="BatchView"/> command is executed.
      /// </summary>
      private void batchView_CommandExecuted(object sender, BatchViewCommandExecutedEventArgs e)
      {
         // Only export ends with a completion message.
         if (e.Command == BatchView.Commands.Export)
         {
            MessageBox.Show(Localizer.ExportCompleted, Localizer.ApplicationCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
         }
      }

      /// <summary>
      /// Called when document has errors changed.
      /// </summary>
      private void documentView_HasErrorsChanged(object sender, EventArgs e)
      {
         showOrHideErrorIcon();
      }

      private void TestForm_Shown(object sender, EventArgs e)
      {
         // Opens the sample project and, because createSampleBatch is true, builds a sample batch
         // when the project has none.
         OpenFirstBatchInProject(FceConfig.GetSamplesFolder() + "\\SampleProject\\Invoices_eng.fcproj", true);
      }
      #endregion

      #region Overrided methods

      /// <summary>
      /// The project is closed only on an explicit dispose with components present, but the field
      /// is cleared in every case.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
            if (_project != null)
            {
               _project.Close();
            }
         }

         _project = null;

         base.Dispose(disposing);
      }

      #endregion
   }
}
