using System;
using System.Collections.Generic;

namespace FCEngine.VisualComponents.UndoRedoFramework
{
    /// <summary>
    /// The changes one command made: each member that changed, with its Change.
    /// </summary>
    internal class UndoRedoCommand : Dictionary<IUndoRedoMember, object>
    {
        public UndoRedoCommand(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Records the changes of undo/redo members into the current command between Start and Commit,
    /// and keeps the committed commands for Undo and Redo. A Start while a command is current, and
    /// a Commit or Cancel of a command that is not current, do nothing.
    /// </summary>
    internal static class UndoRedoManager
    {
        private static UndoRedoCommand _currentCommand;
        private static readonly Stack<UndoRedoCommand> _undoStack = new Stack<UndoRedoCommand>();
        private static readonly Stack<UndoRedoCommand> _redoStack = new Stack<UndoRedoCommand>();
        private static readonly Stack<UndoRedoCommand> _preservedCommands = new Stack<UndoRedoCommand>();

        /// <summary>
        /// Occurs when a command is committed, undone or redone.
        /// </summary>
        public static event EventHandler<CommandEventArgs> CommandDone;

        public static UndoRedoCommand CurrentCommand
        {
            get { return _currentCommand; }
        }

        public static bool CanUndo
        {
            get { return _undoStack.Count > 0; }
        }

        public static bool CanRedo
        {
            get { return _redoStack.Count > 0; }
        }

        /// <summary>
        /// Starts a command; disposing the result cancels it unless it was committed.
        /// </summary>
        public static IDisposable Start(string commandName)
        {
            if (_currentCommand == null)
            {
                _currentCommand = new UndoRedoCommand(commandName);
            }
            return new Transaction(commandName);
        }

        public static void Commit(string commandName)
        {
            UndoRedoCommand command = takeCurrent(commandName);
            if (command == null)
            {
                return;
            }
            foreach (KeyValuePair<IUndoRedoMember, object> change in command)
            {
                change.Key.OnCommit(change.Value);
            }
            if (command.Count > 0)
            {
                _undoStack.Push(command);
                _redoStack.Clear();
            }
            onCommandDone(CommandType.Commit);
        }

        /// <summary>
        /// Puts every member the command changed back to its state before the command.
        /// </summary>
        public static void Cancel(string commandName)
        {
            UndoRedoCommand command = takeCurrent(commandName);
            if (command != null)
            {
                undo(command);
            }
        }

        public static void Undo()
        {
            if (CanUndo)
            {
                UndoRedoCommand command = _undoStack.Pop();
                undo(command);
                _redoStack.Push(command);
                onCommandDone(CommandType.Undo);
            }
        }

        public static void Redo()
        {
            if (CanRedo)
            {
                UndoRedoCommand command = _redoStack.Pop();
                foreach (KeyValuePair<IUndoRedoMember, object> change in command)
                {
                    change.Key.OnRedo(change.Value);
                }
                _undoStack.Push(command);
                onCommandDone(CommandType.Redo);
            }
        }

        /// <summary>
        /// Forgets every command, the current one included.
        /// </summary>
        public static void FlushHistory()
        {
            _currentCommand = null;
            _undoStack.Clear();
            _redoStack.Clear();
        }

        /// <summary>
        /// Stops recording until ContinueHistoryTracking; the calls pair up and may nest.
        /// </summary>
        public static void PreserveHistoryTracking()
        {
            _preservedCommands.Push(_currentCommand);
            _currentCommand = null;
        }

        public static void ContinueHistoryTracking()
        {
            if (_preservedCommands.Count > 0)
            {
                _currentCommand = _preservedCommands.Pop();
            }
        }

        private static UndoRedoCommand takeCurrent(string commandName)
        {
            UndoRedoCommand command = _currentCommand;
            if (command == null || command.Name != commandName)
            {
                return null;
            }
            _currentCommand = null;
            return command;
        }

        private static void undo(UndoRedoCommand command)
        {
            List<KeyValuePair<IUndoRedoMember, object>> changes = new List<KeyValuePair<IUndoRedoMember, object>>(command);
            changes.Reverse();
            foreach (KeyValuePair<IUndoRedoMember, object> change in changes)
            {
                change.Key.OnUndo(change.Value);
            }
        }

        private static void onCommandDone(CommandType type)
        {
            if (CommandDone != null)
            {
                CommandDone(null, new CommandEventArgs(type));
            }
        }

        private class Transaction : IDisposable
        {
            private readonly string _commandName;

            public Transaction(string commandName)
            {
                _commandName = commandName;
            }

            public void Dispose()
            {
                Cancel(_commandName);
            }
        }
    }
}
