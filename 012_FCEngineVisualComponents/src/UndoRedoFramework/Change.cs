namespace FCEngine.VisualComponents.UndoRedoFramework
{
    /// <summary>
    /// One member's change within an undo command: the state before the command's first change
    /// and the state at commit.
    /// </summary>
    internal class Change<TState>
    {
        public TState OldState;
        public TState NewState;
    }
}
