namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Presents a repeated field in a grid of one column: a row per instance.
    /// </summary>
    internal class RepeatableFieldPresenter : TableFieldPresenter
    {
        public RepeatableFieldPresenter(IField field, IDocument document, IUndoable undoRedo, IEngine engine)
            : base(field, document, undoRedo, engine)
        {
        }

        protected override IField[] GetRowFields(IField instance)
        {
            return new IField[] { instance };
        }
    }
}
