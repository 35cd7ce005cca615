namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Provides features of selectable UI control
    /// </summary>
    internal interface ISelectable
    {
        /// <summary>
        /// Gets or sets whether control is selected
        /// </summary>
        bool Selected { get; set; }
    }
}
