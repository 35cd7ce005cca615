/*
 * Supplies the default collaborators for the batch view controls. The selection controller,
 * thumbnail provider and page image updater are each created on first access and then reused.
 * Document and page controls are built with this manager passed in, so they can reach those
 * collaborators. The current selection is turned into drag items that carry page and document
 * references. Disposal disposes only the thumbnail provider and drops all three references, so a
 * getter called afterwards creates a fresh instance.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal class DefaultControlsManager : ControlsManagerBase
    {
        private IPageThumbnailImageProvider _pageThumbnailImageProvider;
        private IPageImageUpdater _pageImageUpdater;
        private ISelectionController _selectionController;

        public override ISelectionController SelectionController
        {
            get
            {
                if (_selectionController == null)
                {
                    // Created lazily; the same instance is returned until Dispose clears the
                    // field.
                    _selectionController = new DefaultSelectionController();
                }
                return _selectionController;
            }
        }

        public override IPageThumbnailImageProvider PageThumbnailImageProvider
        {
            get
            {
                if (_pageThumbnailImageProvider == null)
                {
                    _pageThumbnailImageProvider = new DefaultImageProvider();
                }
                return _pageThumbnailImageProvider;
            }
        }

        public override IPageImageUpdater PageImageUpdater
        {
            get
            {
                if (_pageImageUpdater == null)
                {
                    // Unlike the other two defaults, the updater is bound to this manager
                    // instance.
                    _pageImageUpdater = new DefaultPageImageUpdater(this);
                }
                return _pageImageUpdater;
            }
        }

        public override Control CreateDocumentControl(IDocument document)
        {
            Control documentControl = new DocumentControl(document, this);
            return documentControl;
        }

        public override Control CreatePageControl(IPage page, Control parent)
        {
            // The `as` cast gives the page a null parent document control when parent is not a
            // DocumentControl.
            return new PageControl(page, parent as DocumentControl);
        }

        public override BatchViewDragItem[] GetDragItemsFromSelection()
        {
            Control[] selectedControls = this.SelectionController.GetSelectedControls();

            List<BatchViewDragItem> resultItems = new List<BatchViewDragItem>();

            // One drag item is made per selected control, in the order the controller returns
            // them. A page item also carries the document of its parent document control; a
            // document item carries only the document.
            foreach (Control control in selectedControls)
            {
                BatchViewDragItem dragItem = new BatchViewDragItem();

                if (control is PageControl)
                {
                    PageControl pageControl = (PageControl)control;
                    dragItem.Page = pageControl.Page;
                    dragItem.Document = pageControl.ParentDocumentControl.Document;
                }
                else if (control is DocumentControl)
                {
                    DocumentControl docControl = (DocumentControl)control;
                    dragItem.Document = docControl.Document;
                }

                if (dragItem != null)
                {
                    resultItems.Add(dragItem);
                }
            }

            return resultItems.ToArray();
        }

        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // Only the thumbnail provider is disposed, and only on the disposing path; the
                    // updater and controller are merely released.
                    if (_pageThumbnailImageProvider != null)
                    {
                        _pageThumbnailImageProvider.Dispose();
                    }
                }

                _pageThumbnailImageProvider = null;
                _pageImageUpdater = null;
                _selectionController = null;
            }

            base.Dispose(disposing);
        }
    }
}
