/*
 * Wraps one value so its changes can be undone and redone through UndoRedoManager. While a command
 * is open, the first write records the old value under this member. OnCommit later stores the
 * current value as the new state, and OnUndo and OnRedo put one of the two back and raise their
 * events. ValueChanged fires when the value actually changes and after every undo or redo.
 */
using System;

namespace FCEngine.VisualComponents.UndoRedoFramework
{
    internal class UndoRedo<TValue> : IUndoRedoMember
    {

        #region Fields

        private TValue _value;

        #endregion

        #region Events

        public event EventHandler CommitDone;

        public event EventHandler RedoDone;

        public event EventHandler UndoDone;

        public event EventHandler ValueChanged;

        #endregion

        #region Constructors

        public UndoRedo()
        {
        }

        public UndoRedo(TValue initialValue)
        {
            this._value = initialValue;
        }

        #endregion

        #region Properties

        public TValue Value
        {
            get
            {
                return this._value;
            }

            set
            {
                // Only the first write in a command records OldState, so later writes keep the
                // original. Starting at 1 and setting 2 then 3 in one command gives OldState 1
                // and, at commit, NewState 3. Writing the same value still creates the entry.
                if (UndoRedoManager.CurrentCommand != null && !(UndoRedoManager.CurrentCommand.ContainsKey(this)))
                {
                    Change<TValue> change = new Change<TValue>();
                    
                    change.OldState = this._value;
                        
                    
                    UndoRedoManager.CurrentCommand[this] = change;
                }

                if (!isEquals(this._value, value))
                {
                    this._value = value;
                    this.onValueChanged(System.EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Base Class Member Implementations

        public void OnCommit(object change)
        {
            var change1 = (Change<TValue>)change;
            change1.NewState = this._value;
            if ((CommitDone != null))
            {
                CommitDone(this, EventArgs.Empty);
            }
        }
        public void OnRedo(object change)
        
        {
            Change<TValue> change1 = (Change<TValue>)change;
            // Restores the stored state directly, bypassing the Value setter, so nothing is
            // recorded in any open command.
            this._value = change1.NewState;
            if ((RedoDone != null))
            {
                RedoDone(this, EventArgs.Empty);
            }
            this.onValueChanged(System.EventArgs.Empty);
        }
        public void OnUndo(object change)
        {
            Change<TValue> change1 = (Change<TValue>)change;
            this._value = change1.OldState;

            if ((UndoDone != null))
            {
                UndoDone(this, EventArgs.Empty);
            }
            this.onValueChanged(System.EventArgs.Empty);
        }

        #endregion

        #region Methods

        private bool isEquals(object oldVal, object newVal)
        {
            // Treats two nulls as equal and one null as different; otherwise it defers to the old
            // value's Equals.
            if (oldVal != null && newVal == null || oldVal == null && newVal != null)
            {
                return false;
            }

            return (oldVal == null && newVal == null || oldVal.Equals(newVal));
        }

        private void onValueChanged(EventArgs e)
        {
            if ((this.ValueChanged != null))
            {
                ValueChanged(this, e);
            }
        }

        #endregion

    }
}
