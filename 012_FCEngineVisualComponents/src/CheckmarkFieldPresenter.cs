/*
 * Shows a boolean field as a check box that fills the presenter, and keeps the box and the field
 * in step in both directions. SetupControls and UpdateContent copy the field value into the box.
 * The CheckedChanged handler copies user changes back into the field inside an undo group, then
 * runs the document rules. The shared _presenterState flag separates the two directions: changes
 * are written back only while it is Editing, and UpdateContent holds it at Updating while it
 * refreshes the box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal class CheckmarkFieldPresenter : FieldPresenterBase
    {
        private CheckBox _checkBoxFieldValue;

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if ((disposing && components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._checkBoxFieldValue = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            //_checkBoxFieldValue
            //
            this._checkBoxFieldValue.AutoSize = true;
            this._checkBoxFieldValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._checkBoxFieldValue.FlatAppearance.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this._checkBoxFieldValue.Location = new System.Drawing.Point(5, 5);
            this._checkBoxFieldValue.Name = "_checkBoxFieldValue";
            this._checkBoxFieldValue.Size = new System.Drawing.Size(73, 60);
            this._checkBoxFieldValue.TabIndex = 3;
            this._checkBoxFieldValue.UseVisualStyleBackColor = true;
            //
            //CheckmarkFieldPresenter
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._checkBoxFieldValue);
            this.Name = "CheckmarkFieldPresenter";
            this.Size = new System.Drawing.Size(83, 70);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public override bool NeedUpdate
        {
            get
            {
                // True when the box and the field disagree, for example when the box is checked
                // but the field value is false.
                return (_checkBoxFieldValue.Checked != Field.Value.AsBoolean);
            }
        }
        public override System.Windows.Forms.Control ContentControl
        {
            get
            {
                return _checkBoxFieldValue;
            }
        }

        protected override void SetupControls()
        {
            _checkBoxFieldValue.CheckState = Field.Value.AsBoolean ? CheckState.Checked : CheckState.Unchecked;
        }

        private void checkBoxFieldValue_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores changes the presenter made itself: during UpdateContent the state is
            // Updating, so refreshing the box does not write the same value back or open an undo
            // group.
            if (_presenterState == PresenterState.Editing)
            {
                try
                {
                    _undoRedoSupport.BeginUndoGroup();

                    Field.Value.AsBoolean = _checkBoxFieldValue.Checked;

                    Document.CheckRules(Field);
                }
                finally
                {
                    // The finally block closes the undo group even if the assignment or the rule
                    // check throws.
                    _undoRedoSupport.EndUndoGroup();
                }
            }
        }

        private void checkBoxFieldValue_Click(object sender, EventArgs e)
        {
            if (_checkBoxFieldValue.Focused)
            {
                base.OnSelected(e);
            }
        }

        public override void UpdateContent()
        {
            _presenterState = PresenterState.Updating;

            try
            {
                SetupControls();
            }
            finally
            {
                _presenterState = PresenterState.Editing;
            }
        }

        public CheckmarkFieldPresenter()
        {
            InitializeComponent();
            _checkBoxFieldValue.CheckedChanged += checkBoxFieldValue_CheckedChanged;
            _checkBoxFieldValue.Click += checkBoxFieldValue_Click;
        }

        public CheckmarkFieldPresenter(IField field, IDocument document, IUndoable undoRedo, IEngine engine) : this()
        {
            _presenterState = PresenterState.Updating;

            Engine = engine;

            Document = document;

            UndoRedoStack = undoRedo;

            Field = field;

            _presenterState = PresenterState.Editing;
        }
    }
}
