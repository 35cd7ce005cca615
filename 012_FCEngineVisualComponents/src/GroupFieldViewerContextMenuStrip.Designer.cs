namespace FCEngine.VisualComponents
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;

    internal class GroupFieldViewerContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        private IContainer components = null;

        private System.Windows.Forms.ToolStripMenuItem _confirmAllToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem _confirmSelectedToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem _postponeAllToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem _postponeSelectedToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem _undoToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem _redoToolStripMenuItem;

        public GroupFieldViewerContextMenuStrip()
        {
            InitializeComponent();

            this.addItemKeyStrings();
        }

        [DebuggerNonUserCode]
        public GroupFieldViewerContextMenuStrip(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public System.Windows.Forms.ToolStripMenuItem ConfirmSelected
        {
            get { return _confirmSelectedToolStripMenuItem; }
        }

        public System.Windows.Forms.ToolStripMenuItem PostponeSelected
        {
            get { return _postponeSelectedToolStripMenuItem; }
        }

        public System.Windows.Forms.ToolStripMenuItem ConfirmAll
        {
            get { return _confirmAllToolStripMenuItem; }
        }

        public System.Windows.Forms.ToolStripMenuItem PostponeAll
        {
            get { return _postponeAllToolStripMenuItem; }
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
            PostponeSelected.ShortcutKeyDisplayString = Resources.Shortcuts.postpone_selected_shortcut;
            ConfirmSelected.ShortcutKeyDisplayString = Resources.Shortcuts.confirm_selected_shortcut;
            ConfirmAll.ShortcutKeyDisplayString = Resources.Shortcuts.confirm_all_shortcut;
            PostponeAll.ShortcutKeyDisplayString = Resources.Shortcuts.postpone_all_shortcut;
            Undo.ShortcutKeyDisplayString = Resources.Shortcuts.undo_shortcut;
            Redo.ShortcutKeyDisplayString = Resources.Shortcuts.redo_shortcut;
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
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

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupFieldViewerContextMenuStrip));
            this._confirmSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._postponeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._confirmAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._postponeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // _confirmSelectedToolStripMenuItem
            // 
            this._confirmSelectedToolStripMenuItem.Name = "_confirmSelectedToolStripMenuItem";
            resources.ApplyResources(this._confirmSelectedToolStripMenuItem, "_confirmSelectedToolStripMenuItem");
            // 
            // _postponeSelectedToolStripMenuItem
            // 
            this._postponeSelectedToolStripMenuItem.Name = "_postponeSelectedToolStripMenuItem";
            resources.ApplyResources(this._postponeSelectedToolStripMenuItem, "_postponeSelectedToolStripMenuItem");
            // 
            // _confirmAllToolStripMenuItem
            // 
            this._confirmAllToolStripMenuItem.Name = "_confirmAllToolStripMenuItem";
            resources.ApplyResources(this._confirmAllToolStripMenuItem, "_confirmAllToolStripMenuItem");
            // 
            // _postponeAllToolStripMenuItem
            // 
            this._postponeAllToolStripMenuItem.Name = "_postponeAllToolStripMenuItem";
            resources.ApplyResources(this._postponeAllToolStripMenuItem, "_postponeAllToolStripMenuItem");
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
            // GroupFieldViewerContextMenuStrip
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._confirmSelectedToolStripMenuItem,
            this._postponeSelectedToolStripMenuItem,
            this._confirmAllToolStripMenuItem,
            this._postponeAllToolStripMenuItem,
            this._undoToolStripMenuItem,
            this._redoToolStripMenuItem});
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion
    }
}
