namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Indicates availability to update thumbnail images
    /// </summary>
    internal interface IThumbnailsUpdatable
    {
        /// <summary>
        /// Updates pages thumbnails
        /// </summary>
        void UpdateThumbnails();
    }
}
