using System.Collections.Generic;

using System.Windows.Forms;
using FCEngine.VisualComponents.Resources;
using System.ComponentModel;

namespace FCEngine.VisualComponents
{
    internal class ContextVerificationMenuStrip : MenuStrip
    {
        private IContainer components;

        private System.Windows.Forms.ToolStripMenuItem _breakToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _characterImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _confirmFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _deferFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _deleteSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _fieldDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _fieldImageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _fieldImageOnBottomMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _fieldImageOnTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _fieldImageShowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _fullScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _mergeBlocksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _nextFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _nextUnconfidentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _previousFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _previousUnconfidentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _showSpecialSymbolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _statusSrtipToggleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _symbolSizeBiggestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _symbolSizeBigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _symbolSizeNormalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _symbolSizeSmallestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _symbolSizeSmallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _symbolSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _toolSrtipToggleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _verificationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem _zoomOutToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                    this.components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextVerificationMenuStrip));
            this._verificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._confirmFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._deferFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._nextUnconfidentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._previousUnconfidentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._nextFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._previousFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._fieldDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._characterImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this._showSpecialSymbolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._fieldImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._fieldImageShowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._fieldImageOnTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._fieldImageOnBottomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this._zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this._toolSrtipToggleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._statusSrtipToggleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._symbolSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._symbolSizeBiggestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._symbolSizeBigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._symbolSizeNormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._symbolSizeSmallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._symbolSizeSmallestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this._fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this._cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this._deleteSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this._selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this._breakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._mergeBlocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // _verificationToolStripMenuItem
            // 
            this._verificationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._confirmFieldToolStripMenuItem,
            this._deferFieldToolStripMenuItem,
            this.ToolStripSeparator1,
            this._nextUnconfidentToolStripMenuItem,
            this._previousUnconfidentToolStripMenuItem,
            this.ToolStripSeparator2,
            this._nextFieldToolStripMenuItem,
            this._previousFieldToolStripMenuItem});
            this._verificationToolStripMenuItem.Name = "_verificationToolStripMenuItem";
            resources.ApplyResources(this._verificationToolStripMenuItem, "_verificationToolStripMenuItem");
            // 
            // _confirmFieldToolStripMenuItem
            // 
            this._confirmFieldToolStripMenuItem.Name = "_confirmFieldToolStripMenuItem";
            resources.ApplyResources(this._confirmFieldToolStripMenuItem, "_confirmFieldToolStripMenuItem");
            // 
            // _deferFieldToolStripMenuItem
            // 
            this._deferFieldToolStripMenuItem.Name = "_deferFieldToolStripMenuItem";
            resources.ApplyResources(this._deferFieldToolStripMenuItem, "_deferFieldToolStripMenuItem");
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            resources.ApplyResources(this.ToolStripSeparator1, "ToolStripSeparator1");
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
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            resources.ApplyResources(this.ToolStripSeparator2, "ToolStripSeparator2");
            // 
            // _nextFieldToolStripMenuItem
            // 
            this._nextFieldToolStripMenuItem.Name = "_nextFieldToolStripMenuItem";
            resources.ApplyResources(this._nextFieldToolStripMenuItem, "_nextFieldToolStripMenuItem");
            // 
            // _previousFieldToolStripMenuItem
            // 
            this._previousFieldToolStripMenuItem.Name = "_previousFieldToolStripMenuItem";
            resources.ApplyResources(this._previousFieldToolStripMenuItem, "_previousFieldToolStripMenuItem");
            // 
            // _viewToolStripMenuItem
            // 
            this._viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fieldDataToolStripMenuItem,
            this._fieldImageMenuItem,
            this.ToolStripSeparator8,
            this._toolSrtipToggleToolStripMenuItem,
            this._statusSrtipToggleToolStripMenuItem,
            this.ToolStripSeparator4,
            this._symbolSizeToolStripMenuItem,
            this.ToolStripSeparator12,
            this._fullScreenToolStripMenuItem});
            this._viewToolStripMenuItem.Name = "_viewToolStripMenuItem";
            resources.ApplyResources(this._viewToolStripMenuItem, "_viewToolStripMenuItem");
            // 
            // _fieldDataToolStripMenuItem
            // 
            this._fieldDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._characterImagesToolStripMenuItem,
            this.ToolStripSeparator9,
            this._showSpecialSymbolsToolStripMenuItem});
            this._fieldDataToolStripMenuItem.Name = "_fieldDataToolStripMenuItem";
            resources.ApplyResources(this._fieldDataToolStripMenuItem, "_fieldDataToolStripMenuItem");
            // 
            // _characterImagesToolStripMenuItem
            // 
            this._characterImagesToolStripMenuItem.Checked = true;
            this._characterImagesToolStripMenuItem.CheckOnClick = true;
            this._characterImagesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this._characterImagesToolStripMenuItem.Name = "_characterImagesToolStripMenuItem";
            resources.ApplyResources(this._characterImagesToolStripMenuItem, "_characterImagesToolStripMenuItem");
            // 
            // ToolStripSeparator9
            // 
            this.ToolStripSeparator9.Name = "ToolStripSeparator9";
            resources.ApplyResources(this.ToolStripSeparator9, "ToolStripSeparator9");
            // 
            // _showSpecialSymbolsToolStripMenuItem
            // 
            this._showSpecialSymbolsToolStripMenuItem.CheckOnClick = true;
            this._showSpecialSymbolsToolStripMenuItem.Name = "_showSpecialSymbolsToolStripMenuItem";
            resources.ApplyResources(this._showSpecialSymbolsToolStripMenuItem, "_showSpecialSymbolsToolStripMenuItem");
            // 
            // _fieldImageMenuItem
            // 
            this._fieldImageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fieldImageShowMenuItem,
            this._fieldImageOnTopMenuItem,
            this._fieldImageOnBottomMenuItem,
            this.toolStripSeparator11,
            this._zoomInToolStripMenuItem,
            this._zoomOutToolStripMenuItem});
            this._fieldImageMenuItem.Name = "_fieldImageMenuItem";
            resources.ApplyResources(this._fieldImageMenuItem, "_fieldImageMenuItem");
            // 
            // _fieldImageShowMenuItem
            // 
            this._fieldImageShowMenuItem.Name = "_fieldImageShowMenuItem";
            resources.ApplyResources(this._fieldImageShowMenuItem, "_fieldImageShowMenuItem");
            // 
            // _fieldImageOnTopMenuItem
            // 
            this._fieldImageOnTopMenuItem.Name = "_fieldImageOnTopMenuItem";
            resources.ApplyResources(this._fieldImageOnTopMenuItem, "_fieldImageOnTopMenuItem");
            // 
            // _fieldImageOnBottomMenuItem
            // 
            this._fieldImageOnBottomMenuItem.Name = "_fieldImageOnBottomMenuItem";
            resources.ApplyResources(this._fieldImageOnBottomMenuItem, "_fieldImageOnBottomMenuItem");
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // _zoomInToolStripMenuItem
            // 
            this._zoomInToolStripMenuItem.Name = "_zoomInToolStripMenuItem";
            resources.ApplyResources(this._zoomInToolStripMenuItem, "_zoomInToolStripMenuItem");
            // 
            // _zoomOutToolStripMenuItem
            // 
            this._zoomOutToolStripMenuItem.Name = "_zoomOutToolStripMenuItem";
            resources.ApplyResources(this._zoomOutToolStripMenuItem, "_zoomOutToolStripMenuItem");
            // 
            // ToolStripSeparator8
            // 
            this.ToolStripSeparator8.Name = "ToolStripSeparator8";
            resources.ApplyResources(this.ToolStripSeparator8, "ToolStripSeparator8");
            // 
            // _toolSrtipToggleToolStripMenuItem
            // 
            this._toolSrtipToggleToolStripMenuItem.Checked = true;
            this._toolSrtipToggleToolStripMenuItem.CheckOnClick = true;
            this._toolSrtipToggleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this._toolSrtipToggleToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._toolSrtipToggleToolStripMenuItem.Name = "_toolSrtipToggleToolStripMenuItem";
            resources.ApplyResources(this._toolSrtipToggleToolStripMenuItem, "_toolSrtipToggleToolStripMenuItem");
            // 
            // _statusSrtipToggleToolStripMenuItem
            // 
            this._statusSrtipToggleToolStripMenuItem.Checked = true;
            this._statusSrtipToggleToolStripMenuItem.CheckOnClick = true;
            this._statusSrtipToggleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this._statusSrtipToggleToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._statusSrtipToggleToolStripMenuItem.Name = "_statusSrtipToggleToolStripMenuItem";
            resources.ApplyResources(this._statusSrtipToggleToolStripMenuItem, "_statusSrtipToggleToolStripMenuItem");
            // 
            // ToolStripSeparator4
            // 
            this.ToolStripSeparator4.Name = "ToolStripSeparator4";
            resources.ApplyResources(this.ToolStripSeparator4, "ToolStripSeparator4");
            // 
            // _symbolSizeToolStripMenuItem
            // 
            this._symbolSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._symbolSizeBiggestToolStripMenuItem,
            this._symbolSizeBigToolStripMenuItem,
            this._symbolSizeNormalToolStripMenuItem,
            this._symbolSizeSmallToolStripMenuItem,
            this._symbolSizeSmallestToolStripMenuItem});
            this._symbolSizeToolStripMenuItem.Name = "_symbolSizeToolStripMenuItem";
            resources.ApplyResources(this._symbolSizeToolStripMenuItem, "_symbolSizeToolStripMenuItem");
            // 
            // _symbolSizeBiggestToolStripMenuItem
            // 
            this._symbolSizeBiggestToolStripMenuItem.CheckOnClick = true;
            this._symbolSizeBiggestToolStripMenuItem.Name = "_symbolSizeBiggestToolStripMenuItem";
            resources.ApplyResources(this._symbolSizeBiggestToolStripMenuItem, "_symbolSizeBiggestToolStripMenuItem");
            // 
            // _symbolSizeBigToolStripMenuItem
            // 
            this._symbolSizeBigToolStripMenuItem.CheckOnClick = true;
            this._symbolSizeBigToolStripMenuItem.Name = "_symbolSizeBigToolStripMenuItem";
            resources.ApplyResources(this._symbolSizeBigToolStripMenuItem, "_symbolSizeBigToolStripMenuItem");
            // 
            // _symbolSizeNormalToolStripMenuItem
            // 
            this._symbolSizeNormalToolStripMenuItem.CheckOnClick = true;
            this._symbolSizeNormalToolStripMenuItem.Name = "_symbolSizeNormalToolStripMenuItem";
            resources.ApplyResources(this._symbolSizeNormalToolStripMenuItem, "_symbolSizeNormalToolStripMenuItem");
            // 
            // _symbolSizeSmallToolStripMenuItem
            // 
            this._symbolSizeSmallToolStripMenuItem.CheckOnClick = true;
            this._symbolSizeSmallToolStripMenuItem.Name = "_symbolSizeSmallToolStripMenuItem";
            resources.ApplyResources(this._symbolSizeSmallToolStripMenuItem, "_symbolSizeSmallToolStripMenuItem");
            // 
            // _symbolSizeSmallestToolStripMenuItem
            // 
            this._symbolSizeSmallestToolStripMenuItem.CheckOnClick = true;
            this._symbolSizeSmallestToolStripMenuItem.Name = "_symbolSizeSmallestToolStripMenuItem";
            resources.ApplyResources(this._symbolSizeSmallestToolStripMenuItem, "_symbolSizeSmallestToolStripMenuItem");
            // 
            // ToolStripSeparator12
            // 
            this.ToolStripSeparator12.Name = "ToolStripSeparator12";
            resources.ApplyResources(this.ToolStripSeparator12, "ToolStripSeparator12");
            // 
            // _fullScreenToolStripMenuItem
            // 
            this._fullScreenToolStripMenuItem.CheckOnClick = true;
            this._fullScreenToolStripMenuItem.Name = "_fullScreenToolStripMenuItem";
            resources.ApplyResources(this._fullScreenToolStripMenuItem, "_fullScreenToolStripMenuItem");
            // 
            // _editToolStripMenuItem
            // 
            this._editToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._undoToolStripMenuItem,
            this._redoToolStripMenuItem,
            this.ToolStripSeparator10,
            this._cutToolStripMenuItem,
            this._copyToolStripMenuItem,
            this._pasteToolStripMenuItem,
            this.ToolStripSeparator7,
            this._deleteSelectedToolStripMenuItem,
            this.ToolStripSeparator5,
            this._selectAllToolStripMenuItem,
            this.ToolStripSeparator6,
            this._breakToolStripMenuItem,
            this._mergeBlocksToolStripMenuItem});
            this._editToolStripMenuItem.Name = "_editToolStripMenuItem";
            resources.ApplyResources(this._editToolStripMenuItem, "_editToolStripMenuItem");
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
            // ToolStripSeparator10
            // 
            this.ToolStripSeparator10.Name = "ToolStripSeparator10";
            resources.ApplyResources(this.ToolStripSeparator10, "ToolStripSeparator10");
            // 
            // _cutToolStripMenuItem
            // 
            this._cutToolStripMenuItem.Name = "_cutToolStripMenuItem";
            resources.ApplyResources(this._cutToolStripMenuItem, "_cutToolStripMenuItem");
            // 
            // _copyToolStripMenuItem
            // 
            this._copyToolStripMenuItem.Name = "_copyToolStripMenuItem";
            resources.ApplyResources(this._copyToolStripMenuItem, "_copyToolStripMenuItem");
            // 
            // _pasteToolStripMenuItem
            // 
            this._pasteToolStripMenuItem.Name = "_pasteToolStripMenuItem";
            resources.ApplyResources(this._pasteToolStripMenuItem, "_pasteToolStripMenuItem");
            // 
            // ToolStripSeparator7
            // 
            this.ToolStripSeparator7.Name = "ToolStripSeparator7";
            resources.ApplyResources(this.ToolStripSeparator7, "ToolStripSeparator7");
            // 
            // _deleteSelectedToolStripMenuItem
            // 
            this._deleteSelectedToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._deleteSelectedToolStripMenuItem.Name = "_deleteSelectedToolStripMenuItem";
            resources.ApplyResources(this._deleteSelectedToolStripMenuItem, "_deleteSelectedToolStripMenuItem");
            // 
            // ToolStripSeparator5
            // 
            this.ToolStripSeparator5.Name = "ToolStripSeparator5";
            resources.ApplyResources(this.ToolStripSeparator5, "ToolStripSeparator5");
            // 
            // _selectAllToolStripMenuItem
            // 
            this._selectAllToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._selectAllToolStripMenuItem.Name = "_selectAllToolStripMenuItem";
            resources.ApplyResources(this._selectAllToolStripMenuItem, "_selectAllToolStripMenuItem");
            // 
            // ToolStripSeparator6
            // 
            this.ToolStripSeparator6.Name = "ToolStripSeparator6";
            resources.ApplyResources(this.ToolStripSeparator6, "ToolStripSeparator6");
            // 
            // _breakToolStripMenuItem
            // 
            this._breakToolStripMenuItem.Name = "_breakToolStripMenuItem";
            resources.ApplyResources(this._breakToolStripMenuItem, "_breakToolStripMenuItem");
            // 
            // _mergeBlocksToolStripMenuItem
            // 
            this._mergeBlocksToolStripMenuItem.Name = "_mergeBlocksToolStripMenuItem";
            resources.ApplyResources(this._mergeBlocksToolStripMenuItem, "_mergeBlocksToolStripMenuItem");
            // 
            // ContextVerificationMenuStrip
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._verificationToolStripMenuItem,
            this._editToolStripMenuItem,
            this._viewToolStripMenuItem});
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        public ToolStripMenuItem ConfirmField => _confirmFieldToolStripMenuItem;

        public ToolStripMenuItem Copy => _copyToolStripMenuItem;

        public ToolStripMenuItem Cut => _cutToolStripMenuItem;

        public ToolStripMenuItem DeleteSelectedBlocks => _deleteSelectedToolStripMenuItem;

        public ToolStripMenuItem Edit => _editToolStripMenuItem;

        public ToolStripMenuItem FieldImageZoomIn => _zoomInToolStripMenuItem;

        public ToolStripMenuItem FieldImageZoomOut => _zoomOutToolStripMenuItem;

        public ToolStripMenuItem FullScreen => _fullScreenToolStripMenuItem;

        public ToolStripMenuItem InsertLineBreak => _breakToolStripMenuItem;

        public ToolStripMenuItem IsCharacterImagesCuttingVisible => _characterImagesToolStripMenuItem;

        public ToolStripMenuItem IsFieldImageVisible => _fieldImageShowMenuItem;

        public ToolStripMenuItem IsSpecialSymbolsVisible => _showSpecialSymbolsToolStripMenuItem;

        public ToolStripMenuItem IsStatusStripVisible => _statusSrtipToggleToolStripMenuItem;

        public ToolStripMenuItem IsToolStripVisible => _toolSrtipToggleToolStripMenuItem;

        public ToolStripMenuItem MergeBlocks => _mergeBlocksToolStripMenuItem;

        public ToolStripMenuItem NextField => _nextFieldToolStripMenuItem;

        public ToolStripMenuItem NextUnconfident => _nextUnconfidentToolStripMenuItem;

        public ToolStripMenuItem Paste => _pasteToolStripMenuItem;

        public ToolStripMenuItem PlaceFieldImageOnBottom => _fieldImageOnBottomMenuItem;

        public ToolStripMenuItem PlaceFieldImageOnTop => _fieldImageOnTopMenuItem;

        public ToolStripMenuItem PostponeField => _deferFieldToolStripMenuItem;

        public ToolStripMenuItem PreviousField => _previousFieldToolStripMenuItem;

        public ToolStripMenuItem PreviousUnconfident => _previousUnconfidentToolStripMenuItem;

        public ToolStripMenuItem Redo => _redoToolStripMenuItem;

        public ToolStripMenuItem SelectAll => _selectAllToolStripMenuItem;

        public ToolStripMenuItem SetBiggestSymbolSize => _symbolSizeBiggestToolStripMenuItem;

        public ToolStripMenuItem SetBigSymbolSize => _symbolSizeBigToolStripMenuItem;

        public ToolStripMenuItem SetNormalSymbolSize => _symbolSizeNormalToolStripMenuItem;

        public ToolStripMenuItem SetSmallestSymbolSize => _symbolSizeSmallestToolStripMenuItem;

        public ToolStripMenuItem SetSmallSymbolSize => _symbolSizeSmallToolStripMenuItem;

        public ToolStripMenuItem SymbolSize => _symbolSizeToolStripMenuItem;

        public ToolStripMenuItem Undo => _undoToolStripMenuItem;

        public ToolStripMenuItem Verification => _verificationToolStripMenuItem;

        public ToolStripMenuItem View => _viewToolStripMenuItem;

        public ContextVerificationMenuStrip()
        {
            InitializeComponent();
            addItemKeyStrings();
        }

        public ContextVerificationMenuStrip(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            addItemKeyStrings();
        }

        private void addItemKeyStrings()
        {
            ConfirmField.ShortcutKeyDisplayString = Shortcuts.confirm_all_shortcut;
            PostponeField.ShortcutKeyDisplayString = Shortcuts.postpone_all_shortcut;
            NextUnconfident.ShortcutKeyDisplayString = Shortcuts.next_unconfident_shortcut;
            PreviousUnconfident.ShortcutKeyDisplayString = Shortcuts.previous_unconfident_shortcut;
            NextField.ShortcutKeyDisplayString = Shortcuts.next_shortcut;
            PreviousField.ShortcutKeyDisplayString = Shortcuts.previous_shortcut;

            Undo.ShortcutKeyDisplayString = Shortcuts.undo_shortcut;
            Redo.ShortcutKeyDisplayString = Shortcuts.redo_shortcut;
            Cut.ShortcutKeyDisplayString = Shortcuts.cut_shortcut;
            Copy.ShortcutKeyDisplayString = Shortcuts.copy_shortcut;
            Paste.ShortcutKeyDisplayString = Shortcuts.paste_shortcut;
            SelectAll.ShortcutKeyDisplayString = Shortcuts.select_all_shortcut;
            DeleteSelectedBlocks.ShortcutKeyDisplayString = Shortcuts.delete_shortcut;
            InsertLineBreak.ShortcutKeyDisplayString = Shortcuts.insert_linebreak_shortcut;
            MergeBlocks.ShortcutKeyDisplayString = Shortcuts.merge_blocks_shortcut;

            IsCharacterImagesCuttingVisible.ShortcutKeyDisplayString = Shortcuts.charactersimages_cutting_visible_shortcut;
            IsFieldImageVisible.ShortcutKeyDisplayString = Shortcuts.field_image_visible_shortcut;
            PlaceFieldImageOnTop.ShortcutKeyDisplayString = Shortcuts.field_image_ontop_shortcut;
            PlaceFieldImageOnBottom.ShortcutKeyDisplayString = Shortcuts.field_image_onbottom_shortcut;
            FullScreen.ShortcutKeyDisplayString = Shortcuts.full_screen_shortcut;

            FieldImageZoomIn.ShortcutKeyDisplayString = Shortcuts.zoomin_shortcut;
            FieldImageZoomOut.ShortcutKeyDisplayString = Shortcuts.zoomout_shortcut;
        }

    }
}
