/*
 * A Collection<T> whose contents can be undone and redone as a whole through UndoRedoManager.
 * Every insert, remove, replace or clear first calls enlist. While a command is open and this
 * collection is not yet in it, enlist stores a copy of the current items as the old state.
 * OnCommit snapshots the items again as the new state. OnUndo and OnRedo rebuild the collection
 * from the chosen snapshot by clearing it and adding the items back one by one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FCEngine.VisualComponents.UndoRedoFramework
{
    class UndoRedoCollection<T> : Collection<T>, IUndoRedoMember, IDisposable
    {
        private bool _disposed;

        public event EventHandler CommitDone;
        public event EventHandler RedoDone;
        public event EventHandler UndoDone;

        public UndoRedoCollection()
        {
        }
        /// <summary>
        /// Collection&lt;T&gt;(IList&lt;T&gt;) wraps the given list rather than copying it, so
        /// changes made here go into that list.
        /// </summary>
        public UndoRedoCollection(IList<T> list) : base(list)
        {
        }

        

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public void OnCommit(object change)
        {
           var change1 = (Change<Collection<T>>)change;
            // Copies the items into a new array first, so later edits to this collection do not
            // change the stored snapshot.
            change1.NewState = new Collection<T>(toArray());
       
            if ((CommitDone != null))
            {
                CommitDone(this, EventArgs.Empty);
            }
        }
        public void OnRedo(object change)
        
        {
            var change1 = (Change<Collection<T>>)change;
            
            Collection<T> state =  change1.NewState;
            
            setCollectionState(state);
      
            if ((RedoDone != null))
            {
                RedoDone(this, EventArgs.Empty);
            }
        }
        public void OnUndo(object change)
        {
            Change<Collection<T>> change1 = (Change<Collection<T>>)change;
            
            Collection<T> state =  change1.OldState;
            
            setCollectionState(state);
           
            if ((UndoDone != null))
            {
                UndoDone(this, EventArgs.Empty);
            }
        }

        protected override void ClearItems()
        {
            // Passes false so that, when this is the first change in a command, enlist records the
            // items and then clears the collection itself.
            enlist(false);
            base.ClearItems();
        }

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Items that implement IDisposable are disposed only on explicit disposal, and
                    // they stay in the collection afterwards.
                    foreach (T item in this)
                    {
                        var disp = item as IDisposable;

                        if (disp != null)
                        {
                            disp.Dispose();
                        }
                    } 
                }
            }
            _disposed = true;
        }
        /// <summary>
        /// Remembers current collection state to enable undo and redo in the future.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        /// <remarks></remarks>
        protected override void InsertItem(int index, T item)
        {
            enlist();
            base.InsertItem(index, item);
        }
        /// <summary>
        /// Remembers current collection state to enable undo and redo in the future.
        /// </summary>
        /// <param name="index"></param>
        /// <remarks></remarks>
        protected override void RemoveItem(int index)
        {
            // Valid indexes run from 0 to Count - 1; anything else throws IndexOutOfRangeException
            // before any state is recorded.
            if (index < 0 || index > Count - 1)
            {
                throw new IndexOutOfRangeException();
            }

            enlist();
            base.RemoveItem(index);
        }
        /// <summary>
        /// Remembers current collection state to enable undo and redo in the future.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        /// <remarks></remarks>
        protected override void SetItem(int index, T item)
        {
            if (index < 0 || index > Count - 1)
            {
                throw new IndexOutOfRangeException();
            }

            enlist();
            base.SetItem(index, item);
        }
        /// <summary>
        /// Adds current collection content to the list to enable undo.
        /// </summary>
        private void enlist()
        {
            enlist(true);
        }
        /// <summary>
        /// Adds current collection content to the list to enable undo.
        /// </summary>
        /// <param name="copyItems"></param>
        private void enlist(bool copyItems)
        {
            // Records at most once per command. For items [a, b], with an insert and then a
            // removal in the same command, OldState stays [a, b], and the later changes appear
            // only in the snapshot taken at commit.
            if (UndoRedoManager.CurrentCommand != null && !(UndoRedoManager.CurrentCommand.ContainsKey(this)))
            {
                Change<Collection<T>> change = new Change<Collection<T>>();
                
                change.OldState = new Collection<T>(toArray());
                 
                
                UndoRedoManager.CurrentCommand[this] = change;
                
                if (!copyItems)
                {
                    Clear();
                }
            }
        }
        private T[] toArray()
        {
            T[] result = new T[Count];
            CopyTo(result, 0);
            return result;
        }

        private void setCollectionState(Collection<T> state)
        {
            // Clear and Add go through ClearItems and InsertItem, so if a command is open they are
            // recorded like any other edit.
            Clear();

            
            foreach (T item in state)
            {
                 Add(item);
            }
        }
    }
}
