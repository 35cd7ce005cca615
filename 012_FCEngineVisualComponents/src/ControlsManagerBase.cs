/*
 * Declares what a concrete manager must supply: a control for a document, a control for a page
 * placed under a given parent, drag items built from the current selection, and selection,
 * page-thumbnail and page-image-update services. It derives from DisposableObject.
 */
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
	/// <summary>
	/// Class ControlsManagerBase
	/// </summary>
    internal abstract class ControlsManagerBase : DisposableObject
    {
        protected ControlsManagerBase() { }
       
		public abstract System.Windows.Forms.Control CreateDocumentControl(IDocument document);

		public abstract System.Windows.Forms.Control CreatePageControl(IPage page, System.Windows.Forms.Control parent);

		public abstract BatchViewDragItem[] GetDragItemsFromSelection();
       
        public abstract ISelectionController SelectionController { get; }

        public abstract IPageThumbnailImageProvider PageThumbnailImageProvider { get; }

        public abstract IPageImageUpdater PageImageUpdater { get; }
    }
}
