namespace FCEngine.VisualComponents
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Status strip of the context verification: the field's state, its document and page, and
    /// the progress of the verification in percent.
    /// </summary>
    internal class ContextVerificationStatusStrip : StatusStrip
    {
        private const string VERIFIED_PERCENT_TEMPLATE = "{0} %";

        private ToolStripStatusLabel _fieldStateToolStripStatusLabel;
        private ToolStripStatusLabel _fieldStateToolStripStatus;
        private ToolStripStatusLabel _documentNameToolStripStatusLabel;
        private ToolStripStatusLabel _pageNameToolStripStatusLabel;
        private ToolStripStatusLabel _verifiedToolStripStatusLabel;
        private ToolStripStatusLabel _verifiedToolStripStatus;
        private bool _riseEvents;

        public ContextVerificationStatusStrip(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            _verifiedToolStripStatus.TextChanged += new EventHandler(verifiedToolStripStatusTextChanged);
            _riseEvents = true;
        }

        public ToolStripStatusLabel DocumentName
        {
            get { return _documentNameToolStripStatusLabel; }
        }

        public ToolStripStatusLabel FieldState
        {
            get { return _fieldStateToolStripStatus; }
        }

        public ToolStripStatusLabel PageName
        {
            get { return _pageNameToolStripStatusLabel; }
        }

        public ToolStripStatusLabel VerificationProgress
        {
            get { return _verifiedToolStripStatus; }
        }

        /// <summary>
        /// "42" becomes "42 %"; an empty text stays empty.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _verifiedToolStripStatus.TextChanged -= new EventHandler(verifiedToolStripStatusTextChanged);
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ContextVerificationStatusStrip));
            this._fieldStateToolStripStatusLabel = new ToolStripStatusLabel();
            this._fieldStateToolStripStatus = new ToolStripStatusLabel();
            this._documentNameToolStripStatusLabel = new ToolStripStatusLabel();
            this._pageNameToolStripStatusLabel = new ToolStripStatusLabel();
            this._verifiedToolStripStatusLabel = new ToolStripStatusLabel();
            this._verifiedToolStripStatus = new ToolStripStatusLabel();
            this.SuspendLayout();

            this._fieldStateToolStripStatusLabel.Name = "_fieldStateToolStripStatusLabel";
            resources.ApplyResources(this._fieldStateToolStripStatusLabel, "_fieldStateToolStripStatusLabel");

            this._fieldStateToolStripStatus.Name = "_fieldStateToolStripStatus";
            resources.ApplyResources(this._fieldStateToolStripStatus, "_fieldStateToolStripStatus");

            this._documentNameToolStripStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this._documentNameToolStripStatusLabel.Name = "_documentNameToolStripStatusLabel";
            resources.ApplyResources(this._documentNameToolStripStatusLabel, "_documentNameToolStripStatusLabel");

            this._pageNameToolStripStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this._pageNameToolStripStatusLabel.Name = "_pageNameToolStripStatusLabel";
            resources.ApplyResources(this._pageNameToolStripStatusLabel, "_pageNameToolStripStatusLabel");

            this._verifiedToolStripStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this._verifiedToolStripStatusLabel.Name = "_verifiedToolStripStatusLabel";
            resources.ApplyResources(this._verifiedToolStripStatusLabel, "_verifiedToolStripStatusLabel");

            this._verifiedToolStripStatus.Name = "_verifiedToolStripStatus";
            resources.ApplyResources(this._verifiedToolStripStatus, "_verifiedToolStripStatus");

            this.Items.AddRange(new ToolStripItem[] {
                    this._fieldStateToolStripStatusLabel,
                    this._fieldStateToolStripStatus,
                    this._documentNameToolStripStatusLabel,
                    this._pageNameToolStripStatusLabel,
                    this._verifiedToolStripStatusLabel,
                    this._verifiedToolStripStatus});
            this.ResumeLayout(false);
        }
    }
}
