/*
 * Hosts one BlockViewer per block of the current block collection in a scrollable flow panel, with
 * a hidden error label above it. Setting VerificationDescriptor or Blocks moves the
 * CollectionChanged subscription to the new collection and runs blocksCollectionChanged. That
 * method disposes viewers of vanished blocks, creates the missing ones and orders them like the
 * blocks. Mouse and key handlers on each viewer turn clicks and arrow keys into changes of the
 * blocks' flags through SelectBlocks and setCurrentBlock. setCurrentBlock also scrolls to the
 * current viewer, focuses it and raises CurrentBlockChanged. Typed characters become symbol
 * values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Shows the blocks of a verification descriptor, one block viewer each, in a flow panel, and
    /// keeps the viewers in step with the block collection (also after undo and redo). The
    /// selection and the current block are the blocks' own IsSelected and IsCurrent.
    /// </summary>
    internal class FieldViewer : UserControl, IFieldViewer
    {
        /// <summary>
        /// Holds only BlockViewers, in the blocks' order, since several members cast every child to
        /// BlockViewer.
        /// </summary>
        protected FlowLayoutPanel _flowLayoutPanel;
        protected VerificationDescriptor _verificationDescriptor;
        private BlockCollectionBase _blocks;
        private IEngine _engine;
        /// <summary>
        /// Handed to each viewer when it is subscribed, and to all viewers when SizeMode changes.
        /// </summary>
        private SymbolBlockSizeMode _sizeMode = SymbolBlockSizeMode.Normal;
        private Label _errorLabel;

        public event EventHandler SizeModeChanged;
        public event EventHandler BlockCollectionChanged;
        public event EventHandler<SymbolEventArgs> SymbolStateChanged;
        public event EventHandler<SymbolEventArgs> SymbolValueChanged;
        public event EventHandler VerificationDescriptorChanged;
        public event EventHandler CurrentBlockChanged;

        public FieldViewer()
        {
            _flowLayoutPanel = new ScrollableFlowLayoutPanel();
            _flowLayoutPanel.Dock = DockStyle.Fill;
            _flowLayoutPanel.AutoScroll = true;
            _flowLayoutPanel.Padding = new Padding(4);
            _errorLabel = new Label();
            _errorLabel.Dock = DockStyle.Top;
            _errorLabel.ForeColor = Color.Red;
            // Stays hidden until ShowError gets non-blank text.
            _errorLabel.Visible = false;
            Controls.Add(_flowLayoutPanel);
            Controls.Add(_errorLabel);
        }

        public IEngine Engine
        {
            get { return _engine; }
            set { _engine = value; }
        }

        public IEnumerable<BlockViewer> BlockViewers
        {
            get
            {
                // Enumerates the panel's live child list lazily, each time it is walked.
                foreach (BlockViewer blockViewer in _flowLayoutPanel.Controls)
                {
                    yield return blockViewer;
                }
            }
        }

        public BlockCollectionBase Blocks
        {
            get { return _blocks; }
            set
            {
                // Assigning the same collection again does nothing, so it doesn't rebuild the
                // viewers.
                if (!ReferenceEquals(_blocks, value))
                {
                    if (_blocks != null)
                    {
                        _blocks.CollectionChanged -= blocksCollectionChanged;
                    }
                    _blocks = value;
                    if (_blocks != null)
                    {
                        _blocks.CollectionChanged += blocksCollectionChanged;
                    }
                    // Called directly so the viewers match the new collection at once; null
                    // removes and disposes every viewer.
                    blocksCollectionChanged(this, EventArgs.Empty);
                }
            }
        }

        public VerificationBlock CurrentBlock
        {
            get
            {
                // Returns the first block flagged current, or null when there is no collection or
                // no current block.
                if (_blocks != null)
                {
                    foreach (VerificationBlock block in _blocks)
                    {
                        if (block.IsCurrent)
                        {
                            return block;
                        }
                    }
                }
                return null;
            }
            set { setCurrentBlock(value); }
        }

        public VerificationBlock NextBlock
        {
            // With no current block, currentIndex gives -2, so NextBlock looks at -1 and
            // PreviousBlock at -3, and both are null. At the first or last block, the index falls
            // outside the range as well.
            get { return blockAt(currentIndex() + 1); }
        }

        public VerificationBlock PreviousBlock
        {
            get { return blockAt(currentIndex() - 1); }
        }

        public VerificationBlock[] SelectedBlocks
        {
            get
            {
                // Returned in collection order, not in the order the blocks were selected.
                List<VerificationBlock> selected = new List<VerificationBlock>();
                if (_blocks != null)
                {
                    foreach (VerificationBlock block in _blocks)
                    {
                        if (block.IsSelected)
                        {
                            selected.Add(block);
                        }
                    }
                }
                return selected.ToArray();
            }
        }

        public SymbolBlockSizeMode SizeMode
        {
            get { return _sizeMode; }
            set
            {
                _sizeMode = value;
                // Layout is suspended so the panel rearranges once after all viewers change size,
                // not once per viewer. SizeModeChanged fires even if the value is unchanged.
                _flowLayoutPanel.SuspendLayout();
                foreach (BlockViewer blockViewer in BlockViewers)
                {
                    blockViewer.SizeMode = value;
                }
                _flowLayoutPanel.ResumeLayout(true);
                if (SizeModeChanged != null)
                {
                    SizeModeChanged(this, EventArgs.Empty);
                }
            }
        }

        public VerificationDescriptor VerificationDescriptor
        {
            get { return _verificationDescriptor; }
            set
            {
                _verificationDescriptor = value;
                // Blocks is set first, so the viewers already exist when listeners hear of the new
                // descriptor.
                Blocks = value != null ? value.Blocks : null;
                OnVerificationDescriptorChanged(EventArgs.Empty);
            }
        }

        public void EndVerification()
        {
            // A null descriptor empties Blocks, which disposes every viewer.
            VerificationDescriptor = null;
        }

        public void SelectAll()
        {
            // With no collection, an empty list is passed, which leaves the current block null and
            // still raises CurrentBlockChanged.
            SelectBlocks(_blocks ?? (IEnumerable<VerificationBlock>)new VerificationBlock[0]);
        }

        /// <summary>
        /// Selects the block alone and makes it current.
        /// </summary>
        public void SelectBlock(VerificationBlock block)
        {
            SelectBlocks(new VerificationBlock[] { block });
        }

        /// <summary>
        /// Selects these blocks alone; the current block stays if it is one of them, else the
        /// first of them becomes current.
        /// </summary>
        public void SelectBlocks(IEnumerable<VerificationBlock> blocks)
        {
            // Copied into a list because the argument may be the block collection itself and is
            // searched once per block.
            List<VerificationBlock> selected = new List<VerificationBlock>(blocks);
            if (_blocks != null)
            {
                foreach (VerificationBlock block in _blocks)
                {
                    block.IsSelected = selected.Contains(block);
                }
            }
            VerificationBlock current = CurrentBlock;
            // Example: current B. Selecting {A, C} makes A current, selecting {B, C} keeps B, and
            // an empty selection keeps B while deselecting everything.
            setCurrentBlock(selected.Contains(current) || selected.Count == 0 ? current : selected[0]);
        }

        public void SelectFirstBlock()
        {
            selectAt(0);
        }

        public void SelectLastBlock()
        {
            // Gives -1 with no collection, so nothing is selected and no event fires.
            selectAt(_blocks != null ? _blocks.Count - 1 : -1);
        }

        public void SelectNone()
        {
            if (_blocks != null)
            {
                foreach (VerificationBlock block in _blocks)
                {
                    block.IsSelected = false;
                }
            }
            // Clears the current flag on every block and still raises CurrentBlockChanged.
            setCurrentBlock(null);
        }

        /// <summary>
        /// Shows the text above the blocks; null or empty hides it.
        /// </summary>
        public void ShowError(string errorText)
        {
            // Trimming drops leading and trailing whitespace, so a trailing newline adds no extra
            // line.
            _errorLabel.Text = errorText == null ? string.Empty : errorText.Trim();
            // One font height per line plus 6 pixels. For example, "a\nb" is two lines, giving 2 ×
            // height + 6.
            _errorLabel.Height = (_errorLabel.Text.Split('\n').Length) * _errorLabel.Font.Height + 6;
            _errorLabel.Visible = _errorLabel.Text.Length > 0;
        }

        public BlockViewer FindBlockViewer(int index)
        {
            // Position in the panel, which matches the block's index in the collection after each
            // collection change.
            return index >= 0 && index < _flowLayoutPanel.Controls.Count ? (BlockViewer)_flowLayoutPanel.Controls[index] : null;
        }

        public BlockViewer FindCurrentBlockViewer()
        {
            return getBlockViewer(CurrentBlock);
        }

        /// <summary>
        /// Puts the viewer at the index, unless its block has a viewer already.
        /// </summary>
        public void InsertBlockViewer(BlockViewer blockViewer, int index)
        {
            if (getBlockViewer(blockViewer.Block) != null)
            {
                // The passed viewer is disposed, not kept, so the caller must not use it after
                // this call.
                blockViewer.Dispose();
                return;
            }
            subscribeToBlockViewerEvents(blockViewer);
            _flowLayoutPanel.Controls.Add(blockViewer);
            // Controls.Add appends at the end, so the viewer is moved to its index afterwards.
            _flowLayoutPanel.Controls.SetChildIndex(blockViewer, index);
        }

        /// <summary>
        /// Adds a viewer of the block at the end, unless the block has one already.
        /// </summary>
        public BlockViewer AddBlockViewer(VerificationBlock block)
        {
            BlockViewer blockViewer = getBlockViewer(block);
            if (blockViewer == null)
            {
                blockViewer = CreateBlockViewer(block);
                subscribeToBlockViewerEvents(blockViewer);
                _flowLayoutPanel.Controls.Add(blockViewer);
            }
            return blockViewer;
        }

        public void UnsubscribeFromBlockViewerEvents(BlockViewer blockViewer)
        {
            blockViewer.MouseDown -= blockViewerMouseDown;
            blockViewer.KeyDown -= blockViewerKeyDown;
            blockViewer.KeyPress -= blockViewerKeyPress;
            // The symbol's events hold a reference to this FieldViewer until these handlers are
            // removed.
            blockViewer.Block.Symbol.ValueChanged -= symbolValueChanged;
            blockViewer.Block.Symbol.StateChanged -= symbolStateChanged;
        }

        protected virtual BlockViewer CreateBlockViewer(VerificationBlock block)
        {
            // Subclasses override this to supply their own viewer type; every viewer is created
            // through here by AddBlockViewer.
            return new BlockViewer(block);
        }

        /// <summary>
        /// A typed character becomes the block's symbol.
        /// </summary>
        protected virtual void OnBlockViewerKeyPress(BlockViewer sender, KeyPressEventArgs e)
        {
            // Reached only after blockViewerKeyPress has filtered out command keys. Handled stops
            // the key from being processed further.
            sender.Block.Symbol.Value = e.KeyChar;
            e.Handled = true;
        }

        protected virtual void OnSymbolValueChanged(SymbolEventArgs e)
        {
            if (SymbolValueChanged != null)
            {
                SymbolValueChanged(this, e);
            }
        }

        protected virtual void OnVerificationDescriptorChanged(EventArgs e)
        {
            // Any error text shown for the previous descriptor is cleared on each change.
            ShowError(null);
            if (VerificationDescriptorChanged != null)
            {
                VerificationDescriptorChanged(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches from the collection and disposes all viewers before the control itself
                // goes.
                Blocks = null;
            }
            base.Dispose(disposing);
        }

        private void subscribeToBlockViewerEvents(BlockViewer blockViewer)
        {
            blockViewer.SizeMode = _sizeMode;
            // Viewers get the FieldViewer's context menu as it is at the moment they are added.
            blockViewer.ContextMenuStrip = ContextMenuStrip;
            blockViewer.MouseDown += blockViewerMouseDown;
            blockViewer.KeyDown += blockViewerKeyDown;
            blockViewer.KeyPress += blockViewerKeyPress;
            blockViewer.Block.Symbol.ValueChanged += symbolValueChanged;
            blockViewer.Block.Symbol.StateChanged += symbolStateChanged;
        }

        /// <summary>
        /// Drops the viewers of blocks that left the collection, makes viewers for blocks that came
        /// in, and puts the viewers in the blocks' order. When the focused viewer goes, the current
        /// block's viewer takes the focus, or this viewer until there is one.
        /// </summary>
        private void blocksCollectionChanged(object sender, EventArgs e)
        {
            // Read before viewers are removed, because removing the focused viewer moves the focus
            // elsewhere.
            bool focused = ContainsFocus;
            _flowLayoutPanel.SuspendLayout();
            try
            {
                // Goes backwards because RemoveAt shifts the later indexes down.
                for (int index = _flowLayoutPanel.Controls.Count - 1; index >= 0; index--)
                {
                    BlockViewer blockViewer = (BlockViewer)_flowLayoutPanel.Controls[index];
                    if (_blocks == null || !_blocks.Contains(blockViewer.Block))
                    {
                        _flowLayoutPanel.Controls.RemoveAt(index);
                        UnsubscribeFromBlockViewerEvents(blockViewer);
                        blockViewer.Dispose();
                    }
                }
                if (_blocks != null)
                {
                    for (int index = 0; index < _blocks.Count; index++)
                    {
                        // AddBlockViewer returns the existing viewer or a new one at the end;
                        // SetChildIndex then moves it to the block's position. Example: viewers
                        // [A, B, C] and blocks [A, X, C]. B goes in the first loop, then X is
                        // added last and moved to index 1.
                        _flowLayoutPanel.Controls.SetChildIndex(AddBlockViewer(_blocks[index]), index);
                    }
                }
                _flowLayoutPanel.Invalidate(true);
            }
            finally
            {
                // In finally, so layout resumes even if building a viewer throws.
                _flowLayoutPanel.ResumeLayout(true);
            }
            // Only restores focus if this control had it and the panel lost it during the update.
            if (focused && !_flowLayoutPanel.ContainsFocus)
            {
                BlockViewer current = FindCurrentBlockViewer();
                if (current != null)
                {
                    current.Focus();
                }
                else
                {
                    Focus();
                }
            }
            if (BlockCollectionChanged != null)
            {
                BlockCollectionChanged(this, EventArgs.Empty);
            }
        }

        private BlockViewer getBlockViewer(VerificationBlock block)
        {
            foreach (BlockViewer blockViewer in _flowLayoutPanel.Controls)
            {
                if (blockViewer.Block == block)
                {
                    return blockViewer;
                }
            }
            return null;
        }

        private int currentIndex()
        {
            VerificationBlock current = CurrentBlock;
            // -2 rather than -1, so that both the next (+1) and the previous (-1) index land
            // outside the collection.
            return current != null ? _blocks.IndexOf(current) : -2;
        }

        private VerificationBlock blockAt(int index)
        {
            return _blocks != null && index >= 0 && index < _blocks.Count ? _blocks[index] : null;
        }

        private void selectAt(int index)
        {
            VerificationBlock block = blockAt(index);
            if (block != null)
            {
                SelectBlock(block);
            }
        }

        /// <summary>
        /// Raises CurrentBlockChanged even when the current block stays, and gives the focus to
        /// its viewer.
        /// </summary>
        private void setCurrentBlock(VerificationBlock current)
        {
            if (_blocks != null)
            {
                foreach (VerificationBlock block in _blocks)
                {
                    // A null argument clears the current flag on every block.
                    block.IsCurrent = block == current;
                }
            }
            BlockViewer blockViewer = getBlockViewer(current);
            if (blockViewer != null)
            {
                // The viewer is scrolled into view before focusing, so the current block is
                // visible.
                _flowLayoutPanel.ScrollControlIntoView(blockViewer);
                blockViewer.Focus();
            }
            if (CurrentBlockChanged != null)
            {
                CurrentBlockChanged(this, EventArgs.Empty);
            }
        }

        private void blockViewerMouseDown(object sender, MouseEventArgs e)
        {
            VerificationBlock block = ((BlockViewer)sender).Block;
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Ctrl toggles the clicked block's selection and makes it current even when it was
                // just deselected.
                block.IsSelected = !block.IsSelected;
                setCurrentBlock(block);
            }
            else if ((ModifierKeys & Keys.Shift) == Keys.Shift && CurrentBlock != null)
            {
                // Shift selects the range between the current and the clicked block and deselects
                // the rest. For example, current at 2 and a click at 5 selects 2 to 5. With no
                // current block, Shift falls through to the plain click below.
                int from = Math.Min(_blocks.IndexOf(CurrentBlock), _blocks.IndexOf(block));
                int to = Math.Max(_blocks.IndexOf(CurrentBlock), _blocks.IndexOf(block));
                for (int index = 0; index < _blocks.Count; index++)
                {
                    _blocks[index].IsSelected = index >= from && index <= to;
                }
                // The current block stays; this call refocuses its viewer and raises
                // CurrentBlockChanged.
                setCurrentBlock(CurrentBlock);
            }
            else if (e.Button != MouseButtons.Right || !block.IsSelected)
            {
                SelectBlock(block);
            }
        }

        private void blockViewerKeyDown(object sender, KeyEventArgs e)
        {
            VerificationBlock block = null;
            // KeyData includes the modifiers, so Shift+Left or Ctrl+Right don't move the current
            // block.
            if (e.KeyData == Keys.Left)
            {
                block = PreviousBlock;
            }
            else if (e.KeyData == Keys.Right)
            {
                block = NextBlock;
            }
            if (block != null)
            {
                SelectBlock(block);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Control characters (Enter, Backspace, Ctrl+letter) and characters typed with Ctrl or Alt
        /// alone (Ctrl+KeyPad+, Alt+1) belong to the commands, not to the symbol.
        /// </summary>
        private void blockViewerKeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrl and Alt together, as AltGr reports on Windows, still pass through, so AltGr
            // characters can be typed.
            Keys modifiers = ModifierKeys & (Keys.Control | Keys.Alt);
            if (!char.IsControl(e.KeyChar) && modifiers != Keys.Control && modifiers != Keys.Alt)
            {
                OnBlockViewerKeyPress((BlockViewer)sender, e);
            }
        }

        private void symbolValueChanged(object sender, EventArgs e)
        {
            // The sender is the Symbol, because this handler is attached to the symbol's own
            // events.
            OnSymbolValueChanged(new SymbolEventArgs((Symbol)sender));
        }

        private void symbolStateChanged(object sender, EventArgs e)
        {
            if (SymbolStateChanged != null)
            {
                SymbolStateChanged(this, new SymbolEventArgs((Symbol)sender));
            }
        }
    }
}
