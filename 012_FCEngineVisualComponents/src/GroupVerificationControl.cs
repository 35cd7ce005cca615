/*
 * Hosts group verification of recognized symbols: a field viewer of symbol blocks shares a split
 * container with an image pane that shows the current block's context image, with menu, tool and
 * status strips around them. The constructor binds command objects to menu, tool strip and context
 * menu items, and each command's CanExecute handler decides its enablement; handlers recompute
 * these through ForceCanExecute after state changes. StartVerification must supply a session, work
 * set and navigator before commands that read Navigator are evaluated; it subscribes to navigator,
 * viewer and undo events and starts navigation. When the navigator's current descriptor changes,
 * the control either enables itself for a group descriptor or disables itself and raises
 * VerificationCompleted or ContextVerificationRequired. Symbol edits run inside named
 * UndoRedoManager transactions, and the history is flushed when verification ends, completes,
 * hands off or the control is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using FCEngine.VisualComponents.UndoRedoFramework;
using Localizer = FCEngine.VisualComponents.Resources.Localizer;

namespace FCEngine.VisualComponents
{
    internal class GroupVerificationControl : UserControl, IGroupVerificationControl, IVerificationControl
    {
        #region Constants

        /// <summary>
        /// Windows message identifiers for key-down and system key-down (keys pressed with Alt);
        /// ProcessCmdKey routes only these two messages to the group key handler.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;

        /// <summary>
        /// Transaction names passed to UndoRedoManager; each handler uses the same name for its
        /// Start, Commit and Cancel calls on one transaction.
        /// </summary>
        private const string CONFIRM_ALL_COMMAND = "ConfirmAll";
        private const string CONFIRM_SELECTED_COMMAND = "ConfirmSelected";
        private const string POSTPONE_ALL_COMMAND = "PostponeAll";
        private const string POSTPONE_SELECTED_COMMAND = "PostponeSelected";
        private const string TOGGLE_COMMAND = "Toggle";

        #endregion // Constants

        #region Fields

        /// <summary>
        /// Container passed to the viewer and context menu constructors; it is disposed in Dispose
        /// only when disposing is true.
        /// </summary>
        private IContainer components;
        private SplitContainer _splitContainer;
        private GroupFieldViewerContextMenuStrip _contextMenuStrip;
        private GroupFieldViewer _fieldViewer;
        private FieldDescriptionControl _fieldDescriptionControl;
        private GroupVerificationMenuStrip _groupVerificationMenuStrip;
        private GroupVerificationToolStrip _groupVerificationToolStrip;
        private ImageControl _imageControl;
        private GroupVerificationStatusStrip _statusStrip;
        /// <summary>
        /// Created in initializeCommands; menu, tool strip and context menu items reach this
        /// control through these commands, not through click handlers.
        /// </summary>
        private IGroupVerificationControlCommands _commands;
        /// <summary>
        /// Null until StartVerification stores it; it holds the sequence of verification
        /// descriptors and reports when the current one changes.
        /// </summary>
        private VerificationNavigator _navigator;
        private ZoomContextMenuStrip _zoomContextMenuStrip;
        /// <summary>
        /// Backing flag for isFieldImageOnTop; false matches the InitializeComponent layout, with
        /// the image control in Panel2 below the field viewer.
        /// </summary>
        private bool _isFieldImageOnTop;
        private bool _isFullScreen;
        /// <summary>
        /// Blocks whose symbol events connectSymbolEvents has hooked, kept so a block is not hooked
        /// twice and so disconnectSymbolEvents can unhook all of them.
        /// </summary>
        private List<VerificationBlock> _allBlocks;
        private IEngine _engine;
        /// <summary>
        /// Overlay that fills the control while no verification runs; indicateEmptyState adds and
        /// removes it.
        /// </summary>
        private EmptyIndicationControl _emptyIndicationControl;

        #endregion // Fields

        #region Methods

        /// <summary>
        /// Flushes undo history, unhooks navigator, viewer, undo manager and symbol events, then
        /// disposes child objects; base.Dispose sits in finally so the base class is released even
        /// if an earlier step throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The undo history refers to symbols of this session, so it is discarded before
                // the control goes away.
                UndoRedoManager.FlushHistory();

                removeEventHandlers();
                disconnectSymbolEvents();

                // The context menu strip is disposed whatever the value of disposing, unlike the
                // components container and navigator below.
                if (_contextMenuStrip != null)
                {
                    _contextMenuStrip.Dispose();
                }

                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }

                    // The navigator came in through StartVerification but is disposed here, so a
                    // host must not keep using it after this control is disposed.
                    if (_navigator != null)
                    {
                        _navigator.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Lays out the field viewer in Panel1 and the image control in Panel2 of a horizontally
        /// split container with a 317-pixel splitter. The split container is added first, so the
        /// later-added, edge-docked description bar and strips are laid out before it and it fills
        /// the space that remains.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._fieldViewer = new GroupFieldViewer(this.components);
            this._contextMenuStrip = new GroupFieldViewerContextMenuStrip(this.components);
            this._imageControl = new ImageControl();
            this._zoomContextMenuStrip = new ZoomContextMenuStrip(this.components);
            this._fieldDescriptionControl = new FieldDescriptionControl();
            this._groupVerificationToolStrip = new GroupVerificationToolStrip();
            this._groupVerificationMenuStrip = new GroupVerificationMenuStrip();
            this._statusStrip = new GroupVerificationStatusStrip();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _splitContainer
            // 
            this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainer.Location = new System.Drawing.Point(0, 82);
            this._splitContainer.Name = "_splitContainer";
            this._splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.Controls.Add(this._fieldViewer);
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.Controls.Add(this._imageControl);
            this._splitContainer.Size = new System.Drawing.Size(891, 476);
            this._splitContainer.SplitterDistance = 317;
            this._splitContainer.SplitterWidth = 6;
            this._splitContainer.TabIndex = 2;
            // 
            // _fieldViewer
            // 
            this._fieldViewer.BackColor = System.Drawing.Color.White;
            this._fieldViewer.Blocks = null;
            this._fieldViewer.ContextMenuStrip = this._contextMenuStrip;
            this._fieldViewer.CurrentBlock = null;
            this._fieldViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fieldViewer.Location = new System.Drawing.Point(0, 0);
            this._fieldViewer.Name = "_fieldViewer";
            this._fieldViewer.Size = new System.Drawing.Size(891, 317);
            this._fieldViewer.SizeMode = SymbolBlockSizeMode.Normal;
            this._fieldViewer.TabIndex = 0;
            this._fieldViewer.Tag = "hh";
            this._fieldViewer.VerificationDescriptor = null;
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Name = "_contextMenuStrip";
            this._contextMenuStrip.ShowCheckMargin = true;
            this._contextMenuStrip.ShowImageMargin = false;
            this._contextMenuStrip.Size = new System.Drawing.Size(203, 136);
            // 
            // _imageControl
            // 
            this._imageControl.AutoApplyChanges = true;
            this._imageControl.BackColor = System.Drawing.Color.White;
            this._imageControl.ContextMenuStrip = this._zoomContextMenuStrip;
            this._imageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._imageControl.Image = null;
            this._imageControl.Location = new System.Drawing.Point(0, 0);
            this._imageControl.Name = "_imageControl";
            this._imageControl.Size = new System.Drawing.Size(891, 153);
            this._imageControl.TabIndex = 1;
            this._imageControl.Tag = "";
            // 
            // _zoomContextMenuStrip
            // 
            this._zoomContextMenuStrip.Name = "_zoomContextMenuStrip";
            this._zoomContextMenuStrip.Size = new System.Drawing.Size(208, 48);
            // 
            // _fieldDescriptionControl
            // 
            this._fieldDescriptionControl.Description = "";
            this._fieldDescriptionControl.Dock = System.Windows.Forms.DockStyle.Top;
            this._fieldDescriptionControl.Label = "Recognized as:";
            this._fieldDescriptionControl.Location = new System.Drawing.Point(0, 55);
            this._fieldDescriptionControl.Name = "_fieldDescriptionControl";
            this._fieldDescriptionControl.Size = new System.Drawing.Size(891, 27);
            this._fieldDescriptionControl.TabIndex = 1;
            // 
            // _groupVerificationToolStrip
            // 
            this._groupVerificationToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._groupVerificationToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this._groupVerificationToolStrip.Location = new System.Drawing.Point(0, 24);
            this._groupVerificationToolStrip.Name = "_groupVerificationToolStrip";
            this._groupVerificationToolStrip.Size = new System.Drawing.Size(891, 31);
            this._groupVerificationToolStrip.TabIndex = 5;
            this._groupVerificationToolStrip.Text = "GroupVerificationToolStrip1";
            // 
            // _groupVerificationMenuStrip
            // 
            this._groupVerificationMenuStrip.Location = new System.Drawing.Point(0, 0);
            this._groupVerificationMenuStrip.Name = "_groupVerificationMenuStrip";
            this._groupVerificationMenuStrip.Size = new System.Drawing.Size(891, 24);
            this._groupVerificationMenuStrip.TabIndex = 6;
            this._groupVerificationMenuStrip.Text = "GroupVerificationMenuStrip1";
            // 
            // _statusStrip
            // 
            this._statusStrip.Location = new System.Drawing.Point(0, 558);
            this._statusStrip.Name = "_statusStrip";
            this._statusStrip.Size = new System.Drawing.Size(891, 24);
            this._statusStrip.TabIndex = 2;
            this._statusStrip.Text = "GroupVerificationStatusStrip1";
            // 
            // GroupVerificationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._splitContainer);
            this.Controls.Add(this._fieldDescriptionControl);
            this.Controls.Add(this._groupVerificationToolStrip);
            this.Controls.Add(this._groupVerificationMenuStrip);
            this.Controls.Add(this._statusStrip);
            this.DoubleBuffered = true;
            this.Name = "GroupVerificationControl";
            this.Size = new System.Drawing.Size(891, 582);
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Constructors

        /// <summary>
        /// Builds the children, binds commands, then sets the start-up view; the control starts
        /// disabled and covered by the empty overlay until StartVerification runs.
        /// </summary>
        public GroupVerificationControl()
        {
            InitializeComponent();

            // Commands must exist before initializeControls, which force-executes
            // SetNormalSymbolSize and reads menu check states.
            initializeCommands();
            initializeControls();

            _allBlocks = new List<VerificationBlock>();

            // initializing so that parent container can set proper positioning
            this.Size = new Size(121, 97);

            // The overlay is created after the layout so indicateEmptyState can add it over the
            // already placed children.
            _emptyIndicationControl = new EmptyIndicationControl(Localizer.VerificationViewEmptyText);
            indicateEmptyState(true);
        }

        #endregion // Constructors

        /// <summary>
        /// Hidden from the designer and property grid; the setter rejects null and passes the
        /// engine to the field viewer, and also to the navigator once one exists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IEngine Engine
        {
            get { return _engine; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(Localizer.EngineNull);
                }

                _engine = value;
                FieldViewer.Engine = _engine;

                // Before StartVerification there is no navigator, so only the viewer receives the
                // engine.
                if (Navigator != null)
                {
                    Navigator.Engine = _engine;
                }
            }
        }

        #region IGroupVerificationControl Members

        public IGroupVerificationControlCommands Commands
        {
            get
            {
                return _commands;
            }
        }

        /// <summary>
        /// Group of the navigator's current descriptor, or null before StartVerification or while
        /// the navigator has no current descriptor.
        /// </summary>
        public IVerificationGroup CurrentVerificationGroup
        {
            get
            {
                if (_navigator != null && _navigator.CurrentVerificationDescriptor != null)
                {
                    return _navigator.CurrentVerificationDescriptor.VerificationGroup;
                }

                return null;
            }
        }

        /// <summary>
        /// The cast requires the viewer's current block to be a GroupBlock; with no current block
        /// the result is null.
        /// </summary>
        public IVerificationObject CurrentVerificationObject
        {
            get
            {
                if (_fieldViewer.CurrentBlock != null)
                {
                    return ((GroupBlock) _fieldViewer.CurrentBlock).VerificationObject;
                }

                return null;
            }
        }

        public IVerificationSession CurrentVerificationSession
        {
            get
            {
                if (_navigator != null)
                {
                    return _navigator.CurrentVerificationSession;
                }

                return null;
            }
        }

        public IVerificationWorkSet CurrentVerificationWorkSet
        {
            get
            {
                if (_navigator != null)
                {
                    return _navigator.CurrentVerificationWorkSet;
                }

                return null;
            }
        }

        protected GroupFieldViewer FieldViewer
        {
            get { return _fieldViewer; }
        }

        public GroupFieldViewerContextMenuStrip VerificationContextMenuStrip
        {
            get { return _contextMenuStrip; }
        }

        public ZoomContextMenuStrip ZoomContextMenuStrip
        {
            get { return _zoomContextMenuStrip; }
        }

        #endregion // IGroupVerificationControl Members

        /// <summary>
        /// A new value updates both placement menu checks and swaps the panel contents; assigning
        /// the current value does nothing, so a repeated assignment never swaps the panels back.
        /// </summary>
        private bool isFieldImageOnTop
        {
            get
            {
                return _isFieldImageOnTop;
            }
            set
            {
                if (_isFieldImageOnTop != value)
                {
                    MenuStrip.PlaceFieldImageOnTop.Checked = value;
                    MenuStrip.PlaceFieldImageOnBottom.Checked = !value;
                    _isFieldImageOnTop = value;
                    swapSplitContainerPanels();
                }
            }
        }

        /// <summary>
        /// Visibility lives in the split container as Panel2 not collapsed. Showing the pane
        /// refreshes the image, since updateFieldImage skips image work while the pane is hidden.
        /// </summary>
        private bool isFieldImageVisible
        {
            get { return !_splitContainer.Panel2Collapsed; }
            set
            {
                MenuStrip.IsFieldImageVisible.Checked = value;
                _splitContainer.Panel2Collapsed = !value;

                if (value)
                {
                    updateFieldImage();
                }
            }
        }

        /// <summary>
        /// Only records the flag and its menu check; onFullScreenExecute applies the mode to the
        /// parent form.
        /// </summary>
        private bool isFullScreen
        {
            get { return _isFullScreen; }
            set
            {
                _isFullScreen = value;
                MenuStrip.FullScreen.Checked = value;
            }
        }

        protected VerificationNavigator Navigator
        {
            get { return _navigator; }
        }

        #region IGroupVerificationControl Members

        public GroupVerificationMenuStrip MenuStrip
        {
            get { return _groupVerificationMenuStrip; }
        }

        public GroupVerificationStatusStrip StatusStrip
        {
            get { return _statusStrip; }
        }

        public GroupVerificationToolStrip ToolStrip
        {
            get { return _groupVerificationToolStrip; }
        }

        /// <summary>
        /// Passes straight through to the split container, so the value measures the size of
        /// whichever control currently sits in Panel1, field viewer or image.
        /// </summary>
        public int SplitterDistance
        {
            get { return _splitContainer.SplitterDistance; }
            set { _splitContainer.SplitterDistance = value; }
        }

        /// <summary>
        /// All three arguments are required; the messages name GroupVerificationControl.Initialize
        /// as the method. The navigator is stored and subscribed to before navigation starts, then
        /// the first block is selected and the empty overlay removed.
        /// </summary>
        public void StartVerification(IVerificationSession verificationSession,
            IVerificationWorkSet verificationWorkSet, VerificationNavigator navigator)
        {
            if (verificationSession == null)
            {
                throw new ArgumentNullException(string.Format(
                                                    Localizer.Error_ArgumentNullException, "verificationSession",
                                                    "GroupVerificationControl.Initialize"));
            }
            if (verificationWorkSet == null)
            {
                throw new ArgumentNullException(string.Format(
                                                    Localizer.Error_ArgumentNullException, "verificationWorkSet",
                                                    "GroupVerificationControl.Initialize"));
            }
            if (navigator == null)
            {
                throw new ArgumentNullException(string.Format(
                                                    Localizer.Error_ArgumentNullException, "navigator",
                                                    "GroupVerificationControl.Initialize"));
            }

            _navigator = navigator;

            // Subscribing first means a descriptor change raised during StartNavigation already
            // reaches currentVerificationDescriptorChanged, which is what enables the control.
            addEventHandlers();
            _navigator.StartNavigation();

            // Gives the viewer a current block for the descriptor the navigator now holds, which
            // the image pane and status strip read.
            _fieldViewer.SelectFirstBlock();

            indicateEmptyState(false);
        }

        /// <summary>
        /// Undoes StartVerification step by step: handlers and symbol hooks off, viewer and image
        /// cleared, undo history flushed, status and description texts blanked, overlay shown and
        /// the control disabled.
        /// </summary>
        public void EndVerification()
        {
            removeEventHandlers();
            disconnectSymbolEvents();

            _fieldViewer.EndVerification();

            _imageControl.Blocks = null;
            _imageControl.Image = null;

            UndoRedoManager.FlushHistory();

            StatusStrip.SymbolState.Text = string.Empty;
            StatusStrip.DocumentName.Text = string.Empty;
            StatusStrip.PageName.Text = string.Empty;
            StatusStrip.FieldName.Text = string.Empty;
            StatusStrip.VerificationProgress.Text = string.Empty;

            _fieldDescriptionControl.Description = string.Empty;

            indicateEmptyState(true);

            Enabled = false;
        }

        #endregion // IGroupVerificationControl Members

        /// <summary>
        /// For key-down and system key-down messages the result of GroupKeyHandler.Process is
        /// returned directly in place of base processing; every other message goes to the base
        /// implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                return GroupKeyHandler.Process(keyData, Commands);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Adds the overlay only when absent and removes it only when present, so repeated calls
        /// with the same value do nothing. While the overlay shows, the description bar is hidden
        /// and BringToFront puts the overlay above the split container and strips.
        /// </summary>
        private void indicateEmptyState(bool isEmpty)
        {
            if (isEmpty && !Controls.Contains(_emptyIndicationControl))
            {
                Controls.Add(_emptyIndicationControl);
                _emptyIndicationControl.Dock = DockStyle.Fill;
                _fieldDescriptionControl.Visible = false;
                _emptyIndicationControl.BringToFront();
            }
            else if (!isEmpty && Controls.Contains(_emptyIndicationControl))
            {
                Controls.Remove(_emptyIndicationControl);
                _fieldDescriptionControl.Visible = true;
            }
        }

        /// <summary>
        /// Each call adds another subscription, so it must be balanced by removeEventHandlers; a
        /// second call without removal would run every handler twice per event.
        /// </summary>
        private void addEventHandlers()
        {
            Navigator.CurrentVerificationDescriptorChanged += currentVerificationDescriptorChanged;
            Navigator.VerificationCompleted += onGroupVerificationCompleted;

            FieldViewer.CurrentBlockChanged += onCurrentBlockChanged;
            FieldViewer.SymbolValueChanged += fieldViewerSymbolStateOrValueChanged;
            FieldViewer.SymbolStateChanged += fieldViewerSymbolStateOrValueChanged;

            UndoRedoManager.CommandDone += onUndoRedoManagerCommandDone;
        }

        /// <summary>
        /// Navigator may still be null when Dispose runs before any StartVerification. Removing a
        /// handler that was never added has no effect, so the several paths that call this can
        /// overlap.
        /// </summary>
        private void removeEventHandlers()
        {
            if (Navigator != null)
            {
                Navigator.CurrentVerificationDescriptorChanged -= currentVerificationDescriptorChanged;
                Navigator.VerificationCompleted -= onGroupVerificationCompleted;
            }

            FieldViewer.CurrentBlockChanged -= onCurrentBlockChanged;
            FieldViewer.SymbolValueChanged -= fieldViewerSymbolStateOrValueChanged;
            FieldViewer.SymbolStateChanged -= fieldViewerSymbolStateOrValueChanged;

            UndoRedoManager.CommandDone -= onUndoRedoManagerCommandDone;
        }

        /// <summary>
        /// These two commands depend on the current selection and its symbol states, so they are
        /// recomputed whenever the selection or the undo history changes.
        /// </summary>
        private void contextMenuCommandsForceCanExecute()
        {
            Commands.PostponeSelected.ForceCanExecute();
            Commands.ConfirmSelected.ForceCanExecute();
        }

        /// <summary>
        /// Picks the view for the navigator's new descriptor: null ends the session, a context
        /// descriptor hands off to context verification, a group descriptor enables the control and
        /// loads it. A descriptor of any other type changes nothing here.
        /// </summary>
        private void currentVerificationDescriptorChanged(object sender, EventArgs e)
        {
            // Null means the navigator has nothing left to show; the viewer is emptied and
            // completion is raised exactly as when the navigator sends VerificationCompleted.
            if (_navigator.CurrentVerificationDescriptor == null)
            {
                Enabled = false;
                _fieldViewer.VerificationDescriptor = null;

                onGroupVerificationCompleted(this, EventArgs.Empty);
            }
            else if (_navigator.CurrentVerificationDescriptor is ContextVerificationDescriptor)
            {
                // This control does not show context descriptors; it disables itself, unsubscribes
                // and lets the host run the context step through ContextVerificationRequired.
                Enabled = false;
                _fieldViewer.VerificationDescriptor = null;

                onContextVerificationRequired(EventArgs.Empty);
            }
            else if (_navigator.CurrentVerificationDescriptor is GroupVerificationDescriptor)
            {
                // Loading the descriptor into the viewer comes before the description and status
                // updates, which read the viewer's blocks and current block.
                Enabled = true;
                _fieldViewer.VerificationDescriptor = _navigator.CurrentVerificationDescriptor;

                setFieldDescription();
                updateStatusStrip();

                // A new descriptor changes which commands apply, so every command is recomputed,
                // then the newly shown blocks' symbol events are hooked.
                Commands.ForceCanExecuteAll();
                connectSymbolEvents();
            }
        }

        /// <summary>
        /// Hooks ValueChanged and StateChanged of each shown block's symbol once; blocks already
        /// recorded in _allBlocks are skipped, so returning to a descriptor seen earlier adds no
        /// duplicate handlers. FieldViewer.Blocks must be non-null when this runs.
        /// </summary>
        private void connectSymbolEvents()
        {
            foreach (VerificationBlock block in FieldViewer.Blocks)
            {
                if (!_allBlocks.Contains(block))
                {
                    block.Symbol.ValueChanged += anySymbolStateOrValueChanged;
                    block.Symbol.StateChanged += anySymbolStateOrValueChanged;
                    _allBlocks.Add(block);
                }
            }
        }

        /// <summary>
        /// Unhooks every block recorded by connectSymbolEvents; the list itself is left as it is.
        /// </summary>
        private void disconnectSymbolEvents()
        {
            foreach (VerificationBlock block in _allBlocks)
            {
                block.Symbol.ValueChanged -= anySymbolStateOrValueChanged;
                block.Symbol.StateChanged -= anySymbolStateOrValueChanged;
            }
        }

        /// <summary>
        /// Binds the two selection-based commands to the viewer's context menu only; the tool and
        /// main menus carry no items for them.
        /// </summary>
        private void initializeContextMenuCommands()
        {
            //------------------------------- ConfirmSelected
            Commands.ConfirmSelected.RegisterExecutingObject(VerificationContextMenuStrip.ConfirmSelected);
            Commands.ConfirmSelected.Execute += onConfirmSelectedExecute;
            Commands.ConfirmSelected.CanExecute += onConfirmSelectedCanExecute;

            //------------------------------- PostponeSelected
            Commands.PostponeSelected.RegisterExecutingObject(VerificationContextMenuStrip.PostponeSelected);
            Commands.PostponeSelected.Execute += onPostponeSelectedExecute;
            Commands.PostponeSelected.CanExecute += onPostponeSelectedCanExecute;
        }

        /// <summary>
        /// Undo and Redo each bind the tool strip, menu and context menu items to one command, so
        /// all three items share its CanExecute and Execute handlers.
        /// </summary>
        private void initializeEditCommands()
        {
            //------------------------------- SelectAll
            Commands.SelectAll.RegisterExecutingObject(_groupVerificationMenuStrip.SelectAll);
            Commands.SelectAll.Execute += onSelectAllExecute;

            //------------------------------- Undo
            Commands.Undo.RegisterExecutingObject(ToolStrip.Undo);
            Commands.Undo.RegisterExecutingObject(MenuStrip.Undo);
            Commands.Undo.RegisterExecutingObject(VerificationContextMenuStrip.Undo);
            Commands.Undo.CanExecute += onUndoCanExecute;
            Commands.Undo.Execute += onUndoExecute;

            //------------------------------- Redo
            Commands.Redo.RegisterExecutingObject(ToolStrip.Redo);
            Commands.Redo.RegisterExecutingObject(MenuStrip.Redo);
            Commands.Redo.RegisterExecutingObject(VerificationContextMenuStrip.Redo);
            Commands.Redo.CanExecute += onRedoCanExecute;
            Commands.Redo.Execute += onRedoExecute;
        }

        /// <summary>
        /// Runs in the constructor, before any session exists; handlers that read Navigator
        /// therefore depend on StartVerification having run before they are evaluated.
        /// </summary>
        private void initializeCommands()
        {
            _commands = new GroupVerificationControlCommands();

            initializeVerificationCommands();
            initializeEditCommands();
            initializeViewCommands();

            initializeContextMenuCommands();
        }

        /// <summary>
        /// Start-up view: disabled, image visible at the bottom, normal symbol size, and tool and
        /// status strip visibility taken from their menu check states.
        /// </summary>
        private void initializeControls()
        {
            Enabled = false;

            isFieldImageVisible = true;
            // _isFieldImageOnTop already starts false, so this assignment leaves the setter
            // without swapping panels or touching the menu checks.
            isFieldImageOnTop = false;

            // Runs the normal-size command, so the viewer mode and the size menu check are set by
            // the same handler used at run time.
            Commands.SetNormalSymbolSize.ForceExecute();

            ToolStrip.Visible = MenuStrip.IsToolStripVisible.Checked;
            StatusStrip.Visible = MenuStrip.IsStatusStripVisible.Checked;
        }

        /// <summary>
        /// ConfirmAll and PostponeAll act on the whole current descriptor, NextGroup and
        /// PreviousGroup move the navigator, and ToggleSymbolState acts on the selected blocks.
        /// </summary>
        private void initializeVerificationCommands()
        {
            //------------------------------- NextPage
            Commands.NextGroup.RegisterExecutingObject(_groupVerificationToolStrip.NextPage);
            Commands.NextGroup.RegisterExecutingObject(_groupVerificationMenuStrip.NextPage);
            Commands.NextGroup.CanExecute += onNextGroupCanExecute;
            Commands.NextGroup.Execute += onNextGroupExecute;

            //------------------------------- PreviousPage
            Commands.PreviousGroup.RegisterExecutingObject(_groupVerificationToolStrip.PreviousPage);
            Commands.PreviousGroup.RegisterExecutingObject(_groupVerificationMenuStrip.PreviousPage);
            Commands.PreviousGroup.CanExecute += onPreviousGroupCanExecute;
            Commands.PreviousGroup.Execute += onPreviousGroupExecute;

            //------------------------------- ConfirmScreen
            Commands.ConfirmAll.RegisterExecutingObject(_groupVerificationToolStrip.ConfirmScreen);
            Commands.ConfirmAll.RegisterExecutingObject(_groupVerificationMenuStrip.ConfirmAll);
            Commands.ConfirmAll.RegisterExecutingObject(VerificationContextMenuStrip.ConfirmAll);
            Commands.ConfirmAll.CanExecute += onConfirmAllCanExecute;
            Commands.ConfirmAll.Execute += onConfirmAllExecute;

            //------------------------------- PostponeScreen
            Commands.PostponeAll.RegisterExecutingObject(MenuStrip.PostponeAll);
            Commands.PostponeAll.RegisterExecutingObject(ToolStrip.PostponeAll);
            Commands.PostponeAll.RegisterExecutingObject(VerificationContextMenuStrip.PostponeAll);
            Commands.PostponeAll.CanExecute += onPostponeAllCanExecute;
            Commands.PostponeAll.Execute += onPostponeAllExecute;

            //------------------------------- ToggleCharacter
            Commands.ToggleSymbolState.RegisterExecutingObject(_groupVerificationToolStrip.ToggleCharacter);
            Commands.ToggleSymbolState.RegisterExecutingObject(_groupVerificationMenuStrip.Toggle);
            Commands.ToggleSymbolState.CanExecute += onToggleSymbolStateCanExecute;
            Commands.ToggleSymbolState.Execute += onToggleSymbolStateExecute;
        }

        /// <summary>
        /// The placement commands check each other, the zoom commands depend on pane visibility,
        /// and the five symbol size commands have Execute handlers only.
        /// </summary>
        private void initializeViewCommands()
        {
            //------------------------------- ToggleFieldImageVisibility
            Commands.ToggleFieldImageVisibility.RegisterExecutingObject(_groupVerificationMenuStrip.IsFieldImageVisible);
            Commands.ToggleFieldImageVisibility.CanExecute += onFieldImageVisibleToggleCanExecute;
            Commands.ToggleFieldImageVisibility.Execute += onFieldImageVisibleToggleExecute;

            //------------------------------- PlaceFieldImageOnTop
            Commands.PlaceFieldImageOnTop.RegisterExecutingObject(_groupVerificationMenuStrip.PlaceFieldImageOnTop);
            Commands.PlaceFieldImageOnTop.CanExecute += onFieldImageOnTopCanExecute;
            Commands.PlaceFieldImageOnTop.Execute += onFieldImageOnTopExecute;

            //------------------------------- PlaceFieldImageOnBottom
            Commands.PlaceFieldImageOnBottom.RegisterExecutingObject(_groupVerificationMenuStrip.
                                                                         PlaceFieldImageOnBottom);
            Commands.PlaceFieldImageOnBottom.CanExecute += onFieldImageOnBottomCanExecute;
            Commands.PlaceFieldImageOnBottom.Execute += onFieldImageOnBottomExecute;

            //------------------------------- FieldImageZoomIn
            Commands.FieldImageZoomIn.RegisterExecutingObject(MenuStrip.FieldImageZoomIn);
            Commands.FieldImageZoomIn.RegisterExecutingObject(ZoomContextMenuStrip.FieldImageZoomIn);
            Commands.FieldImageZoomIn.CanExecute += onFieldImageZoomInCanExecute;
            Commands.FieldImageZoomIn.Execute += onFieldImageZoomIn;

            //------------------------------- FieldImageZoomOut
            Commands.FieldImageZoomOut.RegisterExecutingObject(MenuStrip.FieldImageZoomOut);
            Commands.FieldImageZoomOut.RegisterExecutingObject(ZoomContextMenuStrip.FieldImageZoomOut);
            Commands.FieldImageZoomOut.CanExecute += onFieldImageZoomOutCanExecute;
            Commands.FieldImageZoomOut.Execute += onFieldImageZoomOut;

            //------------------------------- SymbolSize
            Commands.SetBiggestSymbolSize.RegisterExecutingObject(_groupVerificationMenuStrip.SetBiggestSymbolSize);
            Commands.SetBigSymbolSize.RegisterExecutingObject(_groupVerificationMenuStrip.SetBigSymbolSize);
            Commands.SetNormalSymbolSize.RegisterExecutingObject(_groupVerificationMenuStrip.SetNormalSymbolSize);
            Commands.SetSmallSymbolSize.RegisterExecutingObject(_groupVerificationMenuStrip.SetSmallSymbolSize);
            Commands.SetSmallestSymbolSize.RegisterExecutingObject(_groupVerificationMenuStrip.SetSmallestSymbolSize);
            Commands.SetBiggestSymbolSize.Execute += onSymbolSizeBiggestExecute;
            Commands.SetBigSymbolSize.Execute += onSymbolSizeBigExecute;
            Commands.SetNormalSymbolSize.Execute += onSymbolSizeNormalExecute;
            Commands.SetSmallSymbolSize.Execute += onSymbolSizeSmallExecute;
            Commands.SetSmallestSymbolSize.Execute += onSymbolSizeSmallestExecute;

            //------------------------------- ToggleToolStripVisibility
            Commands.ToggleToolStripVisibility.RegisterExecutingObject(MenuStrip.IsToolStripVisible);
            Commands.ToggleToolStripVisibility.Execute += onToolStripVisibleChangedExecute;
            Commands.ToggleToolStripVisibility.CanExecute += onToolStripVisibleChangedCanExecute;

            //------------------------------- ToggleStatusStripVisibility
            Commands.ToggleStatusStripVisibility.RegisterExecutingObject(MenuStrip.IsStatusStripVisible);
            Commands.ToggleStatusStripVisibility.Execute += onStatusStripVisibleChangedExecute;
            Commands.ToggleStatusStripVisibility.CanExecute += onStatusStripVisibleChangedCanExecute;

            //------------------------------- ToggleFullScreenMode
            Commands.ToggleFullScreenMode.RegisterExecutingObject(MenuStrip.FullScreen);
            Commands.ToggleFullScreenMode.Execute += onFullScreenExecute;
        }

        /// <summary>
        /// Confirming the whole group needs a current descriptor; this requires StartVerification
        /// to have set the navigator.
        /// </summary>
        private void onConfirmAllCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = Navigator.CurrentVerificationDescriptor != null;
        }

        /// <summary>
        /// One undo transaction covers confirming the descriptor, advancing the navigator's group
        /// and running NextGroup; any exception cancels the transaction and is rethrown, so the
        /// undo history keeps no half-finished step.
        /// </summary>
        private void onConfirmAllExecute(object sender, EventArgs e)
        {
            UndoRedoManager.Start(CONFIRM_ALL_COMMAND);
            try
            {
                if (Navigator.CurrentVerificationDescriptor != null)
                {
                    Navigator.CurrentVerificationDescriptor.Confirm();
                    Navigator.NextVerificationGroup();
                }

                // Runs even without a current descriptor; onNextGroupExecute decides whether a
                // move happens.
                Commands.NextGroup.ForceExecute();

                UndoRedoManager.Commit(CONFIRM_ALL_COMMAND);
            }
            catch
            {
                UndoRedoManager.Cancel(CONFIRM_ALL_COMMAND);
                throw;
            }
        }

        /// <summary>
        /// Enabled when at least one selected block is not yet confirmed: selected states confirmed
        /// then postponed give true on the second block; all confirmed, or no selection, give
        /// false.
        /// </summary>
        private void onConfirmSelectedCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = (FieldViewer.SelectedBlocks != null) && (FieldViewer.SelectedBlocks.Length > 0);

            if (e.CanExecute)
            {
                e.CanExecute = false;

                foreach (VerificationBlock block in FieldViewer.SelectedBlocks)
                {
                    if (block.Symbol.State != VerificationObjectStateEnum.voConfirmed)
                    {
                        e.CanExecute = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Commit is called inside the using block, so an exception skips Commit and leaves the
        /// outcome to disposal of the object Start returned.
        /// </summary>
        private void onConfirmSelectedExecute(object sender, EventArgs e)
        {
            using (UndoRedoManager.Start(CONFIRM_SELECTED_COMMAND))
            {
                // Static call that marks every selected block's symbol confirmed within the open
                // transaction.
                GroupVerificationDescriptor.SetConfirmed(FieldViewer.SelectedBlocks);

                // in want to update symbols states
                FieldViewer.SelectBlocks(FieldViewer.SelectedBlocks);

                UndoRedoManager.Commit(CONFIRM_SELECTED_COMMAND);
            }
        }

        /// <summary>
        /// The image pane, status strip and selection-based context commands all follow the newly
        /// current block.
        /// </summary>
        private void onCurrentBlockChanged(object sender, EventArgs e)
        {
            updateFieldImage();
            updateStatusStrip();

            contextMenuCommandsForceCanExecute();
        }

        /// <summary>
        /// Enabled only while the image is visible and on top; the bottom item is checked while
        /// visible and not on top. Visible and on top gives enabled true, checked false; visible at
        /// the bottom gives false, true; hidden gives false, false.
        /// </summary>
        private void onFieldImageOnBottomCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = (_groupVerificationMenuStrip.IsFieldImageVisible.Checked &&
                            isFieldImageOnTop);
            _groupVerificationMenuStrip.PlaceFieldImageOnBottom.Checked = _groupVerificationMenuStrip.
                                                                              IsFieldImageVisible.Checked &
                                                                          !e.CanExecute;
        }

        /// <summary>
        /// Each placement command's state mirrors the other, so both are recomputed after the move.
        /// </summary>
        private void onFieldImageOnBottomExecute(object sender, EventArgs e)
        {
            isFieldImageOnTop = false;

            Commands.PlaceFieldImageOnTop.ForceCanExecute();
            Commands.PlaceFieldImageOnBottom.ForceCanExecute();
        }

        /// <summary>
        /// Mirror of onFieldImageOnBottomCanExecute: enabled while visible at the bottom, checked
        /// while visible on top.
        /// </summary>
        private void onFieldImageOnTopCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = (_groupVerificationMenuStrip.IsFieldImageVisible.Checked && !isFieldImageOnTop);
            _groupVerificationMenuStrip.PlaceFieldImageOnTop.Checked = _groupVerificationMenuStrip.IsFieldImageVisible.
                                                                           Checked & !e.CanExecute;
        }

        private void onFieldImageOnTopExecute(object sender, EventArgs e)
        {
            isFieldImageOnTop = true;

            Commands.PlaceFieldImageOnTop.ForceCanExecute();
            Commands.PlaceFieldImageOnBottom.ForceCanExecute();
        }

        /// <summary>
        /// Zooming needs both the image control's own zoom limit and a visible pane.
        /// </summary>
        private void onFieldImageZoomInCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = _imageControl.CanZoomIn && isFieldImageVisible;
        }

        /// <summary>
        /// Re-checks the CanExecute condition before zooming, then recomputes both zoom commands,
        /// since one step can change whether either direction is still possible.
        /// </summary>
        private void onFieldImageZoomIn(object sender, EventArgs e)
        {
            if (_imageControl.CanZoomIn && isFieldImageVisible)
            {
                _imageControl.ZoomIn();

                Commands.FieldImageZoomIn.ForceCanExecute();
                Commands.FieldImageZoomOut.ForceCanExecute();
            }
        }

        private void onFieldImageZoomOutCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = _imageControl.CanZoomOut && isFieldImageVisible;
        }

        private void onFieldImageZoomOut(object sender, EventArgs e)
        {
            if (_imageControl.CanZoomOut && isFieldImageVisible)
            {
                _imageControl.ZoomOut();

                Commands.FieldImageZoomIn.ForceCanExecute();
                Commands.FieldImageZoomOut.ForceCanExecute();
            }
        }

        /// <summary>
        /// Showing or hiding the image pane is always allowed.
        /// </summary>
        private void onFieldImageVisibleToggleCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Collapsing always hides Panel2, and with the image on top Panel2 holds the field viewer,
        /// so the image is first moved to the bottom; otherwise hiding would hide the viewer
        /// instead of the image.
        /// </summary>
        private void onFieldImageVisibleToggleExecute(object sender, EventArgs e)
        {
            if (isFieldImageOnTop)
            {
                Commands.PlaceFieldImageOnBottom.ForceExecute();
            }

            isFieldImageVisible = !isFieldImageVisible;
            _imageControl.RedrawImage();

            // Placement and zoom availability depend on visibility, so all four are recomputed
            // after the toggle.
            Commands.PlaceFieldImageOnBottom.ForceCanExecute();
            Commands.PlaceFieldImageOnTop.ForceCanExecute();
            Commands.FieldImageZoomIn.ForceCanExecute();
            Commands.FieldImageZoomOut.ForceCanExecute();
        }

        /// <summary>
        /// Full screen makes the parent form borderless and maximized; leaving it restores a
        /// sizable, normal window. ParentForm is null when the control is not on a form, so a
        /// hosting form is required.
        /// </summary>
        private void onFullScreenExecute(object sender, EventArgs e)
        {
            isFullScreen = !isFullScreen;

            if (isFullScreen)
            {
                ParentForm.FormBorderStyle = FormBorderStyle.None;
                ParentForm.WindowState = FormWindowState.Maximized;
            }
            else
            {
                ParentForm.FormBorderStyle = FormBorderStyle.Sizable;
                ParentForm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Unsubscribes first so no further navigator or viewer events reach this control, flushes
        /// undo history, then forwards to VerificationCompleted listeners with this control as
        /// sender.
        /// </summary>
        private void onGroupVerificationCompleted(object sender, EventArgs e)
        {
            removeEventHandlers();
            UndoRedoManager.FlushHistory();

            if (VerificationCompleted != null)
            {
                VerificationCompleted(this, e);
            }
        }

        /// <summary>
        /// Same teardown as completion but raises ContextVerificationRequired; the handlers stay
        /// off until StartVerification subscribes again.
        /// </summary>
        private void onContextVerificationRequired(EventArgs e)
        {
            removeEventHandlers();
            UndoRedoManager.FlushHistory();

            if (ContextVerificationRequired != null)
            {
                ContextVerificationRequired(this, e);
            }
        }

        /// <summary>
        /// Moving on is allowed when the navigator has a next descriptor, or when every shown
        /// symbol has left the not-verified state. With no next descriptor, states confirmed and
        /// postponed give true; any not-verified block gives false.
        /// </summary>
        private void onNextGroupCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = Navigator.Next != null || allBlocksChanged();
        }

        /// <summary>
        /// Prefers stepping to an existing next descriptor; otherwise, once every block has been
        /// handled, asks the navigator for a new group and steps into it if a next descriptor now
        /// exists. Each move selects the first block.
        /// </summary>
        private void onNextGroupExecute(object sender, EventArgs e)
        {
            if (Navigator.Next != null)
            {
                Navigator.GoNext();
                _fieldViewer.SelectFirstBlock();
            }
            else if (allBlocksChanged())
            {
                Navigator.NextVerificationGroup();
                // When Next is still null after NextVerificationGroup, no step is taken and the
                // first-block selection is skipped.
                if (Navigator != null && Navigator.Next != null)
                {
                    Navigator.GoNext();
                    _fieldViewer.SelectFirstBlock();
                }
            }

            // The position may have changed, so the command's availability is recomputed.
            Commands.NextGroup.ForceCanExecute();
        }

        /// <summary>
        /// True only when Blocks is non-null and no block's symbol is voNotVerified; an empty
        /// non-null list returns true, a null list returns false.
        /// </summary>
        private bool allBlocksChanged()
        {
            if (FieldViewer.Blocks != null)
            {
                foreach (VerificationBlock block in FieldViewer.Blocks)
                {
                    if (block.Symbol.State == VerificationObjectStateEnum.voNotVerified)
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Postponing the whole group needs a current descriptor; this requires StartVerification
        /// to have set the navigator.
        /// </summary>
        private void onPostponeAllCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = Navigator.CurrentVerificationDescriptor != null;
        }

        /// <summary>
        /// Same transaction shape as onConfirmAllExecute with Postpone in place of Confirm.
        /// </summary>
        private void onPostponeAllExecute(object sender, EventArgs e)
        {
            UndoRedoManager.Start(POSTPONE_ALL_COMMAND);
            try
            {
                if (Navigator.CurrentVerificationDescriptor != null)
                {
                    Navigator.CurrentVerificationDescriptor.Postpone();
                    Navigator.NextVerificationGroup();
                }

                Commands.NextGroup.ForceExecute();

                // Commit is made only while UndoRedoManager still reports a current command after
                // NextGroup has run.
                if (UndoRedoManager.CurrentCommand != null)
                {
                    UndoRedoManager.Commit(POSTPONE_ALL_COMMAND);
                }
            }
            catch
            {
                UndoRedoManager.Cancel(POSTPONE_ALL_COMMAND);
                throw;
            }
        }

        /// <summary>
        /// Same test as onConfirmSelectedCanExecute against voPostpone: enabled when any selected
        /// block is not yet postponed.
        /// </summary>
        private void onPostponeSelectedCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = (FieldViewer.SelectedBlocks != null) && (FieldViewer.SelectedBlocks.Length > 0);

            if (e.CanExecute)
            {
                e.CanExecute = false;

                foreach (VerificationBlock block in FieldViewer.SelectedBlocks)
                {
                    if (block.Symbol.State != VerificationObjectStateEnum.voPostpone)
                    {
                        e.CanExecute = true;
                        break;
                    }
                }
            }
        }

        private void onPostponeSelectedExecute(object sender, EventArgs e)
        {
            using (UndoRedoManager.Start(POSTPONE_SELECTED_COMMAND))
            {
                // Postponing the selection marks the blocks through SetUncertain within the open
                // transaction.
                GroupVerificationDescriptor.SetUncertain(FieldViewer.SelectedBlocks);

                // in want to update symbols states
                FieldViewer.SelectBlocks(FieldViewer.SelectedBlocks);

                UndoRedoManager.Commit(POSTPONE_SELECTED_COMMAND);
            }
        }

        /// <summary>
        /// Only a previous group descriptor can be returned to; a previous context descriptor, or
        /// none, disables the command.
        /// </summary>
        private void onPreviousGroupCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = Navigator.Previous is GroupVerificationDescriptor;
        }

        private void onPreviousGroupExecute(object sender, EventArgs e)
        {
            // seems like no transactions required

            _navigator.GoPrevious();
            // Selects the first block of the descriptor now shown, then the command's availability
            // is recomputed for the new position.
            _fieldViewer.SelectFirstBlock();

            Commands.PreviousGroup.ForceCanExecute();
        }

        private void onRedoCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = UndoRedoManager.CanRedo;
        }

        /// <summary>
        /// Guards with CanRedo again; after a redo every command is recomputed, since symbol states
        /// may differ, and the control repaints.
        /// </summary>
        private void onRedoExecute(object sender, EventArgs e)
        {
            if (UndoRedoManager.CanRedo)
            {
                UndoRedoManager.Redo();

                Commands.ForceCanExecuteAll();
                Refresh();
            }
        }

        private void onSelectAllExecute(object sender, EventArgs e)
        {
            FieldViewer.SelectAll();
        }

        private void onStatusStripVisibleChangedCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = true;
        }

        private void onStatusStripVisibleChangedExecute(object sender, EventArgs e)
        {
            StatusStrip.Visible = !StatusStrip.Visible;
        }

        /// <summary>
        /// Each size handler clears every check in the size menu and then checks its own item, so
        /// only the chosen size stays checked.
        /// </summary>
        private void onSymbolSizeBigExecute(object sender, EventArgs e)
        {
            uncheckAllSymbolSizeMenuItems();

            _fieldViewer.SizeMode = SymbolBlockSizeMode.Big;
            _groupVerificationMenuStrip.SetBigSymbolSize.Checked = true;
        }

        private void onSymbolSizeBiggestExecute(object sender, EventArgs e)
        {
            uncheckAllSymbolSizeMenuItems();

            _fieldViewer.SizeMode = SymbolBlockSizeMode.Biggest;
            _groupVerificationMenuStrip.SetBiggestSymbolSize.Checked = true;
        }

        private void onSymbolSizeNormalExecute(object sender, EventArgs e)
        {
            uncheckAllSymbolSizeMenuItems();

            _fieldViewer.SizeMode = SymbolBlockSizeMode.Normal;
            _groupVerificationMenuStrip.SetNormalSymbolSize.Checked = true;
        }

        private void onSymbolSizeSmallestExecute(object sender, EventArgs e)
        {
            uncheckAllSymbolSizeMenuItems();

            _fieldViewer.SizeMode = SymbolBlockSizeMode.Smallest;
            _groupVerificationMenuStrip.SetSmallestSymbolSize.Checked = true;
        }

        private void onSymbolSizeSmallExecute(object sender, EventArgs e)
        {
            uncheckAllSymbolSizeMenuItems();

            _fieldViewer.SizeMode = SymbolBlockSizeMode.Small;
            _groupVerificationMenuStrip.SetSmallSymbolSize.Checked = true;
        }

        /// <summary>
        /// Toggling needs at least one selected block; symbol states do not matter here.
        /// </summary>
        private void onToggleSymbolStateCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = (_fieldViewer.SelectedBlocks != null) && (_fieldViewer.SelectedBlocks.Length > 0);
        }

        /// <summary>
        /// Toggles the selection inside one transaction and re-selects the blocks; the repaint and
        /// commit happen even when nothing was selected.
        /// </summary>
        private void onToggleSymbolStateExecute(object sender, EventArgs e)
        {
            using (UndoRedoManager.Start(TOGGLE_COMMAND))
            {
                VerificationBlock[] blocks = _fieldViewer.SelectedBlocks;
                if (blocks != null && blocks.Length > 0)
                {
                    GroupVerificationDescriptor.Toggle(blocks);
                    FieldViewer.SelectBlocks(blocks);
                }

                Refresh();

                UndoRedoManager.Commit(TOGGLE_COMMAND);
            }
        }

        private void onToolStripVisibleChangedCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = true;
        }

        private void onToolStripVisibleChangedExecute(object sender, EventArgs e)
        {
            ToolStrip.Visible = !ToolStrip.Visible;
        }

        private void onUndoCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = UndoRedoManager.CanUndo;
        }

        /// <summary>
        /// Guards with CanUndo again; after an undo every command is recomputed and the control
        /// repaints.
        /// </summary>
        private void onUndoExecute(object sender, EventArgs e)
        {
            if (UndoRedoManager.CanUndo)
            {
                UndoRedoManager.Undo();

                Commands.ForceCanExecuteAll();
                Refresh();
            }
        }

        /// <summary>
        /// Shows the current group's description, or an empty one when there is no current group.
        /// </summary>
        private void setFieldDescription()
        {
            if (CurrentVerificationGroup != null)
            {
                _fieldDescriptionControl.Description = CurrentVerificationGroup.Description;
            }
            else
            {
                _fieldDescriptionControl.Description = string.Empty;
            }
        }

        /// <summary>
        /// Moves each panel's children to the other panel; Panel1's children are copied to a list
        /// first because Panel1 is cleared before Panel2's children are moved in. Panel sizes stay
        /// the same, so only the contents trade places.
        /// </summary>
        private void swapSplitContainerPanels()
        {
            List<Control> firstPanelControls = new List<Control>();
            foreach (Control control in _splitContainer.Panel1.Controls)
            {
                firstPanelControls.Add(control);
            }

            _splitContainer.Panel1.Controls.Clear();
            foreach (Control control in _splitContainer.Panel2.Controls)
            {
                _splitContainer.Panel1.Controls.Add(control);
            }

            _splitContainer.Panel2.Controls.Clear();
            foreach (Control control in firstPanelControls)
            {
                _splitContainer.Panel2.Controls.Add(control);
            }
        }

        /// <summary>
        /// The foreach casts each drop-down item to ToolStripMenuItem, so the size menu must
        /// contain only menu items.
        /// </summary>
        private void uncheckAllSymbolSizeMenuItems()
        {
            foreach (ToolStripMenuItem toolStripMenuItem in _groupVerificationMenuStrip.SymbolSize.DropDownItems)
            {
                toolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Shows the current block's context image with one selected rectangle around its object;
        /// image work is skipped while the pane is hidden, but toggle and zoom commands are
        /// recomputed either way.
        /// </summary>
        private void updateFieldImage()
        {
            if (isFieldImageVisible)
            {
                if (_fieldViewer.CurrentBlock != null)
                {
                    GroupBlock block = (GroupBlock) _fieldViewer.CurrentBlock;

                    // The old blocks are cleared before the image changes.
                    _imageControl.Blocks = null;

                    // The previous bitmap is disposed only after the new one is assigned, so the
                    // control never holds a disposed image.
                    Image previousImage = _imageControl.Image;
                    _imageControl.Image = Image.FromHbitmap(
                        new IntPtr(block.VerificationObject.ContextImage));
                    if (previousImage != null)
                        previousImage.Dispose();

                    BlockCollectionBase blocks = new BlockCollectionBase();

                    // Converts the left, top, right, bottom rectangle to x, y, width, height: Left
                    // 10, Top 20, Right 60, Bottom 45 gives Rectangle(10, 20, 50, 25).
                    IRectangle r = block.VerificationObject.AsGroupVerificationObject().ObjectRectOnContextImage;
                    GroupBlock newBlock = new GroupBlock(new Rectangle(r.Left, r.Top, r.Right - r.Left, r.Bottom - r.Top),
                        block.VerificationObject);
                    newBlock.IsSelected = true;

                    blocks.Add(newBlock);

                    _imageControl.Blocks = blocks;
                }
                else
                {
                    _imageControl.Image = null;
                    _imageControl.Blocks = null;

                    _imageControl.Refresh();
                }
            }

            Commands.ToggleSymbolState.ForceCanExecute();
            Commands.FieldImageZoomIn.ForceCanExecute();
            Commands.FieldImageZoomOut.ForceCanExecute();
        }

        /// <summary>
        /// Fills symbol state, document, page and field name from the current verification object
        /// or blanks them all; progress comes from the session on its own.
        /// </summary>
        private void updateStatusStrip()
        {
            if (CurrentVerificationObject != null)
            {
                StatusStrip.SymbolState.Text = VerificationHelper.Localize(CurrentVerificationObject.State);
                StatusStrip.DocumentName.Text = CurrentVerificationObject.DocumentName;
                StatusStrip.PageName.Text = CurrentVerificationObject.PageName;
                // Drops directory and extension, so a field name like Fields\Amount.txt shows as
                // Amount.
                StatusStrip.FieldName.Text = System.IO.Path.GetFileNameWithoutExtension(
                    CurrentVerificationObject.FieldName);
            }
            else
            {
                StatusStrip.SymbolState.Text = string.Empty;
                StatusStrip.DocumentName.Text = string.Empty;
                StatusStrip.PageName.Text = string.Empty;
                StatusStrip.FieldName.Text = string.Empty;
            }

            StatusStrip.VerificationProgress.Text = CurrentVerificationSession != null
                                                        ? CurrentVerificationSession.TotalProgressEstimation.ToString()
                                                        : string.Empty;
        }

        /// <summary>
        /// An edit in the viewer can change the state text and whether every block is handled, so
        /// NextGroup is recomputed.
        /// </summary>
        private void fieldViewerSymbolStateOrValueChanged(object sender, SymbolEventArgs e)
        {
            updateStatusStrip();
            Commands.NextGroup.ForceCanExecute();
        }

        /// <summary>
        /// When a symbol belonging to another descriptor changes, the navigator is switched to that
        /// descriptor so the view follows it; senders that are not GroupSymbol are ignored.
        /// </summary>
        private void anySymbolStateOrValueChanged(object sender, EventArgs e)
        {
            GroupSymbol symbol = sender as GroupSymbol;
            if (symbol != null && Navigator.CurrentVerificationDescriptor != symbol.VerificationDescriptor)
            {
                Navigator.CurrentVerificationDescriptor = symbol.VerificationDescriptor;
            }
        }

        /// <summary>
        /// Any command done by the undo manager changes undo and redo availability and possibly
        /// symbol states, so those commands and the context commands are recomputed.
        /// </summary>
        private void onUndoRedoManagerCommandDone(object sender, CommandEventArgs e)
        {
            Commands.Undo.ForceCanExecute();
            Commands.Redo.ForceCanExecute();

            contextMenuCommandsForceCanExecute();
        }

        #endregion // Methods

        #region Events

        /// <summary>
        /// Raised by onGroupVerificationCompleted with this control as sender, after handlers are
        /// removed and history flushed.
        /// </summary>
        public event EventHandler VerificationCompleted;

        /// <summary>
        /// Raised when the navigator moves to a context descriptor, after the control has disabled
        /// itself and cleared the viewer.
        /// </summary>
        public event EventHandler ContextVerificationRequired;

        #endregion // Events

    }
}
