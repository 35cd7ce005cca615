/*
 * A WinForms menu strip with three top-level menus (verification, edit and view) whose items are
 * exposed as read-only properties, so an owning form can attach handlers and read check states.
 * InitializeComponent builds the item tree and pulls each item's localized properties from
 * resources by item name. The constructor then overwrites the shortcut text of most command items
 * with strings from the Shortcuts resource class. The strip attaches no click handlers itself.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FCEngine.VisualComponents.Resources;
using System.ComponentModel;

namespace FCEngine.VisualComponents
{
    internal class GroupVerificationMenuStrip : MenuStrip
    {
        private IContainer components;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem _zoomInToolStripMenuItem;
        private ToolStripMenuItem _zoomOutToolStripMenuItem;
        private ToolStripMenuItem _confirmAllMenuItem;
        private ToolStripMenuItem _editMenuItem;
        private ToolStripMenuItem _fieldImageMenuItem;
        private ToolStripMenuItem _fieldImageOnBottomMenuItem;
        private ToolStripMenuItem _fieldImageOnTopMenuItem;
        private ToolStripMenuItem _fieldImageShow;
        private ToolStripMenuItem _fullScreenMenuItem;
        private ToolStripMenuItem _nextPageMenuItem;
        private ToolStripMenuItem _postponeAllMenuItem;
        private ToolStripMenuItem _previousPageMenuItem;
        private ToolStripMenuItem _redoMenuItem;
        private ToolStripMenuItem _selectAllMenuItem;
        private ToolStripMenuItem _statusBarMenuItem;
        private ToolStripMenuItem _symbolSizeBig;
        private ToolStripMenuItem _symbolSizeBiggest;
        private ToolStripMenuItem _symbolSizeMenuItem;
        private ToolStripMenuItem _symbolSizeNormal;
        private ToolStripMenuItem _symbolSizeSmall;
        private ToolStripMenuItem _symbolSizeSmallest;
        private ToolStripMenuItem _toggleMenuItem;
        private ToolStripMenuItem _toolbarMenuItem;
        private ToolStripMenuItem _undoMenuItem;
        private ToolStripMenuItem _verificationMenuItem;
        private ToolStripMenuItem _viewMenuItem;
        private ToolStripSeparator ToolStripSeparator1;
        private ToolStripSeparator ToolStripSeparator3;
        private ToolStripSeparator ToolStripSeparator4;

        /// <summary>
        /// The finally block makes base disposal run even if disposing the container throws.
        /// </summary>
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
        /// <summary>
        /// Layout is suspended while the tree is built and resumed without forcing an immediate
        /// layout. ApplyResources looks up properties by the key passed in, so renaming an item
        /// without renaming its resource key loses its text. Starting states: field image shown and
        /// placed on bottom, toolbar and status bar checked, and symbol sizes and full screen
        /// unchecked. Only the toolbar, status bar, symbol size and full screen items toggle their
        /// own check mark on click. The field image items change their check state only when code
        /// sets it.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GroupVerificationMenuStrip));
            this._verificationMenuItem = new ToolStripMenuItem();
            this._confirmAllMenuItem = new ToolStripMenuItem();
            this._postponeAllMenuItem = new ToolStripMenuItem();
            this._toggleMenuItem = new ToolStripMenuItem();
            this._nextPageMenuItem = new ToolStripMenuItem();
            this._previousPageMenuItem = new ToolStripMenuItem();
            this._editMenuItem = new ToolStripMenuItem();
            this._undoMenuItem = new ToolStripMenuItem();
            this._redoMenuItem = new ToolStripMenuItem();
            this._selectAllMenuItem = new ToolStripMenuItem();
            this._viewMenuItem = new ToolStripMenuItem();
            this._fieldImageMenuItem = new ToolStripMenuItem();
            this._fieldImageShow = new ToolStripMenuItem();
            this._fieldImageOnTopMenuItem = new ToolStripMenuItem();
            this._fieldImageOnBottomMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this._zoomInToolStripMenuItem = new ToolStripMenuItem();
            this._zoomOutToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripSeparator1 = new ToolStripSeparator();
            this._toolbarMenuItem = new ToolStripMenuItem();
            this._statusBarMenuItem = new ToolStripMenuItem();
            this.ToolStripSeparator3 = new ToolStripSeparator();
            this._symbolSizeMenuItem = new ToolStripMenuItem();
            this._symbolSizeBiggest = new ToolStripMenuItem();
            this._symbolSizeBig = new ToolStripMenuItem();
            this._symbolSizeNormal = new ToolStripMenuItem();
            this._symbolSizeSmall = new ToolStripMenuItem();
            this._symbolSizeSmallest = new ToolStripMenuItem();
            this.ToolStripSeparator4 = new ToolStripSeparator();
            this._fullScreenMenuItem = new ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // _verificationMenuItem
            // 
            this._verificationMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this._confirmAllMenuItem,
            this._postponeAllMenuItem,
            this._toggleMenuItem,
            this._nextPageMenuItem,
            this._previousPageMenuItem});
            this._verificationMenuItem.Name = "_verificationMenuItem";
            resources.ApplyResources(this._verificationMenuItem, "_verificationMenuItem");
            // 
            // _confirmAllMenuItem
            // 
            this._confirmAllMenuItem.Name = "_confirmAllMenuItem";
            resources.ApplyResources(this._confirmAllMenuItem, "_confirmAllMenuItem");
            // 
            // _postponeAllMenuItem
            // 
            this._postponeAllMenuItem.Name = "_postponeAllMenuItem";
            resources.ApplyResources(this._postponeAllMenuItem, "_postponeAllMenuItem");
            // 
            // _toggleMenuItem
            // 
            this._toggleMenuItem.Name = "_toggleMenuItem";
            resources.ApplyResources(this._toggleMenuItem, "_toggleMenuItem");
            // 
            // _nextPageMenuItem
            // 
            this._nextPageMenuItem.Name = "_nextPageMenuItem";
            resources.ApplyResources(this._nextPageMenuItem, "_nextPageMenuItem");
            // 
            // _previousPageMenuItem
            // 
            this._previousPageMenuItem.Name = "_previousPageMenuItem";
            resources.ApplyResources(this._previousPageMenuItem, "_previousPageMenuItem");
            // 
            // _editMenuItem
            // 
            this._editMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this._undoMenuItem,
            this._redoMenuItem,
            this._selectAllMenuItem});
            this._editMenuItem.Name = "_editMenuItem";
            resources.ApplyResources(this._editMenuItem, "_editMenuItem");
            // 
            // _undoMenuItem
            // 
            resources.ApplyResources(this._undoMenuItem, "_undoMenuItem");
            this._undoMenuItem.Name = "_undoMenuItem";
            // 
            // _redoMenuItem
            // 
            resources.ApplyResources(this._redoMenuItem, "_redoMenuItem");
            this._redoMenuItem.Name = "_redoMenuItem";
            // 
            // _selectAllMenuItem
            // 
            this._selectAllMenuItem.Name = "_selectAllMenuItem";
            resources.ApplyResources(this._selectAllMenuItem, "_selectAllMenuItem");
            // 
            // _viewMenuItem
            // 
            this._viewMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this._fieldImageMenuItem,
            this.ToolStripSeparator1,
            this._toolbarMenuItem,
            this._statusBarMenuItem,
            this.ToolStripSeparator3,
            this._symbolSizeMenuItem,
            this.ToolStripSeparator4,
            this._fullScreenMenuItem});
            this._viewMenuItem.Name = "_viewMenuItem";
            resources.ApplyResources(this._viewMenuItem, "_viewMenuItem");
            // 
            // _fieldImageMenuItem
            // 
            this._fieldImageMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this._fieldImageShow,
            this._fieldImageOnTopMenuItem,
            this._fieldImageOnBottomMenuItem,
            this.toolStripSeparator2,
            this._zoomInToolStripMenuItem,
            this._zoomOutToolStripMenuItem});
            this._fieldImageMenuItem.Name = "_fieldImageMenuItem";
            resources.ApplyResources(this._fieldImageMenuItem, "_fieldImageMenuItem");
            // 
            // _fieldImageShow
            // 
            this._fieldImageShow.Checked = true;
            this._fieldImageShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this._fieldImageShow.Name = "_fieldImageShow";
            resources.ApplyResources(this._fieldImageShow, "_fieldImageShow");
            // 
            // _fieldImageOnTopMenuItem
            // 
            this._fieldImageOnTopMenuItem.Name = "_fieldImageOnTopMenuItem";
            resources.ApplyResources(this._fieldImageOnTopMenuItem, "_fieldImageOnTopMenuItem");
            // 
            // _fieldImageOnBottomMenuItem
            // 
            this._fieldImageOnBottomMenuItem.Checked = true;
            this._fieldImageOnBottomMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this._fieldImageOnBottomMenuItem.Name = "_fieldImageOnBottomMenuItem";
            resources.ApplyResources(this._fieldImageOnBottomMenuItem, "_fieldImageOnBottomMenuItem");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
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
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            resources.ApplyResources(this.ToolStripSeparator1, "ToolStripSeparator1");
            // 
            // _toolbarMenuItem
            // 
            this._toolbarMenuItem.Checked = true;
            this._toolbarMenuItem.CheckOnClick = true;
            this._toolbarMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this._toolbarMenuItem.Name = "_toolbarMenuItem";
            resources.ApplyResources(this._toolbarMenuItem, "_toolbarMenuItem");
            // 
            // _statusBarMenuItem
            // 
            this._statusBarMenuItem.Checked = true;
            this._statusBarMenuItem.CheckOnClick = true;
            this._statusBarMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this._statusBarMenuItem.Name = "_statusBarMenuItem";
            resources.ApplyResources(this._statusBarMenuItem, "_statusBarMenuItem");
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            resources.ApplyResources(this.ToolStripSeparator3, "ToolStripSeparator3");
            // 
            // _symbolSizeMenuItem
            // 
            this._symbolSizeMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this._symbolSizeBiggest,
            this._symbolSizeBig,
            this._symbolSizeNormal,
            this._symbolSizeSmall,
            this._symbolSizeSmallest});
            this._symbolSizeMenuItem.Name = "_symbolSizeMenuItem";
            resources.ApplyResources(this._symbolSizeMenuItem, "_symbolSizeMenuItem");
            // 
            // _symbolSizeBiggest
            // 
            this._symbolSizeBiggest.CheckOnClick = true;
            this._symbolSizeBiggest.Name = "_symbolSizeBiggest";
            resources.ApplyResources(this._symbolSizeBiggest, "_symbolSizeBiggest");
            // 
            // _symbolSizeBig
            // 
            this._symbolSizeBig.CheckOnClick = true;
            this._symbolSizeBig.Name = "_symbolSizeBig";
            resources.ApplyResources(this._symbolSizeBig, "_symbolSizeBig");
            // 
            // _symbolSizeNormal
            // 
            this._symbolSizeNormal.CheckOnClick = true;
            this._symbolSizeNormal.Name = "_symbolSizeNormal";
            resources.ApplyResources(this._symbolSizeNormal, "_symbolSizeNormal");
            // 
            // _symbolSizeSmall
            // 
            this._symbolSizeSmall.CheckOnClick = true;
            this._symbolSizeSmall.Name = "_symbolSizeSmall";
            resources.ApplyResources(this._symbolSizeSmall, "_symbolSizeSmall");
            // 
            // _symbolSizeSmallest
            // 
            this._symbolSizeSmallest.CheckOnClick = true;
            this._symbolSizeSmallest.Name = "_symbolSizeSmallest";
            resources.ApplyResources(this._symbolSizeSmallest, "_symbolSizeSmallest");
            // 
            // ToolStripSeparator4
            // 
            this.ToolStripSeparator4.Name = "ToolStripSeparator4";
            resources.ApplyResources(this.ToolStripSeparator4, "ToolStripSeparator4");
            // 
            // _fullScreenMenuItem
            // 
            this._fullScreenMenuItem.CheckOnClick = true;
            this._fullScreenMenuItem.Name = "_fullScreenMenuItem";
            resources.ApplyResources(this._fullScreenMenuItem, "_fullScreenMenuItem");
            // 
            // Items
            // 
            this.Items.AddRange(new ToolStripItem[] {
            this._verificationMenuItem,
            this._editMenuItem,
            this._viewMenuItem});
            this.ResumeLayout(false);
        }
        /// <summary>
        /// The order matters: addItemKeyStrings reads fields that InitializeComponent creates, so
        /// calling it first would throw a NullReferenceException. Running it second also lets its
        /// shortcut text replace any shortcut text set from resources.
        /// </summary>
        public GroupVerificationMenuStrip()
        {
            InitializeComponent();
            addItemKeyStrings();
        }

        /// <summary>
        /// These properties return the live menu items, so a caller can subscribe to Click or
        /// change Checked directly on the strip's own items.
        /// </summary>
        public ToolStripMenuItem ConfirmAll
        {
            get { return _confirmAllMenuItem; }
        }

        public ToolStripMenuItem FieldImageZoomIn
        {
            get { return _zoomInToolStripMenuItem; }
        }

        public ToolStripMenuItem FieldImageZoomOut
        {
            get { return _zoomOutToolStripMenuItem; }
        }

        public ToolStripMenuItem FullScreen
        {
            get { return _fullScreenMenuItem; }
        }

        /// <summary>
        /// The three Is... properties return menu items, not booleans; the visibility state is the
        /// item's Checked value.
        /// </summary>
        public ToolStripMenuItem IsFieldImageVisible
        {
            get { return _fieldImageShow; }
        }

        public ToolStripMenuItem IsStatusStripVisible
        {
            get { return _statusBarMenuItem; }
        }

        public ToolStripMenuItem IsToolStripVisible
        {
            get { return _toolbarMenuItem; }
        }

        public ToolStripMenuItem NextPage
        {
            get { return _nextPageMenuItem; }
        }

        public ToolStripMenuItem PlaceFieldImageOnBottom
        {
            get { return _fieldImageOnBottomMenuItem; }
        }

        public ToolStripMenuItem PlaceFieldImageOnTop
        {
            get { return _fieldImageOnTopMenuItem; }
        }

        public ToolStripMenuItem PostponeAll
        {
            get { return _postponeAllMenuItem; }
        }

        public ToolStripMenuItem PreviousPage
        {
            get { return _previousPageMenuItem; }
        }

        public ToolStripMenuItem Redo
        {
            get { return _redoMenuItem; }
        }
       
        public ToolStripMenuItem SelectAll
        {
            get { return _selectAllMenuItem; }
        }

        /// <summary>
        /// Each size item checks itself on click independently. Nothing here unchecks the other
        /// sizes, so it is up to the caller to keep only one size checked.
        /// </summary>
        public ToolStripMenuItem SetBiggestSymbolSize
        {
            get { return _symbolSizeBiggest; }
        }

        public ToolStripMenuItem SetBigSymbolSize
        {
            get { return _symbolSizeBig; }
        }
        
        public ToolStripMenuItem SetNormalSymbolSize 
        {
            get { return _symbolSizeNormal; }
        }

        public ToolStripMenuItem SetSmallestSymbolSize
        {
            get { return _symbolSizeSmallest; }
        }

        public ToolStripMenuItem SetSmallSymbolSize
        {
            get { return _symbolSizeSmall; } 
        }

        public ToolStripMenuItem SymbolSize
        {
            get { return _symbolSizeMenuItem; }
        }

        public ToolStripMenuItem Toggle
        {
            get { return _toggleMenuItem; }
        }

        public ToolStripMenuItem Undo
        {
            get { return _undoMenuItem; }
        }
        /// <summary>
        /// Only sets ShortcutKeyDisplayString, which is the text shown beside an item; no key is
        /// bound here. The toolbar, status bar, symbol size and parent menu items get no shortcut
        /// text.
        /// </summary>
        private void addItemKeyStrings()
        {
            ConfirmAll.ShortcutKeyDisplayString = Shortcuts.confirm_all_shortcut;
            PostponeAll.ShortcutKeyDisplayString = Shortcuts.postpone_all_shortcut;
            NextPage.ShortcutKeyDisplayString = Shortcuts.next_shortcut;
            PreviousPage.ShortcutKeyDisplayString = Shortcuts.previous_shortcut;
            Toggle.ShortcutKeyDisplayString = Shortcuts.toggle_shortcut;
            Undo.ShortcutKeyDisplayString = Shortcuts.undo_shortcut;
            Redo.ShortcutKeyDisplayString = Shortcuts.redo_shortcut;
            SelectAll.ShortcutKeyDisplayString = Shortcuts.select_all_shortcut;
            IsFieldImageVisible.ShortcutKeyDisplayString = Shortcuts.field_image_visible_shortcut;
            PlaceFieldImageOnTop.ShortcutKeyDisplayString = Shortcuts.field_image_ontop_shortcut;
            PlaceFieldImageOnBottom.ShortcutKeyDisplayString = Shortcuts.field_image_onbottom_shortcut;
            FullScreen.ShortcutKeyDisplayString = Shortcuts.full_screen_shortcut;
            FieldImageZoomIn.ShortcutKeyDisplayString = Shortcuts.zoomin_shortcut;
            FieldImageZoomOut.ShortcutKeyDisplayString = Shortcuts.zoomout_shortcut;
        }
    }
}
