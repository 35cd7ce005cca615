using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
	/// <summary>
	/// Provides default page image updater.
	/// </summary>
	/// <remarks>
	/// This is the class that DocumentViewer, ThumbnailViewer and Thumbnail
	/// use by default to update their page image.
	/// This class defines that image thumbnail cache should be used if possible.
	/// </remarks>
	internal class DefaultPageImageUpdater : IPageImageUpdater
	{
		public DefaultPageImageUpdater(ControlsManagerBase controlsManager)
		{
			this._controlsManager = controlsManager;
			// The provider is cached once here, so a provider swapped on the manager later is not
			// used for images, though sizes below are read from the manager each time.
			this._pageThumbnailImageProvider = controlsManager.PageThumbnailImageProvider;
		}

		private ControlsManagerBase _controlsManager;
		private IPageThumbnailImageProvider _pageThumbnailImageProvider;

		/// <summary>
		/// Sets the control's thumbnail image from the page thumbnail provider if it has none,
		/// then sets the control's thumbnail size to the size of the current thumbnail.
		/// </summary>
		/// <param name="control">Control whose thumbnail image is updated.</param>
		public void UpdatePageImage(IThumbnailImageUpdatable control)
		{
			// An existing thumbnail image is kept, so a control is only filled on first update.
			if (control.ThumbnailImage == null)
			{
				control.ThumbnailImage = this._pageThumbnailImageProvider.GetThumbnailImage(control.Page, true);
			}
			// The size is refreshed on every call, even when the image was already set.
			control.ThumbnailSize = this._controlsManager.PageThumbnailImageProvider.GetSizeOfCurrentThumbnail();
		}
	}
}
