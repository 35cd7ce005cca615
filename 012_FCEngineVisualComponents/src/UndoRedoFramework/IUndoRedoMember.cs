using System;

namespace FCEngine.VisualComponents.UndoRedoFramework
{
    /// <summary>
    /// Represents type of undo-redo operation
    /// </summary>
    internal enum CommandType { 
        /// <summary>
        /// Specifies do operation
        /// </summary>
        Commit, 
        /// <summary>
        /// Specifies undo operation
        /// </summary>
        Undo, 
        /// <summary>
        /// Specifies redo operation
        /// </summary>
        Redo 
    }

    /// <summary>
    /// Allows undo-redo service to store changes
    /// </summary>
    internal interface IUndoRedoMember
    {
        /// <summary>
        /// Occurs when do performed
        /// </summary>
        event EventHandler CommitDone;
        /// <summary>
        /// Occurs when redo performed
        /// </summary>
        event EventHandler RedoDone;
        /// <summary>
        /// Occurs when undo performed
        /// </summary>
        event EventHandler UndoDone;
        
        /// <summary>
        /// Handles commit operations
        /// </summary>
        /// <param name="change">change data</param>
        void OnCommit(object change);
        /// <summary>
        /// Handles redo operations
        /// </summary>
        /// <param name="change">change data</param>
        void OnRedo(object change);
        /// <summary>
        /// Handles undo operations
        /// </summary>
        /// <param name="change">change data</param>
        void OnUndo(object change);
    }
}
