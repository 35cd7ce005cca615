/*
 * Event data for the undo/redo framework, carrying one CommandType that is fixed at construction
 * and only readable afterwards.
 */
using System;

namespace FCEngine.VisualComponents.UndoRedoFramework
{
    class CommandEventArgs : EventArgs
    {
        #region fields

        private readonly CommandType _commandType;

        #endregion //fields

        #region properties

        /// <summary>
        /// Returns the type passed to the constructor.
        /// </summary>
        public CommandType CommandDoneType
        {
            get { return _commandType; }
        }

        #endregion //properties

        #region constructor

        public CommandEventArgs(CommandType type)
        {
            _commandType = type;
        }

        #endregion //constructor
    }
}
