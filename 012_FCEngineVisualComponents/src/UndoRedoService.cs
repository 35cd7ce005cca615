/*
 * Wraps an IUndoable and exposes undo, redo and undo grouping through IUndoRedoService, mirroring
 * its CanUndo and CanRedo flags. After EndUndoGroup, Undo, Redo or Update the flags are re-read.
 * CanRedoChanged or CanUndoChanged fire only when a cached value actually flips.
 */
using System;

namespace FCEngine.VisualComponents
{
    class UndoRedoService : IUndoRedoService
    {
        private IUndoable _undoredo;

        #region Can redo/undo

        /// <summary>
        /// Both start false and are not read from the wrapped object at construction, so they stay
        /// false until the first refresh.
        /// </summary>
        private bool _canUndo;
        private bool _canRedo;

        public bool CanRedo
        {
            get { return _canRedo; }
            private set
            {
                // Assigning the value already held raises no event.
                if (_canRedo != value)
                {
                    _canRedo = value;
                    OnCanRedoChanged(EventArgs.Empty);
                }
            }
        }

        public bool CanUndo
        {
            get { return _canUndo; }
            private set
            {
                if (_canUndo != value)
                {
                    _canUndo = value;
                    OnCanUndoChanged(EventArgs.Empty);
                }
            }
        }
        #endregion 

#region Events

        public event EventHandler CanRedoChanged;
        public event EventHandler CanUndoChanged;

        #endregion

        public UndoRedoService(IUndoable undoredo)
        {
            if (undoredo == null)
            {
                throw new ArgumentNullException("undoredo");
            }
            _undoredo = undoredo;
        }

#region Canundo/caredo
        protected void OnCanRedoChanged(EventArgs e)
        {
            if (CanRedoChanged != null)
            {
                CanRedoChanged(this, e);
            }
        }

        protected void OnCanUndoChanged(EventArgs e)
        {
            if (CanUndoChanged != null)
            {
                CanUndoChanged(this, e);
            }
        }
#endregion 

        private void updateCanUndoCanRedo()
        {
            // CanRedo is refreshed before CanUndo, so when both flip CanRedoChanged fires first.
            CanRedo = _undoredo.CanRedo;
            CanUndo = _undoredo.CanUndo;
        }

#region IUndoRedoService Members
        /// <summary>
        /// 开始记录过程
        /// </summary>
        public void BeginUndoGroup()
        {
            // No refresh here; the flags are updated when the group ends.
            _undoredo.BeginUndoGroup();
        }

        /// <summary>
        /// 结束记录过程
        /// </summary>
        public void EndUndoGroup()
        {
            _undoredo.EndUndoGroup();
            updateCanUndoCanRedo();
        }

        public void Redo()
        {
            _undoredo.Redo();
            updateCanUndoCanRedo();
        }

        public void Undo()
        {
            _undoredo.Undo();
            updateCanUndoCanRedo();
        }
        #endregion

        #region IUndoRedoService 成员

        public void Update()
        {
            // Resyncs the flags after changes made directly on the wrapped IUndoable.
            updateCanUndoCanRedo();
        }

        #endregion

    }
}
