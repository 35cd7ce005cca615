/*
 * A base UserControl that presents one engine field. Setting Field stores it and calls
 * SetupControls; for a read-only field it then makes ContentControl read-only if that is a
 * RichTextBox, or disables it otherwise. ConnectRuleError sets a balloon tooltip with the error
 * text on ContentControl and triggers a repaint, in which OnPaint draws a red dashed border around
 * ContentControl; DisconnectRuleError removes both. Tab and Shift+Tab are caught before child
 * controls see them and become Navigating events, and entering the control raises Selected.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace FCEngine.VisualComponents
{
    internal partial class FieldPresenterBase : UserControl
    {
        #region Public Constants
        /// <summary>
        /// Pen width in pixels of the red error border that OnPaint draws around ContentControl and
        /// its padding.
        /// </summary>
        public const int BORDER_THICKNESS = 3;
        #endregion

        #region Protected Instance Fields

        private IContainer components;
        protected ToolTip _ruleErrorToolTip;

        protected PresenterState _presenterState;

        #endregion

        #region Private Instance Fileds
        private bool _hasRuleErrors;
        #endregion

        #region Public Instance Properties
        private bool _handleEvents = true;

        protected IUndoable _undoRedoSupport;

        #endregion

        #region Protected Instance Fields

        private IDocument _document;

        private IField _field;
        private IEngine _engine;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FieldPresenterBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Name = "FieldPresenterBase";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(247, 31);
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructors

        public FieldPresenterBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs InitializeComponent first, then requires a non-null engine.
        /// </summary>
        public FieldPresenterBase(IEngine engine)
            : this()
        {
            if (engine == null)
                throw new ArgumentNullException("engine");

            Engine = engine;
        }

        #endregion

        #region Public Events

        public event EventHandler<NavigateEventArgs> Navigating;
        public event EventHandler Selected;
        #endregion

        #region Protected Instance Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IEngine Engine
        {
            get
            {
                return _engine;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("Engine");

                _engine = value;
            }
        }

        public virtual IField Field
        {
            get
            {
                return _field;
            }
            // A null value is ignored, so the field cannot be cleared through this setter.
            // SetupControls runs before the read-only check, so for a read-only field
            // ContentControl must exist by then.
            set
            {
                if (value != null)
                {
                    _field = value;
                    SetupControls();

                    if (_field.FieldDefinition.IsReadOnly)
                    {
                        // A read-only RichTextBox stays enabled, while any other content control
                        // is disabled.
                        RichTextBox rtBox = ContentControl as RichTextBox;
                        if (rtBox != null)
                            rtBox.ReadOnly = true;
                        else
                            ContentControl.Enabled = false;
                    }
                }
            }
        }

        public virtual IDocument Document
        {
            get
            {
                return _document;
            }
            protected set
            {
                _document = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IUndoable UndoRedoStack
        {
            get
            {
                return _undoRedoSupport;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("UndoRedoStack");

                _undoRedoSupport = value;
            }
        }

        public bool HandleEvents
        {
            get
            {
                return _handleEvents;
            }
            set
            {
                _handleEvents = value;
            }
        }

        public bool HasRuleErrors
        {
            get
            {
                return _hasRuleErrors;
            }
        }

        public virtual System.Windows.Forms.Control ContentControl { get; set; }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            if (Field == null)
                return base.ToString();

            // Prints the type name, the full field name and the value's string, or the word null
            // when the field has no value.
            if (Field.Value != null)
                return String.Format("Type: {0}, Field: {1}, Value: {2}", GetType().Name, Field.FullName,
                    Field.Value.AsString);
            else
                return String.Format("Type: {0}, Field: {1}, null", GetType().Name, Field.FullName);
        }
        #endregion

        #region Protected Instance Methods

        protected virtual void OnSelected(EventArgs e)
        {
            if (Selected != null)
                Selected(this, e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            OnSelected(e);
        }

        /// <summary>
        /// Its signature matches a MouseWheel handler, so it can be attached to child controls to
        /// pass their wheel events to this control's own handling.
        /// </summary>
        protected virtual void OnMouseWheelScroll(object sender, MouseEventArgs e)
        {
            OnMouseWheel(e);
        }
        #endregion

        #region ConnectError/DisconnectError
        /// <summary>
        /// One ToolTip is created and reused, so a later error replaces the text on ContentControl.
        /// Invalidate makes OnPaint draw the red border.
        /// </summary>
        public void ConnectRuleError(IRuleError error)
        {
            _hasRuleErrors = true;

            if (_ruleErrorToolTip == null)
                _ruleErrorToolTip = new ToolTip();
            _ruleErrorToolTip.ShowAlways = true;
            _ruleErrorToolTip.IsBalloon = true;
            _ruleErrorToolTip.SetToolTip(ContentControl, error.Text);

            Invalidate();
        }

        /// <summary>
        /// RemoveAll clears the tooltip texts but keeps the ToolTip object for a later
        /// ConnectRuleError.
        /// </summary>
        public void DisconnectRuleError()
        {
            _hasRuleErrors = false;

            if (_ruleErrorToolTip != null)
                _ruleErrorToolTip.RemoveAll();

            Invalidate();
        }
        #endregion


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_hasRuleErrors)
                using (Pen pen = new Pen(Color.Red, BORDER_THICKNESS))
                {
                    // Extends ContentControl's bounds by the padding. For example, content bounds
                    // (5,5,200,20) with Padding 5 give the rectangle (0,0,209,29).
                    Rectangle testBorderRect = new Rectangle(ContentControl.Bounds.Left - Padding.Left,
                        ContentControl.Bounds.Top - Padding.Top,
                        ContentControl.Bounds.Width + Padding.Right * 2 - 1,
                        ContentControl.Bounds.Height + Padding.Bottom * 2 - 1);

                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                    e.Graphics.DrawRectangle(pen, testBorderRect);
                }
        }

        #region Protected Methods

        /// <summary>
        /// ProcessCmdKey runs before the focused child handles the key, and returning true marks
        /// Tab as handled. Shift+Tab raises Navigating with false, and Tab raises it with true.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Shift | Keys.Tab))
            {
                OnNavigating(new NavigateEventArgs(false));
                return true;
            }
            else if (keyData == Keys.Tab)
            {
                OnNavigating(new NavigateEventArgs(true));
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        protected void OnNavigating(NavigateEventArgs args)
        {
            if (Navigating != null)
                Navigating(this, args);
        }
    }
}
