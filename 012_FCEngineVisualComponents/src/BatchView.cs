using System;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    public class BatchView : UserControl
    {
        public enum Commands
        {
            LoadImages,
            Recognize,
            Export,
            Delete,
            DuplicateDocument,
            MergeDocuments,
        }

        public event EventHandler<DocumentDoubleClickEventArgs> DocumentDoubleClick;
        public event EventHandler<PageDoubleClickEventArgs> PageDoubleClick;
        public event EventHandler<BatchViewCommandExecutingEventArgs> CommandExecuting;
        public event EventHandler<BatchViewCommandExecutedEventArgs> CommandExecuted;
        public event EventHandler DocumentsCollectionChanged;
        public event EventHandler SelectionChanged;

        public IEngine Engine { get; set; }
        public IBatch Batch { get; set; }
        public ThumbnailSize ThumbnailSize { get; set; }
        public IDocument[] SelectedDocuments { get { throw new NotImplementedException(); } }
        public IPage[] SelectedPages { get { throw new NotImplementedException(); } }
        public void DoCommand(Commands command) { throw new NotImplementedException(); }

        internal void SelectNextPage(bool down) { throw new NotImplementedException(); }
        internal void SelectNextPageInColumn(PageControl pageControl, bool down) { throw new NotImplementedException(); }
        internal void SelectControlsRange(PageControl pageControl) { throw new NotImplementedException(); }
    }
}
