/*
 * Displays and edits one field during context verification: each verification block gets its own
 * viewer in a flow layout panel, and viewers for line-break symbols end a visual row. The two
 * display toggles are pushed to every existing viewer and passed to each new one when it is
 * created. Copy, cut, paste, delete, merge and line-break insertion keep the panel and the
 * descriptor's block list in the same order. A key press runs inside one undo transaction: it
 * merges any selection, clears the block's suspicious flag and moves on, adding a closing end-line
 * block when the field runs out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FCEngine.VisualComponents.UndoRedoFramework;

namespace FCEngine.VisualComponents
{
	/// <summary>
	/// Просмотр и редактирование поля при контекстной верификации
	/// </summary>
	internal class ContextFieldViewer : FieldViewer, IContextFieldViewer, IFieldViewer
	{
		bool _characterImagesCutting;
		bool _showSpecialSymbols;
		IContainer components;

		/// <summary>
		/// Получает или задает признак отображения изображений символов
		/// </summary>
		public bool CharacterImagesCutting
		{
			get { return _characterImagesCutting; }
			set
			{
				// Viewers are visited only when the value actually changes, so setting the same
				// value again does no work.
				if (_characterImagesCutting != value)
				{
					// Layout is suspended so the panel lays itself out once, after every viewer
					// has been toggled.
					_flowLayoutPanel.SuspendLayout();
					foreach (ContextBlockViewer blockViewer in BlockViewers)
					{
						blockViewer.ImageViewerVisible = value;
					}
					_flowLayoutPanel.ResumeLayout();
					// The value is stored after the loop, and CreateBlockViewer reads it so that
					// viewers created later match.
					_characterImagesCutting = value;
				}
			}
		}

		/// <summary>
		/// Получает или задает признак отображения специальных символов
		/// </summary>
		public bool ShowSpecialSymbols
		{
			get { return _showSpecialSymbols; }
			set
			{
				if (_showSpecialSymbols != value)
				{
					foreach (ContextBlockViewer blockViewer in BlockViewers)
					{
						blockViewer.ShowSpecialSymbols = value;
					}
					_showSpecialSymbols = value;
				}
			}
		}

		public ContextFieldViewer()
		{
			InitializeComponent();
			// Every viewer added later, including pasted and inserted ones, passes through
			// blockViewerAdded and gets a flow break if it holds a line break.
			_flowLayoutPanel.ControlAdded += blockViewerAdded;
		}

		/// <summary>
		/// Копирует блоки в буфер
		/// </summary>
		public void CopyBlocksToBuffer(IEnumerable<VerificationBlock> blocks)
		{
			// A fresh enumerator's MoveNext tests for at least one element without building a
			// list, so a null or empty sequence leaves the clipboard untouched.
			if (blocks != null && blocks.GetEnumerator().MoveNext())
			{
				BlockClipboardManager.CopyToClipboard(blocks);
			}
		}

		/// <summary>
		/// Вырезает блоки в буфер
		/// </summary>
		public void CutBlocksToBuffer(IEnumerable<VerificationBlock> blocks)
		{
			// DeleteBlocks copies the sequence into a List, so blocks must not be null here even
			// though CopyBlocksToBuffer accepts null.
			CopyBlocksToBuffer(blocks);
			DeleteBlocks(blocks);
		}

		/// <summary>
		/// Удаляет блок
		/// </summary>
		public virtual void DeleteBlock(VerificationBlock block)
		{
			if (block != null)
			{
				for (int index = 0; index < _flowLayoutPanel.Controls.Count - 1; index++)
				{
					BlockViewer blockViewer = (BlockViewer)_flowLayoutPanel.Controls[index];
					// Blocks are matched by reference, and the method returns after the first
					// match, so each call removes at most one viewer.
					if (blockViewer.Block == block)
					{
						// The viewer is taken out of the panel and unsubscribed before it is
						// disposed, and only then is the block removed from the descriptor.
						_flowLayoutPanel.Controls.RemoveAt(index);
						UnsubscribeFromBlockViewerEvents(blockViewer);
						blockViewer.Dispose();
						((ContextVerificationDescriptor)VerificationDescriptor).RemoveBlock(block);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Удаляет выделенные блоки
		/// </summary>
		public void DeleteSelectedBlocks()
		{
			// Layout stays suspended for the whole batch, and the finally block resumes it even if
			// a deletion throws.
			_flowLayoutPanel.SuspendLayout();
			try
			{
				int lastIndex = -1;
				List<VerificationBlock> blocksToDelete = new List<VerificationBlock>();
				for (int index = 0; index < _flowLayoutPanel.Controls.Count - 1; index++)
				{
					BlockViewer blockViewer = (BlockViewer)_flowLayoutPanel.Controls[index];
					if (blockViewer.Block.IsSelected)
					{
						blocksToDelete.Add(blockViewer.Block);
						lastIndex = index;
					}
				}
				// Before anything is removed, selection moves to the viewer just after the last
				// selected one. For example, with blocks 2 and 4 selected, block 5 is selected and
				// then 2 and 4 are deleted.
				if (lastIndex >= 0)
				{
					BlockViewer nextViewer = FindBlockViewer(lastIndex + 1);
					if (nextViewer != null)
					{
						SelectBlock(nextViewer.Block);
					}
				}
				// Deletion happens after the scan because removing controls during the index loop
				// would shift the indexes being read.
				foreach (VerificationBlock block in blocksToDelete)
				{
					DeleteBlock(block);
				}
			}
			finally
			{
				_flowLayoutPanel.ResumeLayout(true);
			}
		}

		/// <summary>
		/// Удаляет указанные блоки
		/// </summary>
		public void DeleteBlocks(IEnumerable<VerificationBlock> blocks)
		{
			_flowLayoutPanel.SuspendLayout();
			try
			{
				int lastIndex = -1;
				// The caller's sequence is copied into a list so that it can be checked with
				// Contains.
				List<VerificationBlock> blocksToDelete = new List<VerificationBlock>(blocks);
				for (int index = 0; index < _flowLayoutPanel.Controls.Count - 1; index++)
				{
					BlockViewer blockViewer = (BlockViewer)_flowLayoutPanel.Controls[index];
					if (blocksToDelete.Contains(blockViewer.Block))
					{
						blocksToDelete.Add(blockViewer.Block);
						lastIndex = index;
					}
				}
				if (lastIndex >= 0)
				{
					BlockViewer nextViewer = FindBlockViewer(lastIndex + 1);
					if (nextViewer != null)
					{
						SelectBlock(nextViewer.Block);
					}
				}
				foreach (VerificationBlock block in blocksToDelete)
				{
					DeleteBlock(block);
				}
			}
			finally
			{
				_flowLayoutPanel.ResumeLayout(true);
			}
		}

		/// <summary>
		/// Объединяет блоки в один результирующий блок
		/// </summary>
		public void MergeBlocks(IEnumerable<VerificationBlock> blocks, VerificationBlock resultingBlock)
		{
			if (blocks == null)
				throw new ArgumentNullException("blocks");
			if (resultingBlock == null)
				throw new ArgumentNullException("resultingBlock");

			List<VerificationBlock> mergingBlocks = new List<VerificationBlock>();
			foreach (VerificationBlock block in blocks)
			{
				// End-line blocks never take part in a merge.
				if (block.Symbol.Value != Symbol.EndLine)
				{
					mergingBlocks.Add(block);
				}
			}

			// Fewer than two mergeable blocks leaves everything unchanged.
			if (mergingBlocks.Count > 1)
			{
				// The union is computed before any block is deleted, while all source rectangles
				// are still reachable.
				Rectangle unitedRectangle = unionBlocksRectangles(mergingBlocks);
				try
				{
					_flowLayoutPanel.SuspendLayout();
					BlockViewer resultingViewer = getBlockViewer(resultingBlock);
					if (resultingViewer != null)
					{
						// The context image comes from a bitmap handle held by the verification
						// object, and Image.FromHbitmap wraps it as a GDI+ image.
						Image contextImage = Image.FromHbitmap(new IntPtr(((ContextVerificationDescriptor)VerificationDescriptor).VerificationObject.ContextImage));
						// If the union is empty, getImagePart returns null and the resulting
						// viewer gets no image.
						Image partImage = getImagePart(contextImage, unitedRectangle);
						resultingViewer.Image = partImage;
						resultingBlock.Rectangle = unitedRectangle;
						SelectBlock(resultingViewer.Block);
						CurrentBlock = resultingViewer.Block;
						resultingViewer.Refresh();
					}
					// Every merged block except the resulting one is deleted, even when the
					// resulting block is in the list.
					foreach (VerificationBlock block in mergingBlocks)
					{
						if (block != resultingBlock)
						{
							DeleteBlock(block);
						}
					}
				}
				finally
				{
					_flowLayoutPanel.ResumeLayout(true);
				}
			}
		}

		Rectangle unionBlocksRectangles(List<VerificationBlock> blockList)
		{
			// Blocks with an empty rectangle are ignored. For example, (0,0,10,10) and
			// (20,5,10,10) unite into (0,0,30,15).
			List<VerificationBlock> blocksWithRectangle = blockList.FindAll(item => item.Rectangle != Rectangle.Empty);
			Rectangle result = Rectangle.Empty;
			if (blocksWithRectangle.Count > 0)
			{
				result = blocksWithRectangle[0].Rectangle;
				for (int index = 1; index < blocksWithRectangle.Count; index++)
				{
					result = Rectangle.Union(result, blocksWithRectangle[index].Rectangle);
				}
			}
			// If no block has a rectangle, the result is Rectangle.Empty.
			return result;
		}

		/// <summary>
		/// Получает следующий неуверенно распознанный блок
		/// </summary>
		public VerificationBlock GetNextUnconfidentBlock()
		{
			if (Blocks != null)
			{
				int currentIndex;
				VerificationBlock currentBlock = CurrentBlock;
				// With no current block, the search starts at index 0. A current block missing
				// from Blocks gives IndexOf -1, which also starts the search at 0.
				if (currentBlock != null)
					currentIndex = Blocks.IndexOf(currentBlock);
				else
					currentIndex = -1;

				for (int index = currentIndex + 1; index < Blocks.Count; index++)
				{
					if (Blocks[index].Symbol.IsSuspicious)
						return Blocks[index];
				}
			}
			return null;
		}

		/// <summary>
		/// Получает предыдущий неуверенно распознанный блок
		/// </summary>
		public VerificationBlock GetPreviousUnconfidentBlock()
		{
			if (Blocks != null)
			{
				int currentIndex;
				// With no current block, the backward search starts from the last block.
				VerificationBlock currentBlock = CurrentBlock;
				if (currentBlock != null)
					currentIndex = Blocks.IndexOf(currentBlock);
				else
					currentIndex = Blocks.Count;

				for (int index = currentIndex - 1; index >= 0; index--)
				{
					if (Blocks[index].Symbol.IsSuspicious)
						return Blocks[index];
				}
			}
			return null;
		}

		/// <summary>
		/// Вставляет блоки из буфера
		/// </summary>
		public void PasteBlocksFromBuffer()
		{
			// Pasting needs clipboard data and a current block to use as the insertion point.
			if (BlockClipboardManager.HasData && CurrentBlock != null)
			{
				_flowLayoutPanel.SuspendLayout();
				// The selection is measured before inserting, because inserting and selecting the
				// pasted blocks changes it.
				bool isMultipleSelection = SelectedBlocks != null && SelectedBlocks.Length > 1;
				try
				{
					IEnumerable<VerificationBlock> pastedBlocks = BlockClipboardManager.GetBlocksFromBuffer(Engine);
					// Pasted blocks go in at the current viewer's position and push it right. For
					// example, two blocks pasted at index 3 occupy 3 and 4, and the current block
					// moves to 5.
					int index = _flowLayoutPanel.Controls.GetChildIndex(FindCurrentBlockViewer());
					foreach (VerificationBlock block in pastedBlocks)
					{
						insertBlock(block, index);
						index++;
					}
					// With a multiple selection, the pasted blocks replace it: the selected blocks
					// are deleted first, and only then are the pasted blocks selected.
					if (isMultipleSelection)
					{
						DeleteSelectedBlocks();
					}
					SelectBlocks(pastedBlocks);
				}
				finally
				{
					_flowLayoutPanel.ResumeLayout(true);
				}
			}
		}

		/// <summary>
		/// Вставляет перевод строки в указанную позицию
		/// </summary>
		public void InsertLineBreak(int index)
		{
			// The index must name an existing position from 0 to Count-1. With an empty block
			// list, every index throws.
			if (index < 0 || index > Blocks.Count - 1)
				throw new IndexOutOfRangeException();

			// The descriptor creates the line-break block and adds it to its list, and the viewer
			// is then placed at the same index.
			ContextBlock lineBreakBlock = ((ContextVerificationDescriptor)VerificationDescriptor).InsertLineBreak(index);
			BlockViewer blockViewer = CreateBlockViewer(lineBreakBlock);
			InsertBlockViewer(blockViewer, index);
			SelectBlock(blockViewer.Block);
		}

		protected override BlockViewer CreateBlockViewer(VerificationBlock block)
		{
			return new ContextBlockViewer((ContextBlock)block, CharacterImagesCutting, ShowSpecialSymbols);
		}

		protected override void OnBlockViewerKeyPress(BlockViewer sender, KeyPressEventArgs e)
		{
			// The merge, the symbol edit and the move to the next block form one undo step. Any
			// exception cancels the step and is rethrown.
			UndoRedoManager.Start("ContextBlockViewerKeyPress");
			try
			{
				VerificationBlock[] selectedBlocks = SelectedBlocks;
				if (selectedBlocks != null && sender.Block != null)
				{
					// Typing over a selection first merges the selected blocks into the block that
					// received the key.
					MergeBlocks(selectedBlocks, sender.Block);
				}
				// Clearing the flag means GetNextUnconfidentBlock and GetPreviousUnconfidentBlock
				// will skip this block from now on.
				sender.Block.Symbol.IsSuspicious = false;
				base.OnBlockViewerKeyPress(sender, e);
				selectOrAddNextBlock();
				UndoRedoManager.Commit("ContextBlockViewerKeyPress");
			}
			catch
			{
				UndoRedoManager.Cancel("ContextBlockViewerKeyPress");
				throw;
			}
		}

		protected override void OnSymbolValueChanged(SymbolEventArgs e)
		{
			// A changed value can turn any block into a line break or back, so the flow breaks of
			// all viewers are recalculated.
			foreach (BlockViewer blockViewer in _flowLayoutPanel.Controls)
			{
				_flowLayoutPanel.SetFlowBreak(blockViewer, Symbol.IsLineBreak(blockViewer.Block.Symbol.Value));
			}
			base.OnSymbolValueChanged(e);
		}

		protected override void OnVerificationDescriptorChanged(EventArgs e)
		{
			base.OnVerificationDescriptorChanged(e);
			// Rule errors are shown only after the base class has finished taking in the new
			// descriptor.
			showErrorIdNeeded();
		}

		void addLastBlock()
		{
			if (_verificationDescriptor != null && Blocks != null)
			{
				ICharParams charParams = Engine.CreateCharParams();
				// The appended end-line block has no rectangle, so merges skip it and
				// unionBlocksRectangles ignores it.
				ContextBlock lastBlock = new ContextBlock(Rectangle.Empty, new ContextSymbol(Symbol.EndLine, charParams));
				Blocks.Add(lastBlock);
				AddBlockViewer(lastBlock);
			}
		}

		void blockViewerAdded(object sender, ControlEventArgs e)
		{
			ContextBlockViewer blockViewer = e.Control as ContextBlockViewer;
			if (blockViewer != null && Symbol.IsLineBreak(blockViewer.Block.Symbol.Value))
			{
				_flowLayoutPanel.SetFlowBreak(blockViewer, true);
			}
		}

		BlockViewer getBlockViewer(VerificationBlock block)
		{
			foreach (BlockViewer blockViewer in _flowLayoutPanel.Controls)
			{
				// Returns the first viewer whose block is the same object, or null if none
				// matches.
				if (blockViewer.Block == block)
					return blockViewer;
			}
			return null;
		}

		void insertBlock(VerificationBlock contextBlock, int index)
		{
			BlockViewer blockViewer = CreateBlockViewer(contextBlock);
			// The block is inserted into Blocks and its viewer into the panel at the same index,
			// which keeps both in the same order.
			Blocks.Insert(index, contextBlock);
			InsertBlockViewer(blockViewer, index);
		}

		Image getImagePart(Image source, Rectangle part)
		{
			Image result = null;
			if (!part.IsEmpty)
			{
				// The part's region of the source is drawn at the origin of a new bitmap of the
				// part's size, so the bitmap holds exactly that crop.
				result = new Bitmap(part.Width, part.Height);
				using (Graphics graphics = Graphics.FromImage(result))
				{
					graphics.DrawImage(source, 0, 0, part, GraphicsUnit.Pixel);
				}
			}
			return result;
		}

		void selectOrAddNextBlock()
		{
			VerificationBlock nextBlock = NextBlock;
			if (nextBlock != null)
			{
				SelectBlock(nextBlock);
				return;
			}
			// At the end of the field an end-line block is appended, so typing can go on past the
			// last block.
			addLastBlock();
			nextBlock = NextBlock;
			if (nextBlock != null)
			{
				SelectBlock(nextBlock);
			}
		}

		void showErrorIdNeeded()
		{
			ContextVerificationDescriptor descriptor = _verificationDescriptor as ContextVerificationDescriptor;
			if (descriptor != null)
			{
				IContextVerificationObject verificationObject = descriptor.VerificationObject.AsContextVerificationObject();
				if (verificationObject != null)
				{
					IRuleErrors ruleErrors = verificationObject.RuleErrors;
					// All rule error texts are joined one per line and shown in a single ShowError
					// call; with no errors nothing is shown.
					if (ruleErrors.Count > 0)
					{
						StringBuilder errorText = new StringBuilder();
						for (int index = 0; index < ruleErrors.Count; index++)
						{
							errorText.AppendLine(ruleErrors.Item(index).Text);
						}
						ShowError(errorText.ToString());
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				// Disposal also clears the block clipboard buffer and disposes the current
				// descriptor.
				BlockClipboardManager.ClearBuffer();
				if (_verificationDescriptor != null)
				{
					_verificationDescriptor.Dispose();
				}
				// The handler is detached, and base.Dispose runs in the finally block even if an
				// earlier step throws.
				_flowLayoutPanel.ControlAdded -= blockViewerAdded;
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[System.Diagnostics.DebuggerStepThrough]
		void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Enabled = true;
			this.Name = "ContextFieldViewer";
			this.Size = new Size(554, 312);
			this.Tag = "";
			this.ResumeLayout(false);
		}
	}
}
