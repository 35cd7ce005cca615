using System;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Provides features to undo and redo actions of the UI
    /// </summary>
    internal interface IUndoRedoService
    {
        /// <summary>
        /// Indicates that object can perform undo action
        /// </summary>
        event EventHandler CanUndoChanged;
        /// <summary>
        /// Indicates that object can perform redo action
        /// </summary>
        event EventHandler CanRedoChanged;

        /// <summary>
        /// Actual indication that object can perform undo action
        /// </summary>
        bool CanUndo { get; }
        /// <summary>
        /// Actual indication that object can perform redo action
        /// </summary>
        bool CanRedo { get; }

        /// <summary>
        /// Starts undo group
        /// </summary>
        void BeginUndoGroup();
        /// <summary>
        /// Ends undo group
        /// </summary>
        void EndUndoGroup();

        /// <summary>
        /// Performs redo action
        /// </summary>
        void Redo();
        /// <summary>
        /// Performs undo action
        /// </summary>
        void Undo();
        /// <summary>
        /// Updates state of undo-redo service
        /// </summary>
        void Update();
    }
}
