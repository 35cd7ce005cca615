using System.Drawing;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Provides features of UI controls which changes it's view by its page.
    /// </summary>
    internal interface IThumbnailImageUpdatable
    {
        /// <summary>
        /// Gets or sets custom image.
        /// </summary>
        Image ThumbnailImage { get; set; }
        /// <summary>
        /// Gets or sets size of image.
        /// </summary>
        Size ThumbnailSize { get; set; }
        /// <summary>
        /// Defines how used image.
        /// </summary>
        IPage Page { get; }
    }
}
