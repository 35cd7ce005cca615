/*
 * Builds a context menu of two field actions, two navigation actions and undo/redo, split into
 * three groups by separators. InitializeComponent applies the item texts and other properties from
 * this class's resources; the constructor then sets each item's shortcut hint from the Shortcuts
 * resources. The items are exposed through read-only properties so the owner can attach handlers.
 * A ShortcutKeyDisplayString is display text only and binds no key.
 */
namespace FCEngine.VisualComponents
{
    using System.ComponentModel;
    using System.Diagnostics;

    /// <summary>
    /// Context menu of the field viewer in the context verification. Item texts come from
    /// resources, the shortcut hints from the Shortcuts resources.
    /// </summary>
    internal class VerificationFieldViewerContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        private IContainer components = null;

        private System.Windows.Forms.ToolStripMenuItem _confirmFieldToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem _postponeFieldToolStripMenuItem;

        private System.Windows.Forms.ToolStripSeparator _toolStripSeparator1;

        private System.Windows.Forms.ToolStripMenuItem _nextUnconfidentToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem _previousUnconfidentToolStripMenuItem;

        private System.Windows.Forms.ToolStripSeparator _toolStripSeparator2;

        private System.Windows.Forms.ToolStripMenuItem _undoToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem _redoToolStripMenuItem;

        public VerificationFieldViewerContextMenuStrip()
        {
            InitializeComponent();

            // Runs after InitializeComponent because the items must exist, and it overrides any
            // hint text the resources may have applied.
            this.addItemKeyStrings();
        }

        public System.Windows.Forms.ToolStripMenuItem ConfirmField
        {
            get { return _confirmFieldToolStripMenuItem; }
        }

        public System.Windows.Forms.ToolStripMenuItem PostponeField
        {
            get { return _postponeFieldToolStripMenuItem; }
        }

        public System.Windows.Forms.ToolStripMenuItem NextUnconfident
        {
            get { return _nextUnconfidentToolStripMenuItem; }
        }

        public System.Windows.Forms.ToolStripMenuItem PreviousUnconfident
        {
            get { return _previousUnconfidentToolStripMenuItem; }
        }

        public System.Windows.Forms.ToolStripMenuItem Undo
        {
            get { return _undoToolStripMenuItem; }
        }

        public System.Windows.Forms.ToolStripMenuItem Redo
        {
            get { return _redoToolStripMenuItem; }
        }

        private void addItemKeyStrings()
        {
            ConfirmField.ShortcutKeyDisplayString = Resources.Shortcuts.confirm_all_shortcut;
            PostponeField.ShortcutKeyDisplayString = Resources.Shortcuts.postpone_all_shortcut;
            NextUnconfident.ShortcutKeyDisplayString = Resources.Shortcuts.next_unconfident_shortcut;
            PreviousUnconfident.ShortcutKeyDisplayString = Resources.Shortcuts.previous_unconfident_shortcut;
            Undo.ShortcutKeyDisplayString = Resources.Shortcuts.undo_shortcut;
            Redo.ShortcutKeyDisplayString = Resources.Shortcuts.redo_shortcut;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Contained components are disposed only on an explicit Dispose; the base runs in
                // finally even if that throws.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The debugger steps over this method instead of into it.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerificationFieldViewerContextMenuStrip));
            this._confirmFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._postponeFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._nextUnconfidentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._previousUnconfidentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // _confirmFieldToolStripMenuItem
            // 
            this._confirmFieldToolStripMenuItem.Name = "_confirmFieldToolStripMenuItem";
            resources.ApplyResources(this._confirmFieldToolStripMenuItem, "_confirmFieldToolStripMenuItem");
            // 
            // _postponeFieldToolStripMenuItem
            // 
            this._postponeFieldToolStripMenuItem.Name = "_postponeFieldToolStripMenuItem";
            resources.ApplyResources(this._postponeFieldToolStripMenuItem, "_postponeFieldToolStripMenuItem");
            // 
            // _toolStripSeparator1
            // 
            this._toolStripSeparator1.Name = "_toolStripSeparator1";
            // 
            // _nextUnconfidentToolStripMenuItem
            // 
            this._nextUnconfidentToolStripMenuItem.Name = "_nextUnconfidentToolStripMenuItem";
            resources.ApplyResources(this._nextUnconfidentToolStripMenuItem, "_nextUnconfidentToolStripMenuItem");
            // 
            // _previousUnconfidentToolStripMenuItem
            // 
            this._previousUnconfidentToolStripMenuItem.Name = "_previousUnconfidentToolStripMenuItem";
            resources.ApplyResources(this._previousUnconfidentToolStripMenuItem, "_previousUnconfidentToolStripMenuItem");
            // 
            // _toolStripSeparator2
            // 
            this._toolStripSeparator2.Name = "_toolStripSeparator2";
            // 
            // _undoToolStripMenuItem
            // 
            this._undoToolStripMenuItem.Name = "_undoToolStripMenuItem";
            resources.ApplyResources(this._undoToolStripMenuItem, "_undoToolStripMenuItem");
            // 
            // _redoToolStripMenuItem
            // 
            this._redoToolStripMenuItem.Name = "_redoToolStripMenuItem";
            resources.ApplyResources(this._redoToolStripMenuItem, "_redoToolStripMenuItem");
            // 
            // VerificationFieldViewerContextMenuStrip
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._confirmFieldToolStripMenuItem,
            this._postponeFieldToolStripMenuItem,
            this._toolStripSeparator1,
            this._nextUnconfidentToolStripMenuItem,
            this._previousUnconfidentToolStripMenuItem,
            this._toolStripSeparator2,
            this._undoToolStripMenuItem,
            this._redoToolStripMenuItem});
            this.ResumeLayout(false);
        }

        #endregion
    }
}
