using System;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Presents a checkmark group as the names of its checked checkmarks; the button (or a
    /// double click) opens ValueSelectionForm to choose them.
    /// </summary>
    internal class CheckmarkGroupFieldPresenter : FieldPresenterBase
    {
        private TextBox _textBoxFieldValue;
        private Button _buttonSelect;

        public CheckmarkGroupFieldPresenter(IField field, IDocument document, IUndoable undoRedo, IEngine engine)
        {
            _presenterState = PresenterState.Updating;

            InitializeComponent();

            Engine = engine;
            Document = document;
            UndoRedoStack = undoRedo;
            Field = field;

            _presenterState = PresenterState.Editing;
        }

        private void InitializeComponent()
        {
            _textBoxFieldValue = new TextBox();
            _buttonSelect = new Button();
            SuspendLayout();
            //
            // _textBoxFieldValue
            //
            _textBoxFieldValue.BackColor = SystemColors.Window;
            _textBoxFieldValue.Dock = DockStyle.Fill;
            _textBoxFieldValue.Name = "_textBoxFieldValue";
            _textBoxFieldValue.ReadOnly = true;
            _textBoxFieldValue.TabIndex = 0;
            _textBoxFieldValue.Click += textBoxFieldValue_Click;
            _textBoxFieldValue.DoubleClick += buttonSelect_Click;
            //
            // _buttonSelect
            //
            _buttonSelect.BackColor = SystemColors.Control;
            _buttonSelect.Dock = DockStyle.Right;
            _buttonSelect.Name = "_buttonSelect";
            _buttonSelect.Size = new Size(30, 20);
            _buttonSelect.TabIndex = 1;
            _buttonSelect.Text = "...";
            _buttonSelect.Click += buttonSelect_Click;
            //
            // CheckmarkGroupFieldPresenter
            //
            Controls.Add(_textBoxFieldValue);
            Controls.Add(_buttonSelect);
            MinimumSize = new Size(0, 34);
            Name = "CheckmarkGroupFieldPresenter";
            Size = new Size(250, 30);
            ResumeLayout(false);
            PerformLayout();
        }

        public override Control ContentControl
        {
            get { return _textBoxFieldValue; }
        }

        public override bool NeedUpdate
        {
            get { return _textBoxFieldValue.Text != selectedNames(); }
        }

        protected override void SetupControls()
        {
            _textBoxFieldValue.Text = selectedNames();
        }

        private string selectedNames()
        {
            return string.Join(", ", Array.ConvertAll(CheckmarkGroupFieldHelper.GetSelectedFields(Field), field => field.Name));
        }

        /// <summary>
        /// The choice made in the form and the rule check undo as one.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            if (Field.FieldDefinition.IsReadOnly)
            {
                return;
            }
            OnSelected(e);
            using (ValueSelectionForm form = new ValueSelectionForm(Field, Engine))
            {
                form.Text = Field.FieldDefinition.Caption;
                try
                {
                    _undoRedoSupport.BeginUndoGroup();
                    if (form.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        Document.CheckRules(Field);
                    }
                }
                finally
                {
                    _undoRedoSupport.EndUndoGroup();
                }
            }
            UpdateContent();
        }

        private void textBoxFieldValue_Click(object sender, EventArgs e)
        {
            if (_textBoxFieldValue.Focused)
            {
                OnSelected(e);
            }
        }
    }
}
