namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Mode of UndoRedo state sequence
    /// </summary>
    internal enum UndoRedoMode { ByCharacter, Default }
}
