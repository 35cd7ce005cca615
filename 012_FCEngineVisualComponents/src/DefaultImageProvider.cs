using System.Drawing;
using FCEngine.VisualComponents.Resources;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Provides default image
    /// </summary>
    internal class DefaultImageProvider : PageThumbnailImageProviderBase
    {
        /// <summary>
        /// Returns default image
        /// </summary>
        /// <returns>default image</returns>
        protected override Image GetDefaultThumbnailImage()
        {
            // The placeholder is sized to the current thumbnail size. This keeps it the same size
            // as real thumbnails when CurrentThumbnailSize changes.
            return CreateThumbnailFromImage(GetSizeOfCurrentThumbnail(), Resources.Resources.thumbnails_refresh_32_);
        }
    }
}
