namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Represents enums of adornment types
    /// </summary>
    enum AdornmentType { GrabHandle = 1, ContainerSelector = 2, Maximum = 3 };
}
