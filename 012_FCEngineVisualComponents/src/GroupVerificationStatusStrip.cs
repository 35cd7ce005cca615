/*
 * A status strip with caption and value labels for symbol state, document, page, verification
 * progress and field name, all built in InitializeComponent with text from resources. The
 * constructor builds the items, hooks TextChanged on the progress label, turns on _riseEvents, and
 * then inserts two separators. Whenever the progress text becomes non-empty, the handler rewrites
 * it through VERIFIED_PERCENT_TEMPLATE. _riseEvents keeps the handler from reacting to its own
 * write. Dispose unhooks that handler and releases components.
 */
namespace FCEngine.VisualComponents
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Derivs <see cref="StatusStrip"/> to have specific items inside for verification.
    /// </summary>
    internal class GroupVerificationStatusStrip : StatusStrip
    {
        #region Constants

            /// <summary>
            /// Used for <see cref="_verifiedToolStripStatus"/> TextChanged event.
            /// </summary>
            private const string VERIFIED_PERCENT_TEMPLATE = "{0} %";
            #endregion // Constants

        #region Fields

            /// <summary>
            /// The document name label, exposed through DocumentName.
            /// </summary>
            private ToolStripStatusLabel _documentNameToolStripStatusLabel;
            /// <summary>
            /// The value half of the field name pair, exposed as FieldName;
            /// _fieldNameToolStripStatusLabel is its caption and gets a left border.
            /// </summary>
            private ToolStripStatusLabel _fieldNameToolStripStatus;
            private ToolStripStatusLabel _fieldNameToolStripStatusLabel;
            private ToolStripStatusLabel _pageNameToolStripStatusLabel;
            private ToolStripStatusLabel _symbolStateToolStripStatus;
            private ToolStripStatusLabel _symbolStateToolStripStatusLabel;
            /// <summary>
            /// The progress value label; any non-empty text assigned to it gets the percent suffix.
            /// </summary>
            private ToolStripStatusLabel _verifiedToolStripStatus;
            private ToolStripStatusLabel _verifiedToolStripStatusLabel;
            /// <summary>
            /// Set to false while the handler writes Text, so the nested TextChanged it raises is
            /// ignored.
            /// </summary>
            private bool _riseEvents;
            private System.ComponentModel.IContainer components;
            #endregion // Fields

        #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="GroupVerificationStatusStrip"/> class.
            /// </summary>
            public GroupVerificationStatusStrip()
            {
                // Must run first, because the handler subscription and insertSeparators both use
                // labels created here.
                InitializeComponent();

                _verifiedToolStripStatus.TextChanged += new EventHandler(verifiedToolStripStatusTextChanged);
                // Set after the subscription so that the first real text change is formatted.
                _riseEvents = true;
                insertSeparators();
            }

            #endregion // Constructors

        #region Properties

            /// <summary>
            /// Gets document name <see cref="ToolStripStatusLabel"/>.
            /// </summary>
            public ToolStripStatusLabel DocumentName
            {
                get { return _documentNameToolStripStatusLabel; }
            }

            /// <summary>
            /// Gets field name <see cref="ToolStripStatusLabel"/>.
            /// </summary>
            public ToolStripStatusLabel FieldName
            {
                get { return _fieldNameToolStripStatus; }
            }

            /// <summary>
            /// Gets page name <see cref="ToolStripStatusLabel"/>.
            /// </summary>
            public ToolStripStatusLabel PageName
            {
                get { return _pageNameToolStripStatusLabel; }
            }

            /// <summary>
            /// Gets symbol state <see cref="ToolStripStatusLabel"/>.
            /// </summary>
            public ToolStripStatusLabel SymbolState
            {
                get { return _symbolStateToolStripStatus; }
            }

            /// <summary>
            /// Gets verification progress <see cref="ToolStripStatusLabel"/>.
            /// </summary>
            public ToolStripStatusLabel VerificationProgress
            {
                get { return _verifiedToolStripStatus; }
            }

            #endregion // Properties

        #region Methods

                /// <summary>
                /// Separators are inserted after SymbolState and PageName. The initial order is
                /// symbol-state caption(0), SymbolState(1), document(2), page(3), and so on. The
                /// first separator goes to index 2, which moves the page label to 4, so the second
                /// lookup happens after the first insert and places its separator at 5.
                /// </summary>
                private void insertSeparators()
                {
                    ToolStripSeparator separator = new ToolStripSeparator();
                    int indexAfter = Items.IndexOf(SymbolState);
                    Items.Insert(indexAfter + 1, separator);

                    separator = new ToolStripSeparator();
                    indexAfter = Items.IndexOf(PageName);
                    Items.Insert(indexAfter + 1, separator);
                }

        #region Events Handlers

                    /// <summary>
                    /// Setting "45" produces "45 %". Without the flag, the write inside this
                    /// handler would raise TextChanged again and append the suffix over and over.
                    /// Empty or null text is left as it is.
                    /// </summary>
                    private void verifiedToolStripStatusTextChanged(object sender, EventArgs e)
                    {
                        if (_riseEvents)
                        {
                            _riseEvents = false;

                            if (!string.IsNullOrEmpty(_verifiedToolStripStatus.Text))
                            {
                                _verifiedToolStripStatus.Text = string.Format(VERIFIED_PERCENT_TEMPLATE, _verifiedToolStripStatus.Text);
                            }

                            _riseEvents = true;
                        }
                    }

                #endregion // Events Handlers

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
            protected override void Dispose(bool disposing)
            {
                // The finally block makes base.Dispose run even if unhooking or disposing
                // components throws.
                try
                {
                    if (disposing && (components != null))
                    {
                        // The handler is removed only when disposing and components is non-null.
                        _verifiedToolStripStatus.TextChanged -= new EventHandler(verifiedToolStripStatusTextChanged);
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }

            #region Component Designer generated code
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            [System.Diagnostics.DebuggerStepThrough]
            private void InitializeComponent()
            {
            	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupVerificationStatusStrip));
                this._symbolStateToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
                this._symbolStateToolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
                this._documentNameToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
                this._pageNameToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
                this._verifiedToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
                this._verifiedToolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
                this._fieldNameToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
                this._fieldNameToolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
                this.SuspendLayout();

                this._symbolStateToolStripStatusLabel.Name = "_symbolStateToolStripStatusLabel";
                resources.ApplyResources(this._symbolStateToolStripStatusLabel, "_symbolStateToolStripStatusLabel");

                this._symbolStateToolStripStatus.Name = "_symbolStateToolStripStatus";
                resources.ApplyResources(this._symbolStateToolStripStatus, "_symbolStateToolStripStatus");

                this._documentNameToolStripStatusLabel.Name = "_documentNameToolStripStatusLabel";
                resources.ApplyResources(this._documentNameToolStripStatusLabel, "_documentNameToolStripStatusLabel");

                this._pageNameToolStripStatusLabel.Name = "_pageNameToolStripStatusLabel";
                resources.ApplyResources(this._pageNameToolStripStatusLabel, "_pageNameToolStripStatusLabel");

                this._verifiedToolStripStatusLabel.Name = "_verifiedToolStripStatusLabel";
                resources.ApplyResources(this._verifiedToolStripStatusLabel, "_verifiedToolStripStatusLabel");

                this._verifiedToolStripStatus.Name = "_verifiedToolStripStatus";
                resources.ApplyResources(this._verifiedToolStripStatus, "_verifiedToolStripStatus");

                this._fieldNameToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
                this._fieldNameToolStripStatusLabel.Name = "_fieldNameToolStripStatusLabel";
                resources.ApplyResources(this._fieldNameToolStripStatusLabel, "_fieldNameToolStripStatusLabel");

                this._fieldNameToolStripStatus.Name = "_fieldNameToolStripStatus";
                resources.ApplyResources(this._fieldNameToolStripStatus, "_fieldNameToolStripStatus");

                this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this._symbolStateToolStripStatusLabel,
                        this._symbolStateToolStripStatus,
                        this._documentNameToolStripStatusLabel,
                        this._pageNameToolStripStatusLabel,
                        this._verifiedToolStripStatusLabel,
                        this._verifiedToolStripStatus,
                        this._fieldNameToolStripStatusLabel,
                        this._fieldNameToolStripStatus});
                this.ResumeLayout(false);
            }
            #endregion // Component Designer generated code
        #endregion // Methods
    }
}
