namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Defines the way excluding IPage from next implement image provider.
    /// </summary>
    internal interface IPageImageUpdater
    {
        /// <summary>
        /// Refreshes the control's image from its Page. The control itself exposes only the image,
        /// size and page, so the page source stays outside the control.
        /// </summary>
        void UpdatePageImage(IThumbnailImageUpdatable control);
    }
}
