namespace FCEngine.VisualComponents
{
    /// <summary>
    /// What a drag in the batch view carries: a page, with the document it belongs to, or a
    /// whole document (Page null).
    /// </summary>
    internal class BatchViewDragItem
    {
        public IDocument Document { get; set; }

        public IPage Page { get; set; }
    }
}
