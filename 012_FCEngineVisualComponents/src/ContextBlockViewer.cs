namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Block viewer of the context verification: the character's image can be hidden, and
    /// spaces and line ends can be shown as visible marks.
    /// </summary>
    internal class ContextBlockViewer : BlockViewer
    {
        public ContextBlockViewer(ContextBlock block, bool characterImagesCutting, bool showSpecialSymbols)
            : base(block)
        {
            ImageViewerVisible = characterImagesCutting;
            ShowSpecialSymbols = showSpecialSymbols;
        }

        public bool ImageViewerVisible
        {
            get { return ImageVisible; }
            set { ImageVisible = value; }
        }

        public bool ShowSpecialSymbols
        {
            get { return SymbolViewer.ShowSpecialSymbols; }
            set { SymbolViewer.ShowSpecialSymbols = value; }
        }
    }
}
