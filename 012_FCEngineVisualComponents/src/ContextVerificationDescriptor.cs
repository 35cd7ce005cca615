/*
 * Turns one recognized field into a row of editable per-character blocks for context verification,
 * and writes the edited row back into the field. The constructor builds the blocks from the
 * field's text or from its checkbox children, appends an end-line marker and crops each glyph from
 * the context image. Only after that does it subscribe to collection and state changes, so
 * building the row does not mark it as changed. Afterwards any symbol value change or
 * CollectionChanged on the blocks sets the shared state to Uncertain. The state's ValueChanged
 * pushes every state except Uncertain onto the verification object and raises
 * VerificationObjectStateChanged. SaveCurrentTextChanges and Confirm both write the blocks back
 * through syncTextValue and run the document rules, but only Confirm throws on rule errors.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Text;
using FCEngine.VisualComponents.Resources;

namespace FCEngine.VisualComponents
{
    using UndoRedoFramework;
    internal class ContextVerificationDescriptor : VerificationDescriptor
    {
        /// <summary>
        /// Set once in the constructor. Its value type decides whether blocks come from text or
        /// from checkbox children, and syncTextValue writes the edited row back into it.
        /// </summary>
        private IField _field;
        /// <summary>
        /// Supplies the context image and ContextRect used to place and crop blocks, and receives
        /// every state except Uncertain.
        /// </summary>
        private IVerificationObject _verificationObject;
        /// <summary>
        /// Its ValueChanged is hooked up after AddBlocks in the constructor and removed again in
        /// Dispose.
        /// </summary>
        private readonly UndoRedo<VerificationObjectStateEnum> _state;

        public event EventHandler VerificationObjectStateChanged;

        /// <summary>
        /// True as soon as one block's symbol is flagged suspicious; a null or empty collection
        /// gives false.
        /// </summary>
        public bool ContainsUnconfidentSymbols
        {
            get
            {
                if (_blocks != null && _blocks.Count > 0)
                {
                    foreach (VerificationBlock block in _blocks)
                    {
                        if (block.Symbol.IsSuspicious)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public IField Field
        {
            get { return _field; }
        }

        public IVerificationObject VerificationObject
        {
            get
            {
                return _verificationObject;
            }
            private set
            {
                if (_verificationObject != value)
                {
                    _verificationObject = value;
                }
            }
        }

        public VerificationObjectStateEnum VerificationObjectState
        {
            get { return _state.Value; }
            set
            {
                _state.Value = value;
            }
        }

        public ContextVerificationDescriptor(IVerificationObject verificationObject, IVerificationGroup verificationGroup, IField field, IEngine engine)
            : base(verificationGroup, engine)
        {
            if (field == null)
            {
                throw new ArgumentNullException(String.Format(Localizer.Error_ArgumentNullException, "field", "ctor.ContextVerificationDescriptor"));
            }
            if (verificationObject == null)
            {
                throw new ArgumentNullException(String.Format(Localizer.Error_ArgumentNullException, "verificationObject", "ctor.ContextVerificationDescriptor"));
            }
            _state = new UndoRedo<VerificationObjectStateEnum>();

            _field = field;
            _verificationObject = verificationObject;

            // AddBlocks runs before _state.ValueChanged is attached, so nothing raised while the
            // blocks are built reaches the verification object or any listener.
            AddBlocks();
            _state.ValueChanged += OnVerificationObjectStateChanged;
        }

        public override void Confirm()
        {
            // The flags are cleared first, so that the text written back carries no suspicious
            // flag and every checkbox is marked verified. Clearing them changes symbols and may
            // cause Uncertain to be set; rule errors then stop the confirmation before anything is
            // marked as confirmed, and setting Confirmed afterwards makes it the final state.
            setAllSymbolsConfident();
            // With true, rule errors throw here, but by then the blocks have already been written
            // into the field. The edited value therefore stays in the field even though Confirmed
            // is never set.
            syncTextValue(true);
            VerificationObjectState = VerificationObjectStateEnum.Confirmed;
            Field.Value.SetVerified();
        }

        /// <summary>
        /// Writes the edited blocks into the field and runs the rules, but rule errors do not
        /// throw, so unconfirmed edits can be kept.
        /// </summary>
        public void SaveCurrentTextChanges()
        {
            syncTextValue(false);
        }

        /// <summary>
        /// The new block has an empty rectangle and gets no image, because images are cropped only
        /// while the constructor runs. index goes straight to Blocks.Insert.
        /// </summary>
        public ContextBlock InsertLineBreak(int index)
        {
            ICharParams charParams = Engine.CreateCharParams();
            ContextSymbol symbol = new ContextSymbol(Symbol.DefaultLineBreak, charParams);
            ContextBlock block = new ContextBlock(Rectangle.Empty, symbol);
            Blocks.Insert(index, block);
            return block;
        }

        public override void Postpone()
        {
            VerificationObjectState = VerificationObjectStateEnum.Postpone;
        }

        public void RemoveBlock(VerificationBlock block)
        {
            if (block == null)
            {
                throw new ArgumentNullException(String.Format(Localizer.Error_ArgumentNullException, "block", "ContextVerificationDescriptor.RemoveBlock"));
            }
            // Detached first, so edits on the removed block's symbol no longer mark the row
            // Uncertain.
            block.Symbol.ValueChanged -= symbolValueChanged;
            Blocks.Remove(block);
        }

        protected override void AddBlocks()
        {
            addBlocksCore();
            // ContextImage is taken as a GDI bitmap handle. The Image made from it is disposed
            // right after cropping, which works because getCharImage draws each glyph into its own
            // new Bitmap.
            using (Image contextImage = Image.FromHbitmap(new IntPtr(_verificationObject.ContextImage)))
            {
                loadBlockImages(contextImage);
            }
            // Subscribed last, so the adds made while building do not set the state to Uncertain.
            _blocks.CollectionChanged += blockCollectionChanged;
        }

        protected override void Dispose(bool disposing)
        {
            // The IsDisposed guard makes repeated calls do nothing, including the base call.
            if (!IsDisposed)
            {
                if (disposing)
                {
                    _state.ValueChanged -= OnVerificationObjectStateChanged;
                    if (_blocks != null)
                    {
                        _blocks.CollectionChanged -= blockCollectionChanged;
                        // Each symbol is detached before its block is disposed. _blocks is nulled
                        // afterwards, which the null checks in ContainsUnconfidentSymbols and
                        // addLastBlock tolerate.
                        foreach (VerificationBlock block in _blocks)
                        {
                            block.Symbol.ValueChanged -= symbolValueChanged;
                            block.Dispose();
                        }

                        _blocks.Dispose();
                        _blocks = null;
                    }
                }
                base.Dispose(disposing);
            }
        }

        protected void OnVerificationObjectStateChanged(object sender, EventArgs e)
        {
            // Uncertain stays local: it is only raised as an event and never written to the
            // verification object, which keeps its last other state.
            if (VerificationObjectState != VerificationObjectStateEnum.Uncertain)
                VerificationObject.State = VerificationObjectState;            
            if (VerificationObjectStateChanged != null)
            {
                VerificationObjectStateChanged(sender, e);
            }
        }

        #region PrivateMethods

        private void addBlocksCore()
        {
            if (_field != null)
            {
                // Old subscriptions are dropped before the collection is replaced, so a rebuild
                // leaves no old symbol driving the state.
                unsubscribeFromBlocksEvents();
                _blocks = new BlockCollectionBase();
                // CheckboxStates is read as text, like the text types. Any other value type leaves
                // the new collection empty, without even the end-line block.
                switch (_field.Value.Type)
                {
                    case FieldValueTypeEnum.TextUnlimited:
                    case FieldValueTypeEnum.TextLimited:
                    case FieldValueTypeEnum.TextFixed:
                    case FieldValueTypeEnum.CheckboxStates:
                        addBlocksCore(_field.Value.AsText);
                        break;
                    case FieldValueTypeEnum.Checkbox:
                        addBlocksCore(_field.Children);
                        break;
                    default:
                        break;
                }
            }
        }

        private void addBlocksCore(IFields checkmarks)
        {
            IField subField;
            for (int i = 0; i < checkmarks.Count; i++)
            {
                subField = checkmarks[i];
                ICharParams charParams = Engine.CreateCharParams();

                charParams.IsSuspicious = subField.Value.IsSuspicious;
                // Only the first block of each checkmark gives its position, in the same
                // coordinates as ContextRect.
                IRectangle contextRectangle = subField.Blocks.Item(0).Region.BoundingRectangle;
                Rectangle rect = Rectangle.FromLTRB(contextRectangle.Left, contextRectangle.Top, contextRectangle.Right, contextRectangle.Bottom);
                if (!rect.IsEmpty)
                {
                    // Shifts into context-image coordinates: a box at (120,340)-(140,360) with
                    // ContextRect at left 100, top 300 becomes (20,40)-(40,60). An all-zero
                    // rectangle is left unshifted, so it stays empty and gets no image.
                    rect.Offset(-_verificationObject.ContextRect.Left, -_verificationObject.ContextRect.Top);
                }
                // A checked box becomes 'X' and an unchecked one '-'. Blocks follow the children's
                // order, which syncTextValue relies on by pairing _blocks[i] with child i.
                ContextBlock block = new ContextBlock(rect, new ContextSymbol(subField.Value.AsBoolean ? 'X' : '-', charParams));
                block.Symbol.ValueChanged += symbolValueChanged;
                _blocks.Add(block);
            }
            addLastBlock();
        }

        private void addBlocksCore(IText textValue)
        {
            for (int i = 0; i < textValue.Length; i++)
            {
                ICharParams charParams = Engine.CreateCharParams();
                // Fills charParams for character i, including its rectangle. The same params
                // travel with the symbol and are written back by syncTextValue.
                textValue.GetCharParams(i, charParams);
                Rectangle rect = Rectangle.FromLTRB(charParams.Rectangle.Left, charParams.Rectangle.Top, charParams.Rectangle.Right, charParams.Rectangle.Bottom);
                if (!rect.IsEmpty)
                {
                    rect.Offset(-_verificationObject.ContextRect.Left, -_verificationObject.ContextRect.Top);
                }
                ContextBlock label = new ContextBlock(rect, new ContextSymbol(textValue.Text[i], charParams));
                label.Symbol.ValueChanged += symbolValueChanged;

                _blocks.Add(label);
            }
            addLastBlock();
        }

        /// <summary>
        /// Appends an end-line marker with an empty rectangle after the content; syncTextValue
        /// skips it, so it never reaches the field text.
        /// </summary>
        private void addLastBlock()
        {
            if (_field != null && _blocks != null)
            {
                ICharParams charParams = Engine.CreateCharParams();
                ContextBlock block = getBlock(Rectangle.Empty, Symbol.EndLine, charParams);
                block.Symbol.ValueChanged += symbolValueChanged;
                _blocks.Add(block);
            }
        }

        private void blockCollectionChanged(object sender, EventArgs e)
        {
            // Any CollectionChanged on the blocks makes the state Uncertain through the
            // VerificationObjectState setter, just as symbolValueChanged does.
            VerificationObjectState = VerificationObjectStateEnum.Uncertain;
        }

        private ContextBlock getBlock(Rectangle rect, char symbol, ICharParams charParams)
        {
            return new ContextBlock(rect, new ContextSymbol(symbol, charParams));
        }

        /// <summary>
        /// Returns null for an empty rectangle. Otherwise the bitmap is as wide as the glyph and as
        /// tall as its line, filled white, with the glyph's region of the context image drawn at
        /// (x, y). For example, a line from 10 to 30 and a glyph from 14 to 26 give a 20-pixel-high
        /// bitmap with the glyph at y = 4.
        /// </summary>
        private Image getCharImage(int x, int y, int height, Rectangle rectangle, Image pageImage)
        {
            Bitmap img = null;
            if (!rectangle.IsEmpty)
            {
                img = new Bitmap(rectangle.Width, height);
                using (Graphics g = Graphics.FromImage(img))
                {
                    g.FillRectangle(Brushes.White, 0, 0, img.Width, img.Height);
                    g.DrawImage(pageImage, x, y, rectangle, GraphicsUnit.Pixel);
                }
            }
            return img;
        }

        /// <summary>
        /// Walks the blocks in order and opens a new line when a block with a rectangle starts
        /// strictly below the current line's bottom. Empty-rectangle blocks join the current line.
        /// For example, blocks at 10-30 and 12-28 share a line, and one at 40-60 starts the next
        /// because 40 &gt; 30. A block at 25-45 would stay in the line and stretch its bottom to
        /// 45.
        /// </summary>
        private static List<TextLine> groupByLines(BlockCollectionBase blocks)
        {
            List<TextLine> lines = new List<TextLine>();
            TextLine line = null;

            if (blocks != null)
            {
                foreach (VerificationBlock block in blocks)
                {
                    if (line == null || (!block.Rectangle.IsEmpty && block.Rectangle.Top > line.Bottom))
                    {
                        line = new TextLine();
                        lines.Add(line);
                        line.Top = block.Rectangle.Top;
                        line.Bottom = block.Rectangle.Bottom;
                    }
                    if (!block.Rectangle.IsEmpty)
                    {
                        if (block.Rectangle.Top < line.Top)
                        {
                            line.Top = block.Rectangle.Top;
                        }
                        if (block.Rectangle.Bottom > line.Bottom)
                        {
                            line.Bottom = block.Rectangle.Bottom;
                        }
                    }
                    line.Blocks.Add(block);
                }
            }

            return lines;
        }

        private void loadBlockImages(Image pageImage)
        {
            if (Blocks != null && Blocks.Count > 0)
            {
                int x;
                int y;
                int height;
                foreach (TextLine line in groupByLines(Blocks))
                {
                    // Every block in a line is cropped to the full line height, with x fixed at 0
                    // and y the block's offset from the line top, so glyphs of one line keep their
                    // vertical placement.
                    height = line.Bottom - line.Top;
                    foreach (VerificationBlock block in line.Blocks)
                    {
                        x = 0;
                        y = block.Rectangle.Top - line.Top;
                        // Blocks that already have an image are skipped, and so are line-break
                        // symbols.
                        if (block.Image == null && !Symbol.IsLineBreak(block.Symbol.Value))
                        {
                            block.Image = getCharImage(x, y, height, block.Rectangle, pageImage);
                        }
                    }
                }
            }
        }

        private void setAllSymbolsConfident()
        {
            foreach (VerificationBlock block in _blocks)
            {
                if (block.Symbol.IsSuspicious)
                {
                    block.Symbol.IsSuspicious = false;
                }
            }
        }

        private void symbolValueChanged(object sender, EventArgs e)
        {
            VerificationObjectState = VerificationObjectStateEnum.Uncertain;
        }

        private void syncTextValue(Boolean riseExceptionOnRuleErrors)
        {
            // Checkbox fields are written child by child: block i gives child i, so the first
            // children.Count blocks must still be the checkmark blocks in their original order.
            if (_field.Value.Type == FieldValueTypeEnum.Checkbox)
            {
                IFields checkmarks = _field.Children;
                Symbol symbol;

                for (int i = 0; i < checkmarks.Count; i++)
                {
                    IField subField = checkmarks[i];
                    symbol = _blocks[i].Symbol;
                    // The value becomes true only for 'X', so any other character writes false. A
                    // child is marked verified only if its symbol is not suspicious, while the
                    // parent field is always marked verified.
                    subField.Value.AsBoolean = symbol.Value == 'X';
                    if (!symbol.IsSuspicious)
                    {
                        subField.Value.SetVerified();
                    }
                }
                _field.Value.SetVerified();
            }
            else
            {
                // Text fields are rebuilt from scratch. Each block's character becomes a
                // one-character text carrying that block's own char params, appended in order with
                // the end-line marker skipped. The cast requires every block's symbol to be a
                // ContextSymbol.
                IText text = Engine.CreateText(String.Empty, (ICharParams)null);

                for (int i = 0; i < this.Blocks.Count; i++)
                {
                    VerificationBlock block = this.Blocks[i];
                    if (block.Symbol.Value != Symbol.EndLine)
                    {
                        IText blockText = Engine.CreateText(Convert.ToString(block.Symbol.Value), ((ContextSymbol)block.Symbol).CharParams);
                        text.Insert(blockText, text.Length);
                    }
                }
                // The whole field text is replaced rather than patched: the old text is deleted,
                // then the new one is inserted at 0.
                Field.Value.AsText.Delete(0, Field.Value.AsText.Length);
                Field.Value.AsText.Insert(text, 0);
            }

            // Rules run after the value is written, so the field keeps the new value whatever the
            // outcome.
            Field.Document.CheckRules(Field);

            IContextVerificationObject vObj = VerificationObject.AsContextVerificationObject();

            // Rule errors are read only when the verification object is a context verification
            // object; otherwise nothing is checked and nothing throws.
            if (vObj != null)
            {
                IRuleErrors ruleErrors = vObj.RuleErrors;
                if(ruleErrors.Count > 0)
                {
                    if(riseExceptionOnRuleErrors)
                    {
                        // Each rule error's text goes on its own line of the exception message.
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < ruleErrors.Count; i++)
                        {
                            sb.AppendLine(ruleErrors.Item(i).Text);
                        }

                        throw new FieldValueFormatException(sb.ToString());
                    }
                }
            }
        }

        private void unsubscribeFromBlocksEvents()
        {
            if (_blocks != null)
            {
                foreach (VerificationBlock block in _blocks)
                {
                    block.Symbol.ValueChanged -= symbolValueChanged;
                }
            }
        }
        #endregion //PrivateMethods

        /// <summary>
        /// Accumulator for groupByLines: the blocks of one visual line and the vertical span they
        /// cover, widened as blocks are added.
        /// </summary>
        protected class TextLine
        {
            private BlockCollectionBase _blocks = new BlockCollectionBase();
            private int _bottom;
            private int _top;

            public BlockCollectionBase Blocks
            {
                get { return _blocks; }
            }

            public int Bottom
            {
                get { return _bottom; }
                set { _bottom = value; }
            }

            public int Top
            {
                get { return _top; }
                set { _top = value; }
            }
        }
    }
}
