using System;
using System.Drawing;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Specifies size of page image
    /// </summary>
    public enum ThumbnailSize { ExtraSmall, Small, Normal, Large, ExtraLarge };

    /// <summary>
    /// Provides the way to get thumbnails(small size copy) of images
    /// </summary>
    internal interface IPageThumbnailImageProvider: IDisposable
    {
        /// <summary>
        /// Gets or sets actual size of thumbnail to return
        /// </summary>
        ThumbnailSize CurrentThumbnailSize { get; set; }

        /// <summary>
        /// Returns thumbnail image
        /// </summary>
        /// <param name="page">page to get image</param>
        /// <param name="createThumbnailIfMissing">should create new thumbnail if missing</param>
        /// <returns>image</returns>
        Image GetThumbnailImage(IPage page, bool createThumbnailIfMissing);
        /// <summary>
        /// Returns size of currenct type of thumbnail
        /// </summary>
        /// <returns></returns>
        Size GetSizeOfCurrentThumbnail();
    }
}
