/*
 * Displays an open batch as a vertical column of document controls in a scrolling flow panel, each
 * document control holding page thumbnails, and lets the user run batch commands on them. A
 * controls manager creates the document controls, supplies thumbnails at the current size and
 * keeps the selection; it is replaced whenever a new batch is set, and its selection change is
 * passed on as this view's SelectionChanged. Commands, the context menu and drag and drop change
 * the batch through the engine objects and then rebuild the document controls from the batch with
 * Refresh, which carries the selection over. Internal helpers move focus between pages across
 * document boundaries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FCEngine.VisualComponents.Resources;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Shows an open batch as its documents, each with the thumbnails of its pages. Documents and
    /// pages are selected with the mouse (Ctrl adds, Shift takes a range of pages) and the arrow
    /// keys; selected pages are dragged within and between documents. The commands work on the
    /// selected documents and the documents of the selected pages, or on the whole batch when
    /// nothing is selected; they are run by DoCommand and by the view's context menu.
    /// </summary>
    [Description("Thumbnail view for batches of Torlatix FlexiCapture Engine.")]
    public class BatchView : UserControl
    {
        #region Commands

        /// <summary>
        /// The values are stored in the Tag of the context menu items and cast back in
        /// commandMenuItem_Click, so each menu item needs a matching value here.
        /// </summary>
        public enum Commands
        {
            LoadImages,
            Recognize,
            Export,
            Delete,
            DuplicateDocument,
            MergeDocuments,
        }

        #endregion

        #region Events

        [Category("Action")]
        [Description("Occurs when a document is double-clicked.")]
        public event EventHandler<DocumentDoubleClickEventArgs> DocumentDoubleClick;
        [Category("Action")]
        [Description("Occurs when a page is double-clicked.")]
        public event EventHandler<PageDoubleClickEventArgs> PageDoubleClick;
        /// <summary>
        /// A handler can set Cancel on the arguments to stop the command before anything runs.
        /// </summary>
        [Category("Behavior")]
        [Description("Occurs when a command is going to be executed.")]
        public event EventHandler<BatchViewCommandExecutingEventArgs> CommandExecuting;
        [Category("Behavior")]
        [Description("Occurs after a command is executed.")]
        public event EventHandler<BatchViewCommandExecutedEventArgs> CommandExecuted;
        [Category("PropertyChanged")]
        [Description("Occurs when the documents or their pages shown have changed.")]
        public event EventHandler DocumentsCollectionChanged;
        [Category("PropertyChanged")]
        [Description("Occurs when the selection of documents and pages has changed.")]
        public event EventHandler SelectionChanged;

        #endregion

        #region Data Members

        /// <summary>
        /// Needed by DoCommand, which throws when it is null, and by getDocumentIds to build the ID
        /// collection passed to the engine.
        /// </summary>
        private IEngine _engine;
        private IBatch _batch;
        private ThumbnailSize _thumbnailSize;
        /// <summary>
        /// Replaced by createControlsManager on each new batch; the selection, the thumbnail
        /// provider and the document controls all come from the current instance.
        /// </summary>
        private ControlsManagerBase _controlsManager;

        #endregion

        #region Constructor

        public BatchView()
        {
            // The designer fields must exist before the manager is used, and the manager must
            // exist before a Batch or ThumbnailSize is set.
            InitializeComponent();
            createControlsManager();
        }

        #endregion

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEngine Engine
        {
            get { return _engine; }
            set { _engine = value; }
        }

        /// <summary>
        /// The batch must be open while it is shown. A new batch drops the thumbnails of the
        /// previous one.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IBatch Batch
        {
            get { return _batch; }
            set
            {
                // The order matters: clearView still uses the old manager's selection controller,
                // and fillView creates the new document controls through the new manager.
                _batch = value;
                clearView();
                createControlsManager();
                fillView();
                OnDocumentsCollectionChanged(EventArgs.Empty);
            }
        }

        public ThumbnailSize ThumbnailSize
        {
            get { return _thumbnailSize; }
            set
            {
                _thumbnailSize = value;
                // The provider gets the size first, so that each document control rebuilds its
                // thumbnails at the new size.
                _controlsManager.PageThumbnailImageProvider.CurrentThumbnailSize = value;
                foreach (DocumentControl documentControl in documentControls())
                {
                    documentControl.UpdateThumbnails();
                }
            }
        }

        [Browsable(false)]
        public IDocument[] SelectedDocuments
        {
            get
            {
                List<IDocument> documents = new List<IDocument>();
                // A selection holding both documents and pages is split here: pages are skipped
                // and only document controls give a result.
                foreach (Control control in _controlsManager.SelectionController.GetSelectedControls())
                {
                    if (control is DocumentControl)
                    {
                        documents.Add(((DocumentControl)control).Document);
                    }
                }
                return documents.ToArray();
            }
        }

        [Browsable(false)]
        public IPage[] SelectedPages
        {
            get
            {
                List<IPage> pages = new List<IPage>();
                // Document controls in the selection are skipped, so a selected document does not
                // add its pages to this array.
                foreach (Control control in _controlsManager.SelectionController.GetSelectedControls())
                {
                    if (control is PageControl)
                    {
                        pages.Add(((PageControl)control).Page);
                    }
                }
                return pages.ToArray();
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Reads the batch again, keeping the selection of the documents and pages still in it.
        /// </summary>
        public override void Refresh()
        {
            // The selection is saved as engine objects, since clearView disposes the controls and
            // clears the selection.
            IDocument[] documents = SelectedDocuments;
            IPage[] pages = SelectedPages;
            clearView();
            fillView();
            foreach (DocumentControl documentControl in documentControls())
            {
                // Array.IndexOf compares with Equals, so a document is selected again only when
                // the newly read object matches the saved one.
                if (Array.IndexOf(documents, documentControl.Document) >= 0)
                {
                    // Keys.Control adds to the selection instead of replacing it, so every saved
                    // document and page is selected again.
                    _controlsManager.SelectionController.UpdateSelection(documentControl, Keys.Control);
                }
                foreach (PageControl pageControl in documentControl.Pages)
                {
                    if (Array.IndexOf(pages, pageControl.Page) >= 0)
                    {
                        _controlsManager.SelectionController.UpdateSelection(pageControl, Keys.Control);
                    }
                }
            }
            base.Refresh();
        }

        /// <summary>
        /// If a handler cancels, nothing runs and CommandExecuted is not raised; neither is it when
        /// the file dialog of LoadImages is cancelled or the engine fails. The view reads the batch
        /// again after every command that ran.
        /// </summary>
        public void DoCommand(Commands command)
        {
            if (Engine == null)
            {
                throw new InvalidOperationException(Localizer.EngineNull);
            }
            BatchViewCommandExecutingEventArgs e = new BatchViewCommandExecutingEventArgs(command);
            OnCommandExecuting(e);
            if (e.Cancel)
            {
                return;
            }

            // Taken before the command runs, so the selection before any change decides which
            // documents a command works on.
            List<IDocument> documents = getCommandDocuments();
            try
            {
                switch (command)
                {
                    case Commands.LoadImages:
                        // Returning here still runs the finally block, so the view is refreshed
                        // even when the dialog is cancelled.
                        if (_openImagesDialog.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                        // Cursor.Current shows the wait cursor only while the call blocks the
                        // message loop; it is not restored here.
                        Cursor.Current = Cursors.WaitCursor;
                        foreach (string fileName in _openImagesDialog.FileNames)
                        {
                            Batch.AddImage(fileName);
                        }
                        break;
                    case Commands.Recognize:
                        Cursor.Current = Cursors.WaitCursor;
                        // With nothing selected, getDocumentIds gives null and the whole batch is
                        // recognized.
                        Batch.Recognize(getDocumentIds(documents), RecognitionModeEnum.REM_Recognition, null);
                        break;
                    case Commands.Export:
                        Cursor.Current = Cursors.WaitCursor;
                        Batch.Export(getDocumentIds(documents), Batch.Project.Properties.ExportParams);
                        break;
                    case Commands.Delete:
                        deleteSelection();
                        break;
                    case Commands.DuplicateDocument:
                        foreach (IDocument document in documents)
                        {
                            duplicateDocument(document);
                        }
                        break;
                    case Commands.MergeDocuments:
                        mergeDocuments(documents);
                        break;
                    default:
                        // The finally block still refreshes the view before this exception reaches
                        // the caller.
                        throw new ArgumentException(string.Format(Localizer.Error_CommandNotSupported, command.ToString()));
                }
            }
            finally
            {
                // Runs on success, on the early return and on an engine exception, which then
                // propagates after the refresh.
                Refresh();
            }

            // Recognition and export leave the documents and their pages in place, so only the
            // other commands report a change of the shown documents.
            if (command != Commands.Recognize && command != Commands.Export)
            {
                OnDocumentsCollectionChanged(EventArgs.Empty);
            }
            OnCommandExecuted(new BatchViewCommandExecutedEventArgs(command));
        }

        #endregion

        #region Selection by keys

        /// <summary>
        /// From the first or last page of a document to the last page of the previous document or
        /// the first page of the next one.
        /// </summary>
        internal void SelectNextPage(bool down)
        {
            // Nothing happens unless the primary selection is a page.
            PageControl pageControl = _controlsManager.SelectionController.PrimarySelection as PageControl;
            if (pageControl != null)
            {
                // Document controls are the only children of the panel, so the index of a document
                // control is its position in the batch.
                int index = _documentsPanel.Controls.IndexOf(pageControl.ParentDocumentControl) + (down ? 1 : -1);
                if (index >= 0 && index < _documentsPanel.Controls.Count)
                {
                    DocumentControl documentControl = (DocumentControl)_documentsPanel.Controls[index];
                    // An empty neighbouring document is not skipped over: focus stays where it
                    // was.
                    if (documentControl.Pages.Count > 0)
                    {
                        focusPage(documentControl.Pages[down ? 0 : documentControl.Pages.Count - 1]);
                    }
                }
            }
        }

        /// <summary>
        /// To the page in the same column of the next or previous row, which may be the first or
        /// last row of the next or previous document; a shorter row gives its last page.
        /// </summary>
        internal void SelectNextPageInColumn(PageControl pageControl, bool down)
        {
            DocumentControl documentControl = pageControl.ParentDocumentControl;
            // Rows are in X and columns in Y of the location given by the table.
            PageControlTable table = new PageControlTable(documentControl);
            Point location = table.GetPageControlLocation(pageControl);
            // For example, a page in row 1, column 3 of a two-row document, moving down, gives row
            // 2, which is out of range, so the first row of the next document is taken; if that
            // row holds two pages, Math.Min(3, 1) picks the second one.
            int row = location.X + (down ? 1 : -1);
            if (row < 0 || row >= table.RowsCount)
            {
                int index = _documentsPanel.Controls.IndexOf(documentControl) + (down ? 1 : -1);
                if (index < 0 || index >= _documentsPanel.Controls.Count)
                {
                    // At the first or last document the focus does not move.
                    return;
                }
                table = new PageControlTable((DocumentControl)_documentsPanel.Controls[index]);
                row = down ? 0 : table.RowsCount - 1;
            }
            PageControl[] rowPages = table.GetPageControlsAtRow(row);
            // A null row leaves the focus unchanged.
            if (rowPages != null)
            {
                focusPage(rowPages[Math.Min(location.Y, rowPages.Length - 1)]);
            }
        }

        /// <summary>
        /// Selects the pages from the primary selected page to this one, in batch order across
        /// documents; the first page stays the primary selection, for the next Shift+click.
        /// </summary>
        internal void SelectControlsRange(PageControl pageControl)
        {
            ISelectionController selection = _controlsManager.SelectionController;
            List<PageControl> pageControls = new List<PageControl>();
            foreach (DocumentControl documentControl in documentControls())
            {
                pageControls.AddRange(documentControl.Pages);
            }
            // IndexOf gives -1 when the primary selection is not a page, and the click then
            // selects only this page.
            int from = pageControls.IndexOf(selection.PrimarySelection as PageControl);
            int to = pageControls.IndexOf(pageControl);
            if (from < 0)
            {
                selection.UpdateSelection(pageControl, Keys.None);
                return;
            }
            // The range replaces the selection, so pages selected before are dropped.
            selection.Clear();
            // The walk goes from the clicked page towards the primary page, leaving it out so it
            // is added last: with from 2 and to 5 the pages 5, 4, 3 are added, then 2; with from 5
            // and to 2, pages 2, 3, 4, then 5.
            for (int i = to; i != from; i += from > to ? 1 : -1)
            {
                selection.UpdateSelection(pageControls[i], Keys.Control);
            }
            selection.UpdateSelection(pageControls[from], Keys.Control);
        }

        private void focusPage(PageControl pageControl)
        {
            // Scrolling first brings a page in another document into view before it takes the
            // focus.
            _documentsPanel.ScrollControlIntoView(pageControl);
            pageControl.Focus();
        }

        #endregion

        #region Event raisers

        /// <summary>
        /// protected internal lets the document and page controls of this assembly raise the event
        /// on the view.
        /// </summary>
        protected internal virtual void OnDocumentDoubleClick(DocumentDoubleClickEventArgs e)
        {
            if (DocumentDoubleClick != null)
            {
                DocumentDoubleClick(this, e);
            }
        }

        protected internal virtual void OnPageDoubleClick(PageDoubleClickEventArgs e)
        {
            if (PageDoubleClick != null)
            {
                PageDoubleClick(this, e);
            }
        }

        protected virtual void OnCommandExecuting(BatchViewCommandExecutingEventArgs e)
        {
            if (CommandExecuting != null)
            {
                CommandExecuting(this, e);
            }
        }

        protected virtual void OnCommandExecuted(BatchViewCommandExecutedEventArgs e)
        {
            if (CommandExecuted != null)
            {
                CommandExecuted(this, e);
            }
        }

        protected virtual void OnDocumentsCollectionChanged(EventArgs e)
        {
            if (DocumentsCollectionChanged != null)
            {
                DocumentsCollectionChanged(this, e);
            }
        }

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// A document loses its selected pages, and all of them when it is selected itself; the
        /// engine drops a document left without pages.
        /// </summary>
        private void deleteSelection()
        {
            foreach (DocumentControl documentControl in documentControls())
            {
                foreach (PageControl pageControl in documentControl.Pages)
                {
                    // Pages are deleted in the engine by ID while the page controls are walked, so
                    // the shown controls stay until the view is refreshed.
                    if (documentControl.Selected || pageControl.Selected)
                    {
                        documentControl.Document.Pages.DeleteByID(pageControl.Page.ID);
                    }
                }
            }
        }

        /// <summary>
        /// The engine adds an image file as a new document at the end of the batch: the document's
        /// image files are added again, and the copies are merged into one.
        /// </summary>
        private void duplicateDocument(IDocument document)
        {
            // Each image file is listed once, in the order its first page appears; pages from
            // a.tif, a.tif, b.tif give a.tif, b.tif.
            List<string> imageFiles = new List<string>();
            for (int i = 0; i < document.Pages.Count; i++)
            {
                if (!imageFiles.Contains(document.Pages[i].OriginalImagePath))
                {
                    imageFiles.Add(document.Pages[i].OriginalImagePath);
                }
            }
            // The count before adding marks where the new documents begin, so the loop below
            // gathers exactly the documents added here.
            int first = Batch.Documents.Count;
            foreach (string imageFile in imageFiles)
            {
                Batch.AddImage(imageFile);
            }
            List<IDocument> copies = new List<IDocument>();
            for (int i = first; i < Batch.Documents.Count; i++)
            {
                copies.Add(Batch.Documents[i]);
            }
            // A document without pages adds no files, and merging an empty list does nothing.
            mergeDocuments(copies);
        }

        /// <summary>
        /// The pages of the second and later documents are attached, in order, to the end of the
        /// first; the engine drops the emptied documents.
        /// </summary>
        private void mergeDocuments(List<IDocument> documents)
        {
            // Starting at 1 keeps the first document as the target; with fewer than two documents
            // nothing is merged.
            for (int i = 1; i < documents.Count; i++)
            {
                IPages pages = documents[i].Pages;
                // The pages are copied out first, since attaching a page to another document takes
                // it out of the collection being read, which would otherwise shift the indexes and
                // skip pages.
                IPage[] attached = new IPage[pages.Count];
                for (int j = 0; j < attached.Length; j++)
                {
                    attached[j] = pages[j];
                }
                foreach (IPage page in attached)
                {
                    // Attaching at the current count appends, so the pages keep their order after
                    // those already there.
                    documents[0].Pages.Attach(page, documents[0].Pages.Count);
                }
            }
        }

        /// <summary>
        /// The selected documents and the documents of the selected pages, in batch order.
        /// </summary>
        private List<IDocument> getCommandDocuments()
        {
            List<IDocument> documents = new List<IDocument>();
            foreach (DocumentControl documentControl in documentControls())
            {
                bool selected = documentControl.Selected;
                foreach (PageControl pageControl in documentControl.Pages)
                {
                    // A document is listed once, however many of its pages are selected.
                    selected |= pageControl.Selected;
                }
                if (selected)
                {
                    documents.Add(documentControl.Document);
                }
            }
            return documents;
        }

        /// <summary>
        /// null, for the whole batch, when no document is given.
        /// </summary>
        private IIntsCollection getDocumentIds(List<IDocument> documents)
        {
            if (documents.Count == 0)
            {
                return null;
            }
            // The collection is created by the engine so that it can be passed back to Recognize
            // and Export.
            IIntsCollection ids = Engine.CreateIntsCollection();
            foreach (IDocument document in documents)
            {
                ids.Add(document.ID);
            }
            return ids;
        }

        /// <summary>
        /// Engine errors of a command run from the menu are shown, as the samples show them.
        /// </summary>
        private void commandMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag of each menu item holds its Commands value, set in InitializeComponent.
                DoCommand((Commands)((ToolStripItem)sender).Tag);
            }
            catch (COMException exception)
            {
                MessageBox.Show(this, exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            int documents = getCommandDocuments().Count;
            _loadImagesMenuItem.Enabled = Batch != null;
            // Recognize and Export run on the whole batch when nothing is selected, so they only
            // need a batch with documents.
            _recognizeMenuItem.Enabled = _exportMenuItem.Enabled = Batch != null && Batch.Documents.Count > 0;
            _deleteMenuItem.Enabled = _duplicateDocumentMenuItem.Enabled = documents > 0;
            // Merging needs at least two documents to have something to attach to the first.
            _mergeDocumentsMenuItem.Enabled = documents > 1;
        }

        #endregion

        #region Drag and drop

        /// <summary>
        /// Every control of a document takes the drops, which go to the document under the mouse.
        /// </summary>
        private void connectDropTarget(Control control)
        {
            control.AllowDrop = true;
            control.DragOver += new DragEventHandler(dropTarget_DragOver);
            control.DragDrop += new DragEventHandler(dropTarget_DragDrop);
            // The drag events go to the control under the mouse rather than its parent, so every
            // child, including the page controls, is connected.
            foreach (Control child in control.Controls)
            {
                connectDropTarget(child);
            }
        }

        private DocumentControl getDropTarget(DragEventArgs e)
        {
            // Only data in the view's own drag format is accepted, and only while the view allows
            // drops.
            if (AllowDrop && e.Data.GetDataPresent(typeof(BatchViewDragItem[])))
            {
                foreach (DocumentControl documentControl in documentControls())
                {
                    // e.X and e.Y are in screen coordinates, so each document rectangle is
                    // converted to the screen before the test.
                    if (documentControl.RectangleToScreen(documentControl.ClientRectangle).Contains(e.X, e.Y))
                    {
                        return documentControl;
                    }
                }
            }
            return null;
        }

        private void dropTarget_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = getDropTarget(e) != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// The dragged pages go, in order, before the page under the mouse or after the last page:
        /// moved within their document, attached from another one. The view reads the batch again
        /// once the drag is over.
        /// </summary>
        private void dropTarget_DragDrop(object sender, DragEventArgs e)
        {
            DocumentControl target = getDropTarget(e);
            if (target == null)
            {
                return;
            }
            // null means the drop is after the last page of the document.
            PageControl before = target.GetPageBefore(new Point(e.X, e.Y));
            IPages pages = target.Document.Pages;
            try
            {
                foreach (BatchViewDragItem item in (BatchViewDragItem[])e.Data.GetData(typeof(BatchViewDragItem[])))
                {
                    if (item.Page == null)
                    {
                        // An item without a page stands for a whole document, which is not moved
                        // by a drop.
                        continue;
                    }
                    // The position is found again for each item, because every move or attach
                    // before it shifts the indexes.
                    int position = before == null ? pages.Count : indexOf(pages, before.Page);
                    if (item.Document == target.Document)
                    {
                        // The position counts after the page leaves its place: pages A, B, C, D
                        // with A and B dropped before D give A at 2, then B at 2, ending as C, A,
                        // B, D.
                        if (indexOf(pages, item.Page) < position)
                        {
                            position--;
                        }
                        pages.MoveByID(item.Page.ID, position);
                    }
                    else
                    {
                        pages.Attach(item.Page, position);
                    }
                }
            }
            catch (COMException exception)
            {
                MessageBox.Show(this, exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The refresh is posted for later because it disposes the document controls, one
                // of which is still running this handler.
                BeginInvoke(new MethodInvoker(delegate
                {
                    Refresh();
                    OnDocumentsCollectionChanged(EventArgs.Empty);
                }));
            }
        }

        /// <summary>
        /// Pages are compared by reference; -1 means the page is not in the collection.
        /// </summary>
        private static int indexOf(IPages pages, IPage page)
        {
            for (int i = 0; i < pages.Count; i++)
            {
                if (pages[i] == page)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        #region Documents

        private void createControlsManager()
        {
            if (_controlsManager != null)
            {
                // The handler is removed first, so the disposed manager's controller cannot raise
                // SelectionChanged on this view.
                _controlsManager.SelectionController.SelectionChanged -= new EventHandler(selectionController_SelectionChanged);
                _controlsManager.Dispose();
            }
            _controlsManager = new DefaultControlsManager();
            // The new manager starts at the current thumbnail size, which is kept across batches.
            _controlsManager.PageThumbnailImageProvider.CurrentThumbnailSize = _thumbnailSize;
            _controlsManager.SelectionController.SelectionChanged += new EventHandler(selectionController_SelectionChanged);
        }

        private void clearView()
        {
            // The selection is cleared first so that it holds no controls that are about to be
            // disposed.
            _controlsManager.SelectionController.Clear();
            // The controls are copied out before the panel is emptied, so they can still be
            // disposed once removed.
            DocumentControl[] documentControls = this.documentControls();
            _documentsPanel.Controls.Clear();
            foreach (DocumentControl documentControl in documentControls)
            {
                documentControl.Dispose();
            }
        }

        private void fillView()
        {
            if (Batch != null)
            {
                // Layout is suspended so that the panel lays out once after all the documents are
                // added, not after each one.
                _documentsPanel.SuspendLayout();
                for (int i = 0; i < Batch.Documents.Count; i++)
                {
                    Control documentControl = _controlsManager.CreateDocumentControl(Batch.Documents[i]);
                    // The top-down flow panel does not stretch its children, so each document is
                    // given the panel width here and again on every resize.
                    documentControl.Width = getDocumentWidth();
                    // A right click on a document opens the same menu as the view.
                    documentControl.ContextMenuStrip = _contextMenu;
                    connectDropTarget(documentControl);
                    _documentsPanel.Controls.Add(documentControl);
                }
                _documentsPanel.ResumeLayout();
            }
        }

        private DocumentControl[] documentControls()
        {
            // Callers get a copy, so they can walk it while the panel's collection is cleared or
            // changed.
            DocumentControl[] documentControls = new DocumentControl[_documentsPanel.Controls.Count];
            _documentsPanel.Controls.CopyTo(documentControls, 0);
            return documentControls;
        }

        /// <summary>
        /// Room is kept for the vertical scroll bar, so that it brings no horizontal one.
        /// </summary>
        private int getDocumentWidth()
        {
            // For example, a panel 300 pixels wide with padding 2 on each side and a 17-pixel
            // scroll bar gives documents 279 pixels wide.
            return _documentsPanel.Width - _documentsPanel.Padding.Horizontal - SystemInformation.VerticalScrollBarWidth;
        }

        private void documentsPanel_Resize(object sender, EventArgs e)
        {
            foreach (DocumentControl documentControl in documentControls())
            {
                documentControl.Width = getDocumentWidth();
            }
        }

        private void documentsPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on the empty area of the panel, outside every document, clears the
            // selection.
            _controlsManager.SelectionController.Clear();
        }

        private void selectionController_SelectionChanged(object sender, EventArgs e)
        {
            OnSelectionChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The manager is not among the designer components, so it is disposed here.
                _controlsManager.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel _documentsPanel;
        private System.Windows.Forms.ContextMenuStrip _contextMenu;
        private System.Windows.Forms.ToolStripMenuItem _loadImagesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _recognizeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _exportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _duplicateDocumentMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _mergeDocumentsMenuItem;
        /// <summary>
        /// Multiselect lets LoadImages add several files at once from FileNames.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog _openImagesDialog;

        /// <summary>
        /// All six menu items share commandMenuItem_Click and differ only in the Commands value
        /// stored in their Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchView));
            this._documentsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._loadImagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._recognizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._duplicateDocumentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._mergeDocumentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._openImagesDialog = new System.Windows.Forms.OpenFileDialog();
            this._contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _documentsPanel
            // 
            this._documentsPanel.AutoScroll = true;
            this._documentsPanel.BackColor = System.Drawing.SystemColors.Window;
            this._documentsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._documentsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._documentsPanel.Name = "_documentsPanel";
            this._documentsPanel.Padding = new System.Windows.Forms.Padding(2);
            this._documentsPanel.WrapContents = false;
            this._documentsPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.documentsPanel_MouseDown);
            this._documentsPanel.Resize += new System.EventHandler(this.documentsPanel_Resize);
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._loadImagesMenuItem,
            this._recognizeMenuItem,
            this._exportMenuItem,
            this._deleteMenuItem,
            this._duplicateDocumentMenuItem,
            this._mergeDocumentsMenuItem});
            this._contextMenu.Name = "_contextMenu";
            this._contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // _loadImagesMenuItem
            // 
            this._loadImagesMenuItem.Name = "_loadImagesMenuItem";
            resources.ApplyResources(this._loadImagesMenuItem, "_loadImagesMenuItem");
            this._loadImagesMenuItem.Tag = Commands.LoadImages;
            this._loadImagesMenuItem.Click += new System.EventHandler(this.commandMenuItem_Click);
            // 
            // _recognizeMenuItem
            // 
            this._recognizeMenuItem.Name = "_recognizeMenuItem";
            resources.ApplyResources(this._recognizeMenuItem, "_recognizeMenuItem");
            this._recognizeMenuItem.Tag = Commands.Recognize;
            this._recognizeMenuItem.Click += new System.EventHandler(this.commandMenuItem_Click);
            // 
            // _exportMenuItem
            // 
            this._exportMenuItem.Name = "_exportMenuItem";
            resources.ApplyResources(this._exportMenuItem, "_exportMenuItem");
            this._exportMenuItem.Tag = Commands.Export;
            this._exportMenuItem.Click += new System.EventHandler(this.commandMenuItem_Click);
            // 
            // _deleteMenuItem
            // 
            this._deleteMenuItem.Name = "_deleteMenuItem";
            resources.ApplyResources(this._deleteMenuItem, "_deleteMenuItem");
            this._deleteMenuItem.Tag = Commands.Delete;
            this._deleteMenuItem.Click += new System.EventHandler(this.commandMenuItem_Click);
            // 
            // _duplicateDocumentMenuItem
            // 
            this._duplicateDocumentMenuItem.Name = "_duplicateDocumentMenuItem";
            resources.ApplyResources(this._duplicateDocumentMenuItem, "_duplicateDocumentMenuItem");
            this._duplicateDocumentMenuItem.Tag = Commands.DuplicateDocument;
            this._duplicateDocumentMenuItem.Click += new System.EventHandler(this.commandMenuItem_Click);
            // 
            // _mergeDocumentsMenuItem
            // 
            this._mergeDocumentsMenuItem.Name = "_mergeDocumentsMenuItem";
            resources.ApplyResources(this._mergeDocumentsMenuItem, "_mergeDocumentsMenuItem");
            this._mergeDocumentsMenuItem.Tag = Commands.MergeDocuments;
            this._mergeDocumentsMenuItem.Click += new System.EventHandler(this.commandMenuItem_Click);
            // 
            // _openImagesDialog
            // 
            this._openImagesDialog.Multiselect = true;
            resources.ApplyResources(this._openImagesDialog, "_openImagesDialog");
            // 
            // BatchView
            // 
            this.Controls.Add(this._documentsPanel);
            this.ContextMenuStrip = this._contextMenu;
            this.Name = "BatchView";
            this.Size = new System.Drawing.Size(300, 400);
            this._contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
