using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FCEngine.VisualComponents.TextFieldVerification.Commands;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Specifies whether text field presenter shows one line or many lines.
    /// </summary>
    internal enum TextFieldPresenterSizeType
    {
        /// <summary>
        /// The single line size.
        /// </summary>
        SingleLine,
        /// <summary>
        /// The multi line size.
        /// </summary>
        MultiLine
    }

    /// <summary>
    /// Control, that presents the Text Field for verification.
    /// </summary>
    internal class TextFieldPresenter : FieldPresenterBase
    {
        #region Static methods and fields

        /// <summary>
        /// Heights of the box for the two size types. The box starts at single-line height, which
        /// matches the default SingleLine value of _sizeType.
        /// </summary>
        private const Int32 SINGLE_LINE_HEIGHT = 18;
        private const Int32 MULTI_LINE_HEIGHT = 90;

        #endregion Static methods and fields

        #region Fields

        private IContainer components = null;
        private ThemedRichTextBox _themedRichTextBox;
        private TextFieldPresenterSizeType _sizeType;
        /// <summary>
        /// Snapshots of _textToVerify taken before each edit. Each snapshot pairs with one caret
        /// position in _undoPositions, and the redo stacks pair the same way. saveChanges clears
        /// all four.
        /// </summary>
        private Stack<IText> _stackToUndo = new Stack<IText>();
        private Stack<IText> _stackToRedo = new Stack<IText>();
        private Stack<int> _undoPositions = new Stack<int>();
        private Stack<int> _redoPositions = new Stack<int>();
        private Color _originColor;
        private int _selectionStart;
        private int _selectionLength;
        private Keys _lastPressedKey;
        private bool _holdControl;
        private bool _holdShift;
        /// <summary>
        /// Working copy of the field text. Edits change only this copy until saveChanges writes it
        /// back to the field.
        /// </summary>
        private IText _textToVerify;
        private int _undoPosition;

        #endregion Fields

        #region Construction and destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="TextFieldPresenter"/> class.
        /// </summary>
        /// <param name="field">The object corresponding to the field.</param>
        /// <param name="doc">The document.</param>
        /// <param name="undoRedo"><see cref="IUndoable"/> object to handle undo/redo support.</param>
        /// <param name="engine">The engine.</param>
        public TextFieldPresenter(IField field, IDocument doc, IUndoable undoRedo, IEngine engine)
        {
            // Updating makes themedRichTextBox_TextChanged ignore changes, so filling the box
            // during setup records no undo step.
            this._presenterState = PresenterState.Updating;

            this.InitializeComponent();

            this._themedRichTextBox.MouseWheel += this.themedRichTextBox_MouseWheel;
            this._themedRichTextBox.TextChanged += this.themedRichTextBox_TextChanged;
            this._themedRichTextBox.PreviewKeyDown += this.themedRichTextBox_PreviewKeyDown;
            this._themedRichTextBox.KeyUp += this.themedRichTextBox_KeyUp;
            this._themedRichTextBox.Leave += this.themedRichTextBox_Leave;
            this._themedRichTextBox.Enter += this.themedRichTextBox_Enter;
            this._themedRichTextBox.KeyPress += this.themedRichTextBox_KeyPress;
            this._themedRichTextBox.Click += this.themedRichTextBox_Click;

            this._originColor = this.ForeColor;

            // Copy the value so that typing leaves the field untouched until the changes are
            // saved.
            this._textToVerify = TextFieldHelper.CreateNewCopyFrom(field.Value.AsText, engine);
            this.Engine = engine;
            this.Document = doc;
            this.UndoRedoStack = undoRedo;
            this.Field = field;
            
            this._presenterState = PresenterState.Editing;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources for the <see cref="T:System.ComponentModel.Component"/> and its child controls.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Construction and destruction

        #region Methods

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this._themedRichTextBox = new ThemedRichTextBox();
            this.SuspendLayout();

            // _themedRichTextBox
            this._themedRichTextBox.Dock = DockStyle.Top;
            this._themedRichTextBox.Location = new Point(5, 5);
            this._themedRichTextBox.Name = "_themedRichTextBox";
            this._themedRichTextBox.Size = new Size(401, SINGLE_LINE_HEIGHT);
            this._themedRichTextBox.TabIndex = 0;
            this._themedRichTextBox.Text = "";

            // TextFieldPresenter
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._themedRichTextBox);
            this.Name = "TextFieldPresenter";
            this.Size = new Size(411, 83);
            this.ResumeLayout(false);
        }

        #region Overriden

        /// <summary>
        /// Gets a value indicating whether the verified text differs from the field value.
        /// </summary>
        public override Boolean NeedUpdate
        {
            get
            {
                // Compares the working copy with the field's current text, so this is true while
                // edits are unsaved.
                Boolean needUpdate = !TextFieldHelper.TextObjectsAreSame(this._textToVerify, this.Field.Value.AsText, this.Engine);

                return needUpdate;
            }
        }

        /// <summary>
        /// Gets the control that presents the content.
        /// </summary>
        public override Control ContentControl
        {
            get
            {
                return this._themedRichTextBox;
            }
        }

        #endregion Overriden

        /// <summary>
        /// Gets a value indicating whether [this undo].
        /// </summary>
        /// <value><c>true</c> if [this undo]; otherwise, <c>false</c>.</value>
        public Boolean CanUndo
        {
            get
            {
                return this._stackToUndo.Count > 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [this redo].
        /// </summary>
        /// <value><c>true</c> if [this redo]; otherwise, <c>false</c>.</value>
        public Boolean CanRedo
        {
            get
            {
                return this._stackToRedo.Count > 0;
            }
        }

        /// <summary>
        /// Gets or sets the size type.
        /// </summary>
        /// <value>The size type.</value>
        public TextFieldPresenterSizeType SizeType
        {
            get
            {
                return this._sizeType;
            }

            set
            {
                if (this._sizeType != value)
                {
                    this._sizeType = value;
                    // Resizing happens only on an actual change of size type.
                    this.resizeRichTextBox(this._sizeType);
                }
            }
        }

        #region Common

        /// <summary>
        /// Setups the controls.
        /// </summary>
        protected override void SetupControls()
        {
            this.drawSuspiciousChars();
            this.calculateSizeType();
        }

        /// <summary>
        /// Updates the content.
        /// </summary>
        /// <param name="mode">The mode of undo/redo support.</param>
        public void UpdateContent(UndoRedoMode mode)
        {
            this._presenterState = PresenterState.Updating;
            
            // Default reloads the working copy from the field and drops unsaved edits. Other modes
            // keep _textToVerify, which Undo and Redo have already replaced.
            if (mode == UndoRedoMode.Default)
            {
                this._textToVerify = TextFieldHelper.CreateNewCopyFrom(this.Field.Value.AsText, this.Engine);
            }

            this.drawSuspiciousChars();
            this.calculateSizeType();

            // Undo and Redo move the caret again after this call.
            this._themedRichTextBox.SelectionStart = 0;
            
            this._presenterState = PresenterState.Editing;
        }

        #region Undo/Redo support

        /// <summary>
        /// Undo changes in verified text for this <see cref="FCEngine.VisualComponents.TextFieldPresenter"/>.
        /// </summary>
        public void Undo()
        {
            // Callers check CanUndo first, because Pop on an empty Stack throws
            // InvalidOperationException.
            this._stackToRedo.Push(TextFieldHelper.CreateNewCopyFrom(this._textToVerify, this.Engine));
            this._textToVerify = this._stackToUndo.Pop();
            
            Int32 initialLength = this._themedRichTextBox.Text.Length;
            
            this.UpdateContent(UndoRedoMode.ByCharacter);
            
            Int32 resultLength = this._themedRichTextBox.Text.Length;
            Int32 difference = resultLength - initialLength;
            
            Int32 undoPosition = this._undoPositions.Pop();
            // Shifts the position by the length change. For example, with a text of 10 chars that
            // is 8 after undo, difference is -2, and an undo position of 5 is stored for redo as
            // 7.
            this._redoPositions.Push(undoPosition - difference);

            this._themedRichTextBox.SelectionStart = undoPosition;
        }

        /// <summary>
        /// Redo changes in verified text for this <see cref="FCEngine.VisualComponents.TextFieldPresenter"/>.
        /// </summary>
        public void Redo()
        {
            this._stackToUndo.Push(TextFieldHelper.CreateNewCopyFrom(this._textToVerify, this.Engine));
            this._textToVerify = this._stackToRedo.Pop();

            Int32 initialLength = this._themedRichTextBox.Text.Length;
            
            this.UpdateContent(UndoRedoMode.ByCharacter);

            Int32 resultLength = this._themedRichTextBox.Text.Length;
            Int32 difference = resultLength - initialLength;
            
            Int32 redoPosition = this._redoPositions.Pop();
            // Mirrors Undo: the stored position shifts by the length change this redo made.
            this._undoPositions.Push(redoPosition - difference);

            this._themedRichTextBox.SelectionStart = redoPosition;
        }

        #endregion Undo/Redo support

        /// <summary>
        /// Commits a changes.
        /// </summary>
        public void CommitChanges()
        {
            this.saveChanges();
        }

        /// <summary>
        /// Draw a text with suspicious simbols marked as red.
        /// </summary>
        private void drawSuspiciousChars()
        {
            // The box is rebuilt from _textToVerify each time, so any text typed into it must
            // already be applied by setText.
            this._themedRichTextBox.Clear();

            if (TextFieldHelper.TextHasUnverifiedCharacters(this._textToVerify, this.Engine))
            {
                // text has not verified chars
                ICharParams[] charParamsArr = TextFieldHelper.GetArrayOfCharParams(this._textToVerify, this.Engine);
                for (Int32 index = 0; index < charParamsArr.Length; index++)
                {
                    ICharParams charParams = charParamsArr[index];
                    if (charParams.NeedsVerification)
                    {
                        this._themedRichTextBox.SelectionColor = Color.Red;
                    }
                    else
                    {
                        this._themedRichTextBox.SelectionColor = this._originColor;
                    }

                    // After Clear each assignment appends at the caret, taking the colour set just
                    // before it.
                    this._themedRichTextBox.SelectedText = this._textToVerify.Text[index].ToString();
                }
            }
            else
            {
                // text has only verified chars
                this._themedRichTextBox.Text = this._textToVerify.Text;
            }
        }

        /// <summary>
        /// Calculates the size type of the text filed.
        /// </summary>
        private void calculateSizeType()
        {
            Size textSize = TextRenderer.MeasureText(this._themedRichTextBox.Text, this._themedRichTextBox.Font);
            // The box is multi-line if any one of these holds: more than one line, text wider than
            // the box, or the separator character the inline comment calls CharNewLine.
            if (this._themedRichTextBox.Lines.Length > 1 || textSize.Width > this._themedRichTextBox.Width
                || this._themedRichTextBox.Text.IndexOf((Char)0x2028) != -1/*CharNewLine*/)
            {
                this.SizeType = TextFieldPresenterSizeType.MultiLine;
            }
            else
            {
                this.SizeType = TextFieldPresenterSizeType.SingleLine;
            }
        }

        /// <summary>
        /// Resize rich text box, according with <see cref="TextFieldPresenterSizeType"/>.
        /// </summary>
        /// <param name="_sizeType"><see cref="TextFieldPresenterSizeType"/>.</param>
        private void resizeRichTextBox(TextFieldPresenterSizeType _sizeType)
        {
            if (_sizeType == TextFieldPresenterSizeType.SingleLine)
            {
                this._themedRichTextBox.Height = TextFieldPresenter.SINGLE_LINE_HEIGHT;
            }
            else
            {
                this._themedRichTextBox.Height = TextFieldPresenter.MULTI_LINE_HEIGHT;
            }
        }

        /// <summary>
        /// Sets the text.
        /// </summary>
        private void setText()
        {
            // Rebuilds the edit on the working copy from the length change and the selection
            // captured in PreviewKeyDown. deltaTextLength is old length minus new length.
            String textAfterEdit = this._themedRichTextBox.Text;
            Int32 selectionEnd = this._themedRichTextBox.SelectionStart;
            Int32 deltaTextLength = this._textToVerify.Length - textAfterEdit.Length;

            if (deltaTextLength > 0)
            {
                this.setTextAfterDelete(textAfterEdit, selectionEnd);
            }
            else if (deltaTextLength == 0)
            {
                // the same character was typed
                this._textToVerify.Delete(this._selectionStart, selectionEnd);
                // Same length means a selection was overtyped. For example, "abc" with "b"
                // selected and "x" typed gives "axc" with the caret at 2, so Delete(1, 2) is
                // followed by inserting "x" at 1.
                String sampleStr = textAfterEdit.Substring(this._selectionStart, selectionEnd - this._selectionStart);
                this._textToVerify.Insert(this.Engine.CreateText(sampleStr, null), this._selectionStart);
            }
            else
            {
                if (this._selectionLength > 0)
                {
                    // delete text having selected with whitespaces 
                    this._textToVerify.Delete(this._selectionStart, this._selectionStart + this._selectionLength);
                }

                // Text grew. For example, "abc" with the caret at 1 and "xy" pasted gives "axybc"
                // with the caret at 3, so Substring(1, 2) yields "xy".
                String str = textAfterEdit.Substring(this._selectionStart, selectionEnd - this._selectionStart);
                this._textToVerify.Insert(this.Engine.CreateText(str, null), this._selectionStart);
            }
        }

        /// <summary>
        /// Sets the text after delete, such as removing selected text and backspace.
        /// </summary>
        /// <param name="textAfterEdit">The text after edit.</param>
        /// <param name="selectionEnd">The selection end.</param>
        private void setTextAfterDelete(String textAfterEdit, Int32 selectionEnd)
        {
            // No selection means Backspace or Delete removed one character.
            if (this._selectionLength == 0)
            {
                this._selectionLength = this._textToVerify.Length - textAfterEdit.Length;
            }

            // The caret moved back past the old start, so Backspace was pressed. For example,
            // "abc" with the caret at 2 gives "ac" with the caret at 1, and Delete(1, 2) removes
            // "b".
            if (selectionEnd < this._selectionStart)
            {
                // user removed symbol back
                this._textToVerify.Delete(selectionEnd, selectionEnd + this._selectionLength);
            }
            else
            {
                this._textToVerify.Delete(this._selectionStart, this._selectionStart + this._selectionLength);
            }

            // A selection of several characters can be replaced by something shorter. After the
            // delete, the replacement is re-inserted from the clipboard or from the one typed
            // character.
            if (this._selectionLength > 1)
            {
                if ((this._holdControl && this._lastPressedKey == Keys.V)
                    || (this._holdShift && this._lastPressedKey == Keys.Insert && Clipboard.ContainsText()))
                {
                    // paste text
                    String textToPast = Clipboard.GetText();
                    this._textToVerify.Insert(this.Engine.CreateText(textToPast, null), this._selectionStart);
                }
                else if (this._lastPressedKey != Keys.Back
                    && this._lastPressedKey != Keys.Delete
                    && (!this._holdControl || this._lastPressedKey != Keys.X))
                {
                    // something was typed
                    String sampleStr = textAfterEdit.Substring(this._selectionStart, 1);
                    this._textToVerify.Insert(this.Engine.CreateText(sampleStr, null), this._selectionStart);
                }
            }
        }

        /// <summary>
        /// Saves the changes.
        /// </summary>
        private void saveChanges()
        {
            // The presenter's own history is dropped on every save, even when nothing changed.
            this._stackToUndo.Clear();
            this._stackToRedo.Clear();
            this._undoPositions.Clear();
            this._redoPositions.Clear();
            
            if (!TextFieldHelper.TextObjectsAreSame(this._textToVerify, this.Field.Value.AsText, this.Engine))
            {
                try
                {
                    // The delete, insert and rule check form one group, and finally closes the
                    // group even if CheckRules throws.
                    this._undoRedoSupport.BeginUndoGroup();
                    
                    // HandleEvents is off only for the delete and back on before the insert. The
                    // rule errors the delete gives show the emptied field: the edit is kept aside.
                    IText textToSave = this._textToVerify;
                    this.HandleEvents = false;
                    this.Field.Value.AsText.Delete(0, this.Field.Value.AsText.Length);
                    this.HandleEvents = true;
                    this.Field.Value.AsText.Insert(textToSave, 0);

                    this.Document.CheckRules(this.Field);
                }
                finally
                {
                    this._undoRedoSupport.EndUndoGroup();
                }
            }
        }

        #endregion Common

        #region Events

        /// <summary>
        /// Handles the TextChanged event of the themedRichTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void themedRichTextBox_TextChanged(object sender, EventArgs e)
        {
            // Editing is set by PreviewKeyDown. Entering the box and redrawing set Updating, so
            // only keyboard edits made after entering are recorded.
            if (this._presenterState == PresenterState.Editing)
            {
                // Snapshot before setText changes the working copy. The paired position is the
                // selection end captured at the key press.
                this._stackToUndo.Push(TextFieldHelper.CreateNewCopyFrom(this._textToVerify, this.Engine));
                this._undoPositions.Push(this._undoPosition);
                this._stackToRedo.Clear();
                this._redoPositions.Clear();

                // Read before the redraw, which clears and refills the box and moves the caret.
                Int32 selectionStart = this._themedRichTextBox.SelectionStart;
                this.setText();
                // The size type is decided from the box text after the edit and before it is
                // redrawn.
                this.calculateSizeType();

                this._presenterState = PresenterState.Updating;
                this.drawSuspiciousChars();
                this._themedRichTextBox.SelectionStart = selectionStart;
                this._presenterState = PresenterState.Editing;

                // The box's built-in undo buffer would hold the redraw steps. Undo goes through
                // the presenter's stacks instead.
                this._themedRichTextBox.ClearUndo();
            }
        }

        /// <summary>
        /// Handles the MouseWheel event of the themedRichTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void themedRichTextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            this.OnMouseWheelScroll(sender, e);
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the themedRichTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void themedRichTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Captured before the key changes the text. setText compares the new text against
            // these values.
            this._selectionStart = this._themedRichTextBox.SelectionStart;
            this._undoPosition = this._themedRichTextBox.SelectionStart + this._themedRichTextBox.SelectionLength;
            this._selectionLength = this._themedRichTextBox.SelectionLength;
            this._lastPressedKey = e.KeyCode;
            this._holdControl = e.Control;
            this._holdShift = e.Shift;

            this._presenterState = PresenterState.Editing;
        }

        /// <summary>
        /// Handles the KeyUp event of the themedRichTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void themedRichTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Refreshes the modifier flags when a key is released, so a later edit does not see a
            // stale Control or Shift.
            this._holdControl = e.Control;
            this._holdShift = e.Shift;
        }

        /// <summary>
        /// Handles the KeyPress event of the themedRichTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void themedRichTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t') // skip TAB
            {
                // Handled keeps the tab character out of the text.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the themedRichTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void themedRichTextBox_Click(object sender, EventArgs e)
        {
            // OnSelected is raised only when the box has focus.
            if (this._themedRichTextBox.Focused)
            {
                this.OnSelected(e);
            }
        }

        /// <summary>
        /// Handles the Enter event of the themedRichTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void themedRichTextBox_Enter(object sender, EventArgs e)
        {
            // Stays Updating until the first key press.
            this._presenterState = PresenterState.Updating;
        }

        /// <summary>
        /// Handles the Leave event of the themedRichTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void themedRichTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the edits to the field.
            this.saveChanges();
        }

        #endregion Events

        #endregion Methods
    }
}
