/*
 * Keeps an undoable list of VerificationBlock items and turns per-item changes into
 * collection-level events. Inserting a block subscribes the collection to the block's
 * SelectedChanged and its Symbol's ValueChanged. Removing or replacing a block unsubscribes it, so
 * BlockSelectionChanged and BlockSymbolChanged listeners hear only from blocks currently held.
 * Inserts and removals then raise BlockAdded or BlockRemoved, followed by CollectionChanged.
 */
using System;
using System.ComponentModel.Design;

namespace FCEngine.VisualComponents
{
    internal class BlockCollectionBase : UndoRedoFramework.UndoRedoCollection<VerificationBlock>
    {
        ~BlockCollectionBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Removes one item at a time through RemoveItem, so each block is unsubscribed and
        /// BlockRemoved and CollectionChanged fire once per block; clearing three blocks raises six
        /// events.
        /// </summary>
        protected override void ClearItems()
        {
            while (Count > 0)
            {
                RemoveItem(0);
            }
        }

        protected override void InsertItem(int index, VerificationBlock item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(string.Format(Resources.Localizer.Error_ArgumentNullException, "item", "BlockCollectionBase.InsertItem"));
            }

            // Handlers are attached before the base insert, so a block is already wired when
            // BlockAdded reaches listeners.
            item.SelectedChanged += blockSelectedChanged;
            item.Symbol.ValueChanged += blockSymbolValueChanged;

            base.InsertItem(index, item);

            if (BlockAdded != null)
            {
                BlockAdded(this, new BlockEventArgs(item));
            }

            if (CollectionChanged != null)
            {
                CollectionChanged(this, EventArgs.Empty);
            }
        }

        protected override void RemoveItem(int index)
        {
            // Valid indexes are 0 through Count - 1; anything else throws before any handler is
            // detached.
            if (index < 0 || index > Count - 1)
            {
                throw new IndexOutOfRangeException();
            }

            // The block is read before the base removal so it can still be unsubscribed and passed
            // in BlockRemoved.
            VerificationBlock block = this[index];
            block.SelectedChanged -= blockSelectedChanged;
            block.Symbol.ValueChanged -= blockSymbolValueChanged;

            base.RemoveItem(index);

            if (BlockRemoved != null)
            {
                BlockRemoved(this, new BlockEventArgs(block));
            }

            if (CollectionChanged != null)
            {
                CollectionChanged(this, EventArgs.Empty);
            }
        }

        protected override void SetItem(int index, VerificationBlock item)
        {
            if (index < 0 || index > Count - 1)
            {
                throw new IndexOutOfRangeException();
            }

            VerificationBlock oldItem = this[index];
            oldItem.SelectedChanged -= blockSelectedChanged;
            oldItem.Symbol.ValueChanged -= blockSymbolValueChanged;

            // Replacing an item moves the subscriptions from the old block to the new one but
            // raises none of the collection's events.
            base.SetItem(index, item);

            item.SelectedChanged += blockSelectedChanged;
            item.Symbol.ValueChanged += blockSymbolValueChanged;
        }

        private void blockSelectedChanged(object sender, EventArgs args)
        {
            // A sender that is not a VerificationBlock yields event args holding null.
            VerificationBlock block = sender as VerificationBlock;
            BlockEventArgs blockEventArgs = new BlockEventArgs(block);

            if (BlockSelectionChanged != null)
            {
                BlockSelectionChanged(this, blockEventArgs);
            }
        }

        private void blockSymbolValueChanged(object sender, EventArgs e)
        {
            // Symbol events carry the symbol as sender, not the block, so the owning block is
            // found by a reference scan; if no held block owns that symbol, the event args carry
            // null.
            VerificationBlock block = null;
            for (int i = 0; i < Count; i++)
            {
                if (ReferenceEquals(this[i].Symbol, sender))
                {
                    block = this[i];
                    break;
                }
            }
            BlockEventArgs blockEventArgs = new BlockEventArgs(block);

            if (BlockSymbolChanged != null)
            {
                BlockSymbolChanged(this, blockEventArgs);
            }
        }

        public event EventHandler<BlockEventArgs> BlockAdded;
        public event EventHandler<BlockEventArgs> BlockRemoved;
        public event EventHandler<BlockEventArgs> BlockSelectionChanged;
        public event EventHandler<BlockEventArgs> BlockSymbolChanged;
        public event EventHandler CollectionChanged;
    }
}
