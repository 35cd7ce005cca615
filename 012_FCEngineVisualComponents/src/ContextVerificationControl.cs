/*
 * Hosts the interactive verification screen: a viewer of recognized symbol blocks, the page image
 * with those blocks drawn over it, a field caption, and menu, tool and status strips. At
 * construction, each command in ContextVerificationControlCommands is bound to its menu,
 * tool-strip and context-menu items, with CanExecute and Execute handlers. StartVerification wraps
 * the caller's navigator and subscribes to navigator, field-viewer and UndoRedoManager events,
 * then starts navigation. Every change of the current descriptor reloads the image, blocks and
 * status. Edits, confirm and postpone run as named UndoRedoManager transactions. When navigation
 * runs out or reaches a group descriptor, the control unsubscribes, flushes undo history and
 * raises VerificationCompleted or GroupVerificationRequired; EndVerification and Dispose tear the
 * same state down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using FCEngine.VisualComponents.Resources;
using FCEngine.VisualComponents.UndoRedoFramework;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Implements both verification-control interfaces on one UserControl. Most handlers read
    /// _navigator, which stays null until StartVerification runs, so verification commands are only
    /// meaningful between StartVerification and EndVerification or completion.
    /// </summary>
    internal class ContextVerificationControl : UserControl, IContextVerificationControl, IVerificationControl
    {
        #region Consts
        // effectively, these are names of commands for the UndoRedo module
        private const string CONFIRM_FIELD_COMMAND = "ConfirmField";
        private const string CUT_COMMAND = "Cut";
        private const string DEFER_FIELD_COMMAND = "DeferField";
        private const string DELETE_COMMAND = "Delete";
        private const string INSERT_LINE_BREAK_COMMAND = "InsertLineBreak";
        private const string MERGE_BLOCKS_COMMAND = "MergeBlocks";
        private const string PASTE_COMMAND = "Paste";
        private const string SELECTALL_COMMAND = "SelectAll";
        #endregion

        /// <summary>
        /// Backing delegate for the custom VerificationCompleted accessors; invoked only from
        /// onContextVerificationCompleted, with this control as sender.
        /// </summary>
        private EventHandler _completedHandler;
        /// <summary>
        /// Backing delegate for GroupVerificationRequired; invoked only from
        /// onGroupVerificationRequired.
        /// </summary>
        private EventHandler _groupVerificationHandler;

        /// <summary>
        /// Created in initializeCommands before any command is registered, and exposed through
        /// Commands for key handling and external callers.
        /// </summary>
        private ContextVerificationControlCommands _commands;
        /// <summary>
        /// False while the field viewer is in Panel1 and the image in Panel2, which is the designer
        /// layout; it changes only through the isFieldImageOnTop setter, which also swaps the
        /// panels.
        /// </summary>
        private bool _isFieldImageOnTop;
        private bool _isFullScreen;
        /// <summary>
        /// Null until StartVerification wraps the caller's navigator; the Current* properties and
        /// updateStatusStrip test it before use.
        /// </summary>
        private ContextVerificationNavigator _navigator;
        private IEngine _engine;
        /// <summary>
        /// Placeholder that covers the control whenever no verification is running; added and
        /// removed by indicateEmptyState.
        /// </summary>
        private EmptyIndicationControl _emptyIndicationControl;

        #region Designer fields

        private IContainer components;
        private VerificationFieldViewerContextMenuStrip _fieldContextMenuStrip;
        private FieldDescriptionControl _fieldDescriptionControl;
        private ContextFieldViewer _fieldViewer;
        /// <summary>
        /// Horizontally split, so Panel1 is the upper pane. At design time it holds the field
        /// viewer and Panel2 holds the image control; swapSplitContainerPanels exchanges these
        /// contents.
        /// </summary>
        private SplitContainer _fieldViewerSplitContainer;
        private ImageControl _imageControl;
        private ContextVerificationMenuStrip _menuStrip;
        private ContextVerificationStatusStrip _statusStrip;
        private ContextVerificationToolStrip _toolStrip;
        private ZoomContextMenuStrip _zoomContextMenuStrip;

        #endregion

        #region Events

        /// <summary>
        /// Raised when navigation yields no current descriptor, after the control has already
        /// detached its handlers and flushed undo history.
        /// </summary>
        public event EventHandler VerificationCompleted
        {
            add { _completedHandler += value; }
            remove { _completedHandler -= value; }
        }

        /// <summary>
        /// Raised when the navigator moves to a GroupVerificationDescriptor, which this control
        /// does not edit, so the subscriber can switch to a group view.
        /// </summary>
        public event EventHandler GroupVerificationRequired
        {
            add { _groupVerificationHandler += value; }
            remove { _groupVerificationHandler -= value; }
        }

        #endregion

        /// <summary>
        /// Order matters: InitializeComponent creates the strips that the commands register
        /// against, and initializeControls force-executes SetNormalSymbolSize, whose handler is
        /// attached only inside initializeCommands.
        /// </summary>
        public ContextVerificationControl()
        {
            InitializeComponent();
            initializeCommands();
            initializeControls();
            // Overrides the 852×668 size set by InitializeComponent with a smaller default.
            Size = new Size(121, 97);

            // Built after the designer controls exist because indicateEmptyState hides the
            // description control and stacks the placeholder above the others.
            _emptyIndicationControl = new EmptyIndicationControl(Localizer.VerificationViewEmptyText);
            indicateEmptyState(true);
        }

        #region IContextVerificationControl properties.

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEngine Engine
        {
            get { return _engine; }
            set
            {
                // A null engine is rejected here, so FieldViewer and Navigator never receive null
                // through this setter.
                if (value == null) throw new ArgumentNullException(Localizer.EngineNull);

                _engine = value;
                FieldViewer.Engine = value;
                // The navigator receives the engine only if it already exists; an engine set
                // before StartVerification goes only to this field and to the field viewer.
                if (Navigator != null)
                {
                    Navigator.Engine = value;
                }
            }
        }

        public IContextVerificationControlCommands Commands
        {
            get { return _commands; }
        }

        /// <summary>
        /// Casts the current descriptor to ContextVerificationDescriptor to reach its field.
        /// Returns null when no navigator or no current descriptor exists.
        /// </summary>
        public IField CurrentField
        {
            get
            {
                return _navigator != null && _navigator.CurrentVerificationDescriptor != null
                           ? ((ContextVerificationDescriptor) _navigator.CurrentVerificationDescriptor).Field
                           : null;
            }
        }
        
        /// <summary>
        /// Reads VerificationGroup from the base descriptor type without a cast, so it works for
        /// any descriptor kind the navigator holds.
        /// </summary>
        public IVerificationGroup CurrentVerificationGroup
        {
            get
            {
                return _navigator != null && _navigator.CurrentVerificationDescriptor != null
                           ? _navigator.CurrentVerificationDescriptor.VerificationGroup
                           : null;
            }
        }

        /// <summary>
        /// Returns the current descriptor's verification object through the same cast as
        /// CurrentField, or null without a navigator or descriptor.
        /// </summary>
        public IVerificationObject CurrentVerificationObject
        {
            get
            {
                return _navigator != null && _navigator.CurrentVerificationDescriptor != null
                           ? ((ContextVerificationDescriptor) _navigator.CurrentVerificationDescriptor).VerificationObject
                           : null;
            }
        }

        /// <summary>
        /// Null before StartVerification; otherwise whatever session the wrapped navigator reports.
        /// </summary>
        public IVerificationSession CurrentVerificationSession
        {
            get { return _navigator != null ? _navigator.CurrentVerificationSession : null; }
        }

        public IVerificationWorkSet CurrentVerificationWorkSet
        {
            get { return _navigator != null ? _navigator.CurrentVerificationWorkSet : null; }
        }

        public VerificationFieldViewerContextMenuStrip VerificationContextMenuStrip
        {
            get { return _fieldContextMenuStrip; }
        }

        public ZoomContextMenuStrip ZoomContextMenuStrip
        {
            get
            {
                return _zoomContextMenuStrip;
            }
        }

        #endregion

        #region Properties

        protected ContextFieldViewer FieldViewer
        {
            get { return _fieldViewer; }
        }

        /// <summary>
        /// The setter does nothing when the value is unchanged. This keeps the panel swap tied to
        /// real changes: a repeated assignment of the same value would otherwise swap the panes
        /// back. It also keeps the top and bottom menu checks opposite to each other.
        /// </summary>
        private bool isFieldImageOnTop
        {
            get { return _isFieldImageOnTop; }
            set
            {
                if (_isFieldImageOnTop != value)
                {
                    _isFieldImageOnTop = value;
                    _menuStrip.PlaceFieldImageOnTop.Checked = value;
                    _menuStrip.PlaceFieldImageOnBottom.Checked = !value;

                    swapSplitContainerPanels();
                }
            }
        }

        /// <summary>
        /// Visibility is read from Panel2Collapsed, so it describes the image only while the image
        /// sits in Panel2. onFieldImageVisibleToggleExecute moves the image to the bottom before
        /// toggling for this reason.
        /// </summary>
        private bool isFieldImageVisible
        {
            get { return !_fieldViewerSplitContainer.Panel2Collapsed; }
            set
            {
                _fieldViewerSplitContainer.Panel2Collapsed = !value;
                _menuStrip.IsFieldImageVisible.Checked = value;
            }
        }

        /// <summary>
        /// Records the mode and its menu check only; onFullScreenExecute applies the actual window
        /// changes.
        /// </summary>
        private bool isFullScreen
        {
            get { return _isFullScreen; }
            set
            {
                _isFullScreen = value;
                _menuStrip.FullScreen.Checked = value;
            }
        }


        protected ContextVerificationNavigator Navigator
        {
            get { return _navigator; }
        }
        #endregion

        #region Public methods

        public ContextVerificationMenuStrip MenuStrip
        {
            get { return _menuStrip; }
        }

        public ContextVerificationStatusStrip StatusStrip
        {
            get { return _statusStrip; }
        }

        public ContextVerificationToolStrip ToolStrip
        {
            get { return _toolStrip; }
        }

        /// <summary>
        /// Passes straight through to the split container: the pixel size of the upper pane,
        /// whichever control it currently holds.
        /// </summary>
        public int SplitterDistance
        {
            get
            {
                return _fieldViewerSplitContainer.SplitterDistance;
            }
            set
            {
                _fieldViewerSplitContainer.SplitterDistance = value;
            }
        }

        /// <summary>
        /// Validates all three arguments, each failure naming the argument in the localized
        /// message. It then wraps the navigator and subscribes to events, and only then starts
        /// navigation, so the first descriptor change reaches currentVerificationDescriptorChanged.
        /// </summary>
        public void StartVerification(IVerificationSession verificationSession, IVerificationWorkSet verificationWorkSet,
                                      VerificationNavigator navigator)
        {
            if (verificationSession == null) throw new ArgumentNullException(string.Format(Localizer.Error_ArgumentNullException,
                "verificationSession", "ContextVerificationControl.Initialize"));
            if (verificationWorkSet == null) throw new ArgumentNullException(string.Format(Localizer.Error_ArgumentNullException,
                "verificationWorkSet", "ContextVerificationControl.Initialize"));
            if (navigator == null) throw new ArgumentNullException(string.Format(Localizer.Error_ArgumentNullException,
                "navigator", "ContextVerificationControl.Initialize"));

            // A fresh wrapper is built on each call; it does not receive the Engine value set
            // earlier.
            _navigator = new ContextVerificationNavigator(navigator);
            addEventHandlers();

            _navigator.StartNavigation();
            // Removing the placeholder here does not enable the control; Enabled is set by
            // currentVerificationDescriptorChanged according to the kind of descriptor navigation
            // produced.
            indicateEmptyState(false);
        }

        /// <summary>
        /// Detaches events first so that disposing the navigator cannot call back into handlers. It
        /// then clears the viewer and image, drops undo history, blanks the status strip, shows the
        /// placeholder and disables input. It tolerates being called when StartVerification never
        /// ran.
        /// </summary>
        public void EndVerification()
        {
            removeEventHandlers();

            if (_navigator != null)
                _navigator.Dispose();

            _fieldViewer.EndVerification();
            // Blocks are cleared along with the image so the image control keeps no overlay for a
            // page it no longer shows.
            _imageControl.Blocks = null;
            _imageControl.Image = null;

            // Undo history is flushed so Undo cannot reach back into edits of a verification that
            // has ended.
            UndoRedoManager.FlushHistory();

            _statusStrip.DocumentName.Text = string.Empty;
            _statusStrip.PageName.Text = string.Empty;
            _statusStrip.FieldState.Text = string.Empty;
            _statusStrip.FieldState.Text = string.Empty;
            _statusStrip.VerificationProgress.Text = string.Empty;
            _fieldDescriptionControl.Description = string.Empty;
            indicateEmptyState(true);
            Enabled = false;
        }

        /// <summary>
        /// Asks the current context descriptor to commit pending text edits; it is a no-op when
        /// there is no navigator or no current descriptor.
        /// </summary>
        public void SaveCurrentTextChanges()
        {
            if (_navigator != null && _navigator.CurrentVerificationDescriptor != null)
                ((ContextVerificationDescriptor) _navigator.CurrentVerificationDescriptor).SaveCurrentTextChanges();
        } 
        #endregion

        /// <summary>
        /// For the key-down messages named in the inline comment, ContextKeyHandler maps the key to
        /// a command and its result decides whether the key counts as handled. For these messages,
        /// base processing is skipped. Other messages go to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 0x100 || msg.Msg == 0x104) //WM_KEYDOWN || WM_SYSKEYDOWN
            {
                return ContextKeyHandler.Process(keyData, Commands);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Private methods

        #region Initialization

        /// <summary>
        /// Binds each edit command to its UI items. Undo and Redo are registered on the tool strip,
        /// menu strip and field context menu so all three surfaces share one enabled state.
        /// SelectAll gets no CanExecute handler.
        /// </summary>
        private void initEditCommands()
        {
            //select all
            Commands.SelectAll.RegisterExecutingObject(MenuStrip.SelectAll);
            Commands.SelectAll.Execute += selectAll;

            //merge blocks
            Commands.MergeBlocks.RegisterExecutingObject(MenuStrip.MergeBlocks);
            Commands.MergeBlocks.CanExecute += mergeBlockstCanExecute;
            Commands.MergeBlocks.Execute += mergeBlocks;

            //delete selected
            Commands.DeleteSelectedBlocks.RegisterExecutingObject(MenuStrip.DeleteSelectedBlocks);
            Commands.DeleteSelectedBlocks.CanExecute += deleteSelectedCanExecute;
            Commands.DeleteSelectedBlocks.Execute += deleteSelected;

            //insert LF
            Commands.InsertLineBreak.RegisterExecutingObject(MenuStrip.InsertLineBreak);
            Commands.InsertLineBreak.CanExecute += insertLineBreakCanExecute;
            Commands.InsertLineBreak.Execute += insertLineBreak;

            //cut
            Commands.Cut.RegisterExecutingObject(MenuStrip.Cut);
            Commands.Cut.Execute += cutExecute;
            Commands.Cut.CanExecute += cutCanExecute;

            //copy
            Commands.Copy.RegisterExecutingObject(MenuStrip.Copy);
            Commands.Copy.Execute += copyExecute;
            Commands.Copy.CanExecute += copyCanExecute;

            //paste
            Commands.Paste.RegisterExecutingObject(MenuStrip.Paste);
            Commands.Paste.Execute += pasteExecute;
            Commands.Paste.CanExecute += pasteCanExecute;

            //undo
            Commands.Undo.RegisterExecutingObject(_toolStrip.Undo);
            Commands.Undo.RegisterExecutingObject(_menuStrip.Undo);
            Commands.Undo.RegisterExecutingObject(VerificationContextMenuStrip.Undo);
            Commands.Undo.CanExecute += undoCanExecute;
            Commands.Undo.Execute += undo;

            //redo
            Commands.Redo.RegisterExecutingObject(_toolStrip.Redo);
            Commands.Redo.RegisterExecutingObject(_menuStrip.Redo);
            Commands.Redo.RegisterExecutingObject(VerificationContextMenuStrip.Redo);
            Commands.Redo.CanExecute += redoCanExecute;
            Commands.Redo.Execute += redo;
        }

        /// <summary>
        /// Creates the command set, then registers verification, edit and view commands. The strips
        /// referenced by the registrations must already exist, so this runs after
        /// InitializeComponent.
        /// </summary>
        private void initializeCommands()
        {
            _commands = new ContextVerificationControlCommands();

            initVerificationCommands();
            initEditCommands();
            initViewCommands();
        }

        /// <summary>
        /// Force-executes the normal symbol size so the viewer and its menu check start in
        /// agreement. The viewer's cutting and special-symbol flags are copied from the menu
        /// checks, which makes the menu the initial source of truth. The control stays disabled
        /// until a context descriptor arrives.
        /// </summary>
        private void initializeControls()
        {
            Commands.SetNormalSymbolSize.ForceExecute();

            _menuStrip.IsFieldImageVisible.Checked = true;
            _fieldViewer.CharacterImagesCutting = _menuStrip.IsCharacterImagesCuttingVisible.Checked;
            _fieldViewer.ShowSpecialSymbols = _menuStrip.IsSpecialSymbolsVisible.Checked;

            isFullScreen = false;
            Enabled = false;
        }

        /// <summary>
        /// Registers navigation, confirm, postpone and unconfident-block commands. The context-menu
        /// items are bound only for commands that act on the current field, not for next/previous
        /// field.
        /// </summary>
        private void initVerificationCommands()
        {
            //next field
            Commands.NextField.RegisterExecutingObject(_toolStrip.NextField);
            Commands.NextField.RegisterExecutingObject(_menuStrip.NextField);
            Commands.NextField.CanExecute += nextFieldCanExecute;
            Commands.NextField.Execute += nextField;

            //previous field
            Commands.PreviousField.RegisterExecutingObject(_toolStrip.PreviousField);
            Commands.PreviousField.RegisterExecutingObject(_menuStrip.PreviousField);
            Commands.PreviousField.CanExecute += previousFieldCanExecute;
            Commands.PreviousField.Execute += previousField;

            //confirm field
            Commands.ConfirmField.RegisterExecutingObject(_toolStrip.ConfirmField);
            Commands.ConfirmField.RegisterExecutingObject(_menuStrip.ConfirmField);
            Commands.ConfirmField.RegisterExecutingObject(VerificationContextMenuStrip.ConfirmField);
            Commands.ConfirmField.CanExecute += confirmFieldCanExecute;
            Commands.ConfirmField.Execute += confirmField;

            //defer field
            Commands.PostponeField.RegisterExecutingObject(_toolStrip.PostponeField);
            Commands.PostponeField.RegisterExecutingObject(_menuStrip.PostponeField);
            Commands.PostponeField.RegisterExecutingObject(VerificationContextMenuStrip.PostponeField);
            Commands.PostponeField.CanExecute += deferFieldCanExecute;
            Commands.PostponeField.Execute += deferField;

            //next unconfident
            Commands.NextUnconfident.RegisterExecutingObject(this._toolStrip.NextUnconfident);
            Commands.NextUnconfident.RegisterExecutingObject(this._menuStrip.NextUnconfident);
            Commands.NextUnconfident.RegisterExecutingObject(VerificationContextMenuStrip.NextUnconfident);
            Commands.NextUnconfident.CanExecute += nextUnconfidentCanExecute;
            Commands.NextUnconfident.Execute += nextUnconfidentBlock;

            //previous unconfident
            Commands.PreviousUnconfident.RegisterExecutingObject(_toolStrip.PreviousUnconfident);
            Commands.PreviousUnconfident.RegisterExecutingObject(_menuStrip.PreviousUnconfident);
            Commands.PreviousUnconfident.RegisterExecutingObject(VerificationContextMenuStrip.PreviousUnconfident);
            Commands.PreviousUnconfident.CanExecute += previousUnconfidentCanExecute;
            Commands.PreviousUnconfident.Execute += previousUnconfidentBlock;
        }

        /// <summary>
        /// Symbol-size and strip-visibility commands have no CanExecute handler. Image placement
        /// and zoom commands do, because they depend on whether the image is visible and where it
        /// sits.
        /// </summary>
        private void initViewCommands()
        {
            Commands.SetBiggestSymbolSize.RegisterExecutingObject(_menuStrip.SetBiggestSymbolSize);
            Commands.SetBiggestSymbolSize.Execute += symbolSizeBiggest;

            Commands.SetBigSymbolSize.RegisterExecutingObject(_menuStrip.SetBigSymbolSize);
            Commands.SetBigSymbolSize.Execute += symbolSizeBig;

            Commands.SetNormalSymbolSize.RegisterExecutingObject(_menuStrip.SetNormalSymbolSize);
            Commands.SetNormalSymbolSize.Execute += symbolSizeNormal;

            Commands.SetSmallSymbolSize.RegisterExecutingObject(_menuStrip.SetSmallSymbolSize);
            Commands.SetSmallSymbolSize.Execute += symbolSizeSmall;

            Commands.SetSmallestSymbolSize.RegisterExecutingObject(_menuStrip.SetSmallestSymbolSize);
            Commands.SetSmallestSymbolSize.Execute += symbolSizeSmallest;

            Commands.ToggleStatusStripVisibility.RegisterExecutingObject(_menuStrip.IsStatusStripVisible);
            Commands.ToggleStatusStripVisibility.Execute += toggleStatusStrip;

            Commands.ToggleToolStripVisibility.RegisterExecutingObject(_menuStrip.IsToolStripVisible);
            Commands.ToggleToolStripVisibility.Execute += toggleToolStrip;

            Commands.ToggleFieldImageVisibility.RegisterExecutingObject(_menuStrip.IsFieldImageVisible);
            Commands.ToggleFieldImageVisibility.Execute += onFieldImageVisibleToggleExecute;
            Commands.ToggleFieldImageVisibility.CanExecute += onFieldImageVisibleToggleCanExecute;

            Commands.PlaceFieldImageOnBottom.RegisterExecutingObject(_menuStrip.PlaceFieldImageOnBottom);
            Commands.PlaceFieldImageOnBottom.Execute += onFieldImageOnBottomExecute;
            Commands.PlaceFieldImageOnBottom.CanExecute += onFieldImageOnBottomCanExecute;

            Commands.PlaceFieldImageOnTop.RegisterExecutingObject(_menuStrip.PlaceFieldImageOnTop);
            Commands.PlaceFieldImageOnTop.Execute += onFieldImageOnTopExecute;
            Commands.PlaceFieldImageOnTop.CanExecute += onFieldImageOnTopCanExecute;

            Commands.FieldImageZoomIn.RegisterExecutingObject(_menuStrip.FieldImageZoomIn);
            Commands.FieldImageZoomIn.RegisterExecutingObject(ZoomContextMenuStrip.FieldImageZoomIn);
            Commands.FieldImageZoomIn.Execute += onFieldImageZoomIn;
            Commands.FieldImageZoomIn.CanExecute += onFieldImageZoomInCanExecute;

            Commands.FieldImageZoomOut.RegisterExecutingObject(_menuStrip.FieldImageZoomOut);
            Commands.FieldImageZoomOut.RegisterExecutingObject(ZoomContextMenuStrip.FieldImageZoomOut);
            Commands.FieldImageZoomOut.Execute += onFieldImageZoomOut;
            Commands.FieldImageZoomOut.CanExecute += onFieldImageZoomOutCanExecute;

            Commands.ToggleCharacterImagesCuttingVisibility.RegisterExecutingObject(_menuStrip.IsCharacterImagesCuttingVisible);
            Commands.ToggleCharacterImagesCuttingVisibility.Execute += toggleCharacterImagesCutting;

            Commands.ToggleSpecialSymbolsVisibility.RegisterExecutingObject(_menuStrip.IsSpecialSymbolsVisible);
            Commands.ToggleSpecialSymbolsVisibility.Execute += toggleShowSpecialSymbols;

            Commands.ToggleFullScreenMode.RegisterExecutingObject(_menuStrip.FullScreen);
            Commands.ToggleFullScreenMode.Execute += onFullScreenExecute;
        }

        /// <summary>
        /// Idempotent: the placeholder is added only if absent and removed only if present, so
        /// repeated calls with the same flag change nothing. When shown it fills the control, the
        /// field caption is hidden, and BringToFront lifts it above the split container that also
        /// docks Fill.
        /// </summary>
        private void indicateEmptyState(bool isEmpty)
        {
            if (isEmpty && !Controls.Contains(_emptyIndicationControl))
            {
                Controls.Add(_emptyIndicationControl);
                _emptyIndicationControl.Dock = DockStyle.Fill;
                _fieldDescriptionControl.Visible = false;
                _emptyIndicationControl.BringToFront();
                return;
            }
            
            if (!isEmpty && Controls.Contains(_emptyIndicationControl))
            {
                Controls.Remove(_emptyIndicationControl);
                _fieldDescriptionControl.Visible = true;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Subscribes to navigator, viewer and UndoRedoManager events. It must be balanced by
        /// removeEventHandlers, because C# delegates accept the same handler twice and each event
        /// would then run it twice.
        /// </summary>
        private void addEventHandlers()
        {
            _navigator.CurrentVerificationDescriptorChanged += currentVerificationDescriptorChanged;
            _navigator.VerificationCompleted += onContextVerificationCompleted;
            FieldViewer.SymbolValueChanged += onSymbolValueChanged;
            FieldViewer.CurrentBlockChanged += onFieldViewerCurrentBlockChanged;
            UndoRedoManager.CommandDone += onUndoRedoManagerCommandDone;
        }

        /// <summary>
        /// Safe to call repeatedly because removing an unsubscribed handler from a C# event does
        /// nothing; EndVerification, both completion paths and Dispose all call it. Navigator
        /// events are skipped when no navigator exists.
        /// </summary>
        private void removeEventHandlers()
        {
            if (Navigator != null)
            {
                Navigator.CurrentVerificationDescriptorChanged -= currentVerificationDescriptorChanged;
                Navigator.VerificationCompleted -= onContextVerificationCompleted;
            }

            FieldViewer.SymbolValueChanged -= onSymbolValueChanged;
            FieldViewer.CurrentBlockChanged -= onFieldViewerCurrentBlockChanged;
            UndoRedoManager.CommandDone -= onUndoRedoManagerCommandDone;
        }

        #endregion

        #region Command handlers

        /// <summary>
        /// Runs confirm-and-advance as one undo transaction. A format error in the typed value
        /// cancels the transaction, leaves the field current and shows the exception message in the
        /// viewer. Other exceptions are not caught here; the using block still disposes the
        /// transaction.
        /// </summary>
        private void confirmField(object sender, EventArgs e)
        {
            using (UndoRedoManager.Start(CONFIRM_FIELD_COMMAND))
            {
                try
                {
                    // Clears any error left from an earlier failed confirm before trying again.
                    _fieldViewer.ShowError(null);
                    _navigator.CurrentVerificationDescriptor.Confirm();
                    // After confirmation the navigator first moves on by verification group, then
                    // to the next unverified field, all inside the same transaction.
                    _navigator.NextVerificationGroup();
                    Navigator.NextUnverifiedField();

                    UndoRedoManager.Commit(CONFIRM_FIELD_COMMAND);
                }
                catch (FieldValueFormatException fve)
                {
                    UndoRedoManager.Cancel(CONFIRM_FIELD_COMMAND);
                    _fieldViewer.ShowError(fve.Message);
                }
            }
        }

        /// <summary>
        /// Enabled whenever a current descriptor exists. It reads Navigator directly, so it relies
        /// on StartVerification having run.
        /// </summary>
        private void confirmFieldCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = Navigator.CurrentVerificationDescriptor != null;
        }

        /// <summary>
        /// Copy needs at least one selected block; SelectedBlocks is treated as a non-null array
        /// here.
        /// </summary>
        private void copyCanExecute(object sender, CanExecuteEventArgs e)
        {
            VerificationBlock[] selectedBlocks = _fieldViewer.SelectedBlocks;
            e.CanExecute = selectedBlocks.Length > 0;
        }

        private void copyExecute(object sender, EventArgs e)
        {
            FieldViewer.CopyBlocksToBuffer(FieldViewer.SelectedBlocks);
        }

        /// <summary>
        /// Handles three cases. With no descriptor, verification is over: the view is cleared and
        /// completion is raised. With a group descriptor, the view is cleared and group
        /// verification is requested. With a context descriptor, its image, blocks, caption and
        /// status are loaded and command states are refreshed.
        /// </summary>
        private void currentVerificationDescriptorChanged(object sender, EventArgs e)
        {
            // Completion is raised directly rather than through the navigator's event, and
            // onContextVerificationCompleted unsubscribes before notifying.
            if (_navigator.CurrentVerificationDescriptor == null)
            {
                Enabled = false;
                _fieldViewer.VerificationDescriptor = null;
                _imageControl.Image = null;
                _imageControl.Blocks = null;
                onContextVerificationCompleted(this, EventArgs.Empty);
            }
            else if (_navigator.CurrentVerificationDescriptor is GroupVerificationDescriptor)
            {
                // Group descriptors cannot be edited here, so input is disabled and the viewer and
                // image are emptied before handing off.
                Enabled = false;
                _fieldViewer.VerificationDescriptor = null;
                _imageControl.Image = null;
                _imageControl.Blocks = null;
                onGroupVerificationRequired(EventArgs.Empty);
            }
            else if (_navigator.CurrentVerificationDescriptor is ContextVerificationDescriptor)
            {
                // Clears selection flags on the incoming blocks so a selection left from an
                // earlier visit does not carry over.
                setAllSelected(_navigator.CurrentVerificationDescriptor.Blocks, false);
                Enabled = true;
                ContextVerificationDescriptor ctxVerificationDescriptor =
                    _navigator.CurrentVerificationDescriptor as ContextVerificationDescriptor;

                // The old image is kept so it can be disposed only after the replacement is
                // assigned, and the image control never holds a disposed bitmap.
                Image previousImage = _imageControl.Image;
                // ContextImage is converted to an HBITMAP handle. The temporary GDI+ image from
                // FromHbitmap is copied into an independent Bitmap so it can be released at the
                // end of the using block.
                using (Image hbitmapImage = Image.FromHbitmap((IntPtr) ctxVerificationDescriptor.VerificationObject.ContextImage))
                {
                    _imageControl.Image = new Bitmap(hbitmapImage);
                }
                if (previousImage != null)
                    previousImage.Dispose();
                // Blocks are assigned after the image so the overlay is drawn onto the new page.
                _imageControl.Blocks = _navigator.CurrentVerificationDescriptor.Blocks;

                _fieldViewer.VerificationDescriptor = ctxVerificationDescriptor;
                _fieldViewer.SelectFirstBlock();
                // Only the name part of FieldName is shown: for "forms/Total.txt" the caption
                // becomes "Total", and a name without a path or extension is shown unchanged.
                _fieldDescriptionControl.Description = Path.GetFileNameWithoutExtension(CurrentVerificationObject.FieldName);

                updateStatusStrip();
                // Every command re-evaluates CanExecute against the new field, its blocks and the
                // undo history.
                Commands.ForceCanExecuteAll();
            }
        }

        /// <summary>
        /// A null block collection is ignored; otherwise every block's IsSelected is set to the
        /// same value.
        /// </summary>
        private static void setAllSelected(IEnumerable<VerificationBlock> blocks, bool selected)
        {
            if (blocks == null) return;

            foreach (VerificationBlock block in blocks)
            {
                block.IsSelected = selected;
            }
        }

        private void cutCanExecute(object sender, CanExecuteEventArgs e)
        {
            VerificationBlock[] selectedBlocks = _fieldViewer.SelectedBlocks;
            e.CanExecute = selectedBlocks.Length > 0;
        }

        /// <summary>
        /// Cut runs as one undo transaction. Any exception cancels it and is rethrown with its
        /// original stack.
        /// </summary>
        private void cutExecute(object sender, EventArgs e)
        {
            try
            {
                UndoRedoManager.Start(CUT_COMMAND);
                FieldViewer.CutBlocksToBuffer(FieldViewer.SelectedBlocks);
                UndoRedoManager.Commit(CUT_COMMAND);
            }
            catch
            {
                UndoRedoManager.Cancel(CUT_COMMAND);
                throw;
            }
        }
        
        /// <summary>
        /// Same advance sequence as confirmField, but it postpones the field and has no
        /// format-error handling.
        /// </summary>
        private void deferField(object sender, EventArgs e)
        {
            using (UndoRedoManager.Start(DEFER_FIELD_COMMAND))
            {
                Navigator.CurrentVerificationDescriptor.Postpone();
                Navigator.NextVerificationGroup();
                Navigator.NextUnverifiedField();
                UndoRedoManager.Commit(DEFER_FIELD_COMMAND);
            }
        }

        private void deferFieldCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = Navigator.CurrentVerificationDescriptor != null;
        }

        /// <summary>
        /// Deletion is one undo transaction, cancelled and rethrown on any failure.
        /// </summary>
        private void deleteSelected(object sender, EventArgs e)
        {
            UndoRedoManager.Start(DELETE_COMMAND);
            try
            {
                _fieldViewer.DeleteSelectedBlocks();
                UndoRedoManager.Commit(DELETE_COMMAND);
            }
            catch
            {
                UndoRedoManager.Cancel(DELETE_COMMAND);
                throw;
            }
        }

        private void deleteSelectedCanExecute(object sender, CanExecuteEventArgs e)
        {
            VerificationBlock[] selectedBlocks = _fieldViewer.SelectedBlocks;
            e.CanExecute = selectedBlocks.Length > 0;
        }

        /// <summary>
        /// Re-evaluates Undo and Redo after the history changes.
        /// </summary>
        private void forceUndoRedoCanExecute()
        {
            Commands.Undo.ForceCanExecute();
            Commands.Redo.ForceCanExecute();
        }
        
        /// <summary>
        /// Replaces the selection with a line break. With one block selected, the break goes in at
        /// that block's index. With several, they are deleted and the break goes in where the first
        /// of them stood; for selected indices 3, 4, 5 the last index is 5, and 5 − 3 + 1 = 3. With
        /// none selected, the empty transaction is still committed.
        /// </summary>
        private void insertLineBreak(object sender, EventArgs e)
        {
            UndoRedoManager.Start(INSERT_LINE_BREAK_COMMAND);
            try
            {
                VerificationBlock[] selectedBlocks = _fieldViewer.SelectedBlocks;
                int blocksCount = selectedBlocks.Length;
                if (blocksCount == 1)
                {
                    int index = _fieldViewer.Blocks.IndexOf(selectedBlocks[0]);
                    _fieldViewer.InsertLineBreak(index);
                }
                else if (blocksCount > 1)
                {
                    int index = _fieldViewer.Blocks.IndexOf(selectedBlocks[selectedBlocks.Length - 1]);
                    // Layout is suspended so the delete and the insert are laid out once, not
                    // twice.
                    _fieldViewer.SuspendLayout();
                    _fieldViewer.DeleteSelectedBlocks();
                    index = index - blocksCount + 1;
                    _fieldViewer.InsertLineBreak(index);
                    _fieldViewer.ResumeLayout();
                }
                UndoRedoManager.Commit(INSERT_LINE_BREAK_COMMAND);
            }
            catch
            {
                UndoRedoManager.Cancel(INSERT_LINE_BREAK_COMMAND);
                throw;
            }
        }

        /// <summary>
        /// A line break is offered only for text fields with a non-empty selection. The cast means
        /// a current context descriptor is expected.
        /// </summary>
        private void insertLineBreakCanExecute(object sender, CanExecuteEventArgs e)
        {
            VerificationBlock[] selectedBlocks = _fieldViewer.SelectedBlocks;
            e.CanExecute = selectedBlocks.Length > 0
                           &&
                           ((ContextVerificationDescriptor) Navigator.CurrentVerificationDescriptor).Field.Type ==
                           FieldTypeEnum.Text;
        }

        /// <summary>
        /// Merges all selected blocks into the first one inside a transaction. Fewer than two
        /// selected blocks leave the text unchanged, but the transaction is still committed.
        /// </summary>
        private void mergeBlocks(object sender, EventArgs e)
        {
            using (UndoRedoManager.Start(MERGE_BLOCKS_COMMAND))
            {
                VerificationBlock[] selectedBlocks = _fieldViewer.SelectedBlocks;

                if (selectedBlocks != null && selectedBlocks.Length > 1)
                    _fieldViewer.MergeBlocks(selectedBlocks, selectedBlocks[0]);

                UndoRedoManager.Commit(MERGE_BLOCKS_COMMAND);
            }
        }

        /// <summary>
        /// Three or more selected blocks may always merge. Exactly two may merge only if neither is
        /// an end-of-line symbol. For example, a letter plus a line end is refused, while two
        /// letters are allowed. Zero or one is refused.
        /// </summary>
        private void mergeBlockstCanExecute(object sender, CanExecuteEventArgs e)
        {
            VerificationBlock[] selectedBlocks = _fieldViewer.SelectedBlocks;

            if (selectedBlocks.Length > 2)
            {
                e.CanExecute = true;
            }
            else if (selectedBlocks.Length == 2)
            {
                e.CanExecute = selectedBlocks[0].Symbol.Value != Symbol.EndLine
                               && selectedBlocks[1].Symbol.Value != Symbol.EndLine;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Moves to the next descriptor and selects its first block. Only NextField is refreshed
        /// here; the descriptor-changed handler refreshes the rest.
        /// </summary>
        private void nextField(object sender, EventArgs e)
        {
            _navigator.GoNext();
            _fieldViewer.SelectFirstBlock();
            Commands.NextField.ForceCanExecute();
        }

        private void nextFieldCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = _navigator.Next != null;
        }

        /// <summary>
        /// Looks for the next unconfident block in the current field. If there is none, it moves to
        /// the next unconfident field, clears the selection and searches again from the start of
        /// that field. Both directions are refreshed because the position has moved.
        /// </summary>
        private void nextUnconfidentBlock(object sender, EventArgs e)
        {
            VerificationBlock nextUnconfidentBlock = FieldViewer.GetNextUnconfidentBlock();
            if (nextUnconfidentBlock != null)
            {
                FieldViewer.SelectBlock(nextUnconfidentBlock);
            }
            else
            {
                Navigator.NextUnconfidentField();
                FieldViewer.SelectNone();

                nextUnconfidentBlock = _fieldViewer.GetNextUnconfidentBlock();
                if (nextUnconfidentBlock != null)
                {
                    FieldViewer.SelectBlock(nextUnconfidentBlock);
                }
            }

            Commands.NextUnconfident.ForceCanExecute();
            Commands.PreviousUnconfident.ForceCanExecute();
        }

        /// <summary>
        /// Enabled if the current field still has an unconfident block ahead, or if the navigator
        /// reports a later unconfident field.
        /// </summary>
        private void nextUnconfidentCanExecute(object sender, CanExecuteEventArgs e)
        {
            if (_fieldViewer.GetNextUnconfidentBlock() != null)
                e.CanExecute = true;
            else
                e.CanExecute = _navigator.NextUnconfidentFieldCanExecute();
        }

        /// <summary>
        /// Besides deciding CanExecute, this keeps the bottom check mark in sync. If the image is
        /// visible and on top, the command is enabled and unchecked. If it is visible at the
        /// bottom, it is disabled and checked. If the image is hidden, it is disabled and
        /// unchecked.
        /// </summary>
        private void onFieldImageOnBottomCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = _menuStrip.IsFieldImageVisible.Checked && isFieldImageOnTop;
            _menuStrip.PlaceFieldImageOnBottom.Checked = _menuStrip.IsFieldImageVisible.Checked & !e.CanExecute;
        }

        /// <summary>
        /// Refreshes both placement commands because each one's check mark is written inside its
        /// CanExecute handler.
        /// </summary>
        private void onFieldImageOnBottomExecute(object sender, EventArgs e)
        {
            isFieldImageOnTop = false;

            Commands.PlaceFieldImageOnTop.ForceCanExecute();
            Commands.PlaceFieldImageOnBottom.ForceCanExecute();
        }

        /// <summary>
        /// Mirror of the bottom rule: enabled and unchecked while the image is visible at the
        /// bottom, disabled and checked once it is on top.
        /// </summary>
        private void onFieldImageOnTopCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = _menuStrip.IsFieldImageVisible.Checked && !isFieldImageOnTop;
            _menuStrip.PlaceFieldImageOnTop.Checked = _menuStrip.IsFieldImageVisible.Checked & !e.CanExecute;
        }

        private void onFieldImageOnTopExecute(object sender, EventArgs e)
        {
            isFieldImageOnTop = true;

            Commands.PlaceFieldImageOnTop.ForceCanExecute();
            Commands.PlaceFieldImageOnBottom.ForceCanExecute();
        }

        /// <summary>
        /// Zoom in needs both room to zoom in the image control and a visible image pane.
        /// </summary>
        private void onFieldImageZoomInCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = _imageControl.CanZoomIn && isFieldImageVisible;
        }

        /// <summary>
        /// The guard is repeated because Execute can run without a prior CanExecute check. Both
        /// zoom commands are refreshed because zooming in can make zoom out possible.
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

        /// <summary>
        /// Zoom out follows the same guard and refresh rule as zoom in.
        /// </summary>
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
        /// Showing or hiding the image is always allowed, whatever its placement.
        /// </summary>
        private void onFieldImageVisibleToggleCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Moves the image back to the bottom before toggling, because isFieldImageVisible
        /// collapses Panel2 and would otherwise hide the field viewer. Afterwards it redraws the
        /// image, syncs the menu check and refreshes the placement and zoom commands, which all
        /// depend on visibility.
        /// </summary>
        private void onFieldImageVisibleToggleExecute(object sender, EventArgs e)
        {
            if (isFieldImageOnTop)
                Commands.PlaceFieldImageOnBottom.ForceExecute();
            isFieldImageVisible = !isFieldImageVisible;
            _imageControl.RedrawImage();

            _menuStrip.IsFieldImageVisible.Checked = isFieldImageVisible;

            Commands.PlaceFieldImageOnBottom.ForceCanExecute();
            Commands.PlaceFieldImageOnTop.ForceCanExecute();
            Commands.FieldImageZoomIn.ForceCanExecute();
            Commands.FieldImageZoomOut.ForceCanExecute();
        }

        /// <summary>
        /// A change of current block can alter the selection, so every selection-dependent command
        /// is re-evaluated.
        /// </summary>
        private void onFieldViewerCurrentBlockChanged(object sender, EventArgs e)
        {
            Commands.DeleteSelectedBlocks.ForceCanExecute();
            Commands.MergeBlocks.ForceCanExecute();
            Commands.InsertLineBreak.ForceCanExecute();
            Commands.Cut.ForceCanExecute();
            Commands.Copy.ForceCanExecute();
            Commands.Paste.ForceCanExecute();
            Commands.PreviousUnconfident.ForceCanExecute();
            Commands.NextUnconfident.ForceCanExecute();
        }

        /// <summary>
        /// Full screen means a borderless, maximized parent form, and leaving it restores a
        /// sizable, normal window. ParentForm must be non-null when this runs.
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
        /// Detaches handlers and drops undo history before notifying, so a subscriber that starts a
        /// new verification begins with clean subscriptions and history.
        /// </summary>
        private void onContextVerificationCompleted(object sender, EventArgs e)
        {
            removeEventHandlers();

            UndoRedoManager.FlushHistory();

            if (_completedHandler != null)
            {
                _completedHandler(this, e);
            }
        }

        /// <summary>
        /// Same teardown as completion, then the group-verification subscribers are notified.
        /// </summary>
        private void onGroupVerificationRequired(EventArgs e)
        {
            removeEventHandlers();

            UndoRedoManager.FlushHistory();

            if (_groupVerificationHandler != null)
            {
                _groupVerificationHandler(this, e);
            }
        }

        /// <summary>
        /// A symbol edit can change the field's state, so the status strip is refreshed.
        /// </summary>
        private void onSymbolValueChanged(object sender, EventArgs e)
        {
            updateStatusStrip();
        }

        /// <summary>
        /// Runs after every command UndoRedoManager completes. It refreshes Undo and Redo, redraws
        /// the image so the block overlay reflects the edit, and updates the status strip.
        /// </summary>
        private void onUndoRedoManagerCommandDone(object sender, CommandEventArgs e)
        {
            forceUndoRedoCanExecute();
            _imageControl.RedrawImage();
            updateStatusStrip();
        }

        /// <summary>
        /// Paste depends only on the block clipboard holding data, not on the current selection.
        /// </summary>
        private void pasteCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = BlockClipboardManager.HasData;
        }

        /// <summary>
        /// The selection is captured before pasting. If exactly one block was selected, that block
        /// is reselected after the paste is committed. A failure cancels the transaction and
        /// rethrows.
        /// </summary>
        private void pasteExecute(object sender, EventArgs e)
        {
            try
            {
                VerificationBlock[] selectedBlocks = FieldViewer.SelectedBlocks;

                UndoRedoManager.Start(PASTE_COMMAND);
                FieldViewer.PasteBlocksFromBuffer();
                UndoRedoManager.Commit(PASTE_COMMAND);

                if (selectedBlocks != null
                    &&
                    selectedBlocks.Length == 1)
                    FieldViewer.SelectBlocks(selectedBlocks);
            }
            catch
            {
                UndoRedoManager.Cancel(PASTE_COMMAND);
                throw;
            }
        }

        /// <summary>
        /// Moves to the previous descriptor and selects its first block, refreshing only
        /// PreviousField.
        /// </summary>
        private void previousField(object sender, EventArgs e)
        {
            _navigator.GoPrevious();
            _fieldViewer.SelectFirstBlock();
            Commands.PreviousField.ForceCanExecute();
        }

        /// <summary>
        /// The `as` test makes the command available only when the previous descriptor is a context
        /// descriptor, never when it is a group descriptor or absent.
        /// </summary>
        private void previousFieldCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = Navigator.Previous as ContextVerificationDescriptor != null;
        }

        /// <summary>
        /// Mirror of nextUnconfidentBlock. It searches backward in the current field, then in the
        /// previous unconfident field after clearing the selection.
        /// </summary>
        private void previousUnconfidentBlock(object sender, EventArgs e)
        {
            VerificationBlock previousUnconfidentBlock = FieldViewer.GetPreviousUnconfidentBlock();
            if (previousUnconfidentBlock != null)
            {
                FieldViewer.SelectBlock(previousUnconfidentBlock);
            }
            else
            {
                Navigator.PreviousUnconfidentField();
                FieldViewer.SelectNone();

                previousUnconfidentBlock = FieldViewer.GetPreviousUnconfidentBlock();
                if (previousUnconfidentBlock != null)
                {
                    FieldViewer.SelectBlock(previousUnconfidentBlock);
                }
            }

            Commands.PreviousUnconfident.ForceCanExecute();
            Commands.NextUnconfident.ForceCanExecute();
        }

        /// <summary>
        /// Enabled if an unconfident block lies earlier in this field, or the navigator reports an
        /// earlier unconfident field.
        /// </summary>
        private void previousUnconfidentCanExecute(object sender, CanExecuteEventArgs e)
        {
            if (_fieldViewer.GetPreviousUnconfidentBlock() != null)
                e.CanExecute = true;
            else
                e.CanExecute = _navigator.PreviousUnconfidentFieldCanExecute();
        }

        /// <summary>
        /// Redo runs with layout suspended. The finally block resumes layout and performs the
        /// pending layout even if Redo throws. All command states are refreshed because redo can
        /// change selection, blocks and history.
        /// </summary>
        private void redo(object sender, EventArgs e)
        {
            if (UndoRedoManager.CanRedo)
            {
                SuspendLayout();

                try
                {
                    UndoRedoManager.Redo();
                    Commands.ForceCanExecuteAll();
                }
                finally
                {
                    ResumeLayout(true);
                }
            }
        }

        private void redoCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = UndoRedoManager.CanRedo;
        }

        /// <summary>
        /// Selecting everything changes which clipboard and merge actions apply, so those are
        /// re-evaluated.
        /// </summary>
        private void selectAll(object sender, EventArgs e)
        {
            FieldViewer.SelectAll();
            Commands.Cut.ForceCanExecute();
            Commands.Copy.ForceCanExecute();
            Commands.Paste.ForceCanExecute();
            Commands.MergeBlocks.ForceCanExecute();
        }

        /// <summary>
        /// Panel1's children are buffered first because clearing Panel1 detaches them. Panel2's
        /// children then move into Panel1, Panel2 is cleared, and the buffered controls go to
        /// Panel2. SplitterDistance is not touched, so the pane sizes stay put while their contents
        /// trade places.
        /// </summary>
        private void swapSplitContainerPanels()
        {
            List<Control> controls = new List<Control>();

            foreach (Control control in _fieldViewerSplitContainer.Panel1.Controls)
            {
                controls.Add(control);
            }

            _fieldViewerSplitContainer.Panel1.Controls.Clear();

            foreach (Control control in _fieldViewerSplitContainer.Panel2.Controls)
            {
                _fieldViewerSplitContainer.Panel1.Controls.Add(control);
            }

            _fieldViewerSplitContainer.Panel2.Controls.Clear();

            foreach (Control control in controls)
            {
                _fieldViewerSplitContainer.Panel2.Controls.Add(control);
            }
        }

        /// <summary>
        /// Each symbol-size handler sets the viewer's size mode, unchecks every item in the size
        /// drop-down, and checks only its own, so exactly one size appears selected.
        /// </summary>
        private void symbolSizeBig(object sender, EventArgs e)
        {
            _fieldViewer.SizeMode = SymbolBlockSizeMode.Big;
            foreach (ToolStripMenuItem item in _menuStrip.SymbolSize.DropDownItems)
            {
                item.Checked = false;
            }
            _menuStrip.SetBigSymbolSize.Checked = true;
        }

        private void symbolSizeBiggest(object sender, EventArgs e)
        {
            _fieldViewer.SizeMode = SymbolBlockSizeMode.Biggest;
            foreach (ToolStripMenuItem item in _menuStrip.SymbolSize.DropDownItems)
            {
                item.Checked = false;
            }
            _menuStrip.SetBiggestSymbolSize.Checked = true;
        }

        private void symbolSizeNormal(object sender, EventArgs e)
        {
            _fieldViewer.SizeMode = SymbolBlockSizeMode.Normal;
            foreach (ToolStripMenuItem item in _menuStrip.SymbolSize.DropDownItems)
            {
                item.Checked = false;
            }
            _menuStrip.SetNormalSymbolSize.Checked = true;
        }

        private void symbolSizeSmall(object sender, EventArgs e)
        {
            _fieldViewer.SizeMode = SymbolBlockSizeMode.Small;
            foreach (ToolStripMenuItem item in _menuStrip.SymbolSize.DropDownItems)
            {
                item.Checked = false;
            }
            _menuStrip.SetSmallSymbolSize.Checked = true;
        }

        private void symbolSizeSmallest(object sender, EventArgs e)
        {
            _fieldViewer.SizeMode = SymbolBlockSizeMode.Smallest;
            foreach (ToolStripMenuItem item in _menuStrip.SymbolSize.DropDownItems)
            {
                item.Checked = false;
            }
            _menuStrip.SetSmallestSymbolSize.Checked = true;
        }

        /// <summary>
        /// Flips cutting on the viewer and copies the resulting value to the menu check, so the
        /// menu follows the viewer.
        /// </summary>
        private void toggleCharacterImagesCutting(object sender, EventArgs e)
        {
            FieldViewer.CharacterImagesCutting = !_fieldViewer.CharacterImagesCutting;
            _menuStrip.IsCharacterImagesCuttingVisible.Checked = FieldViewer.CharacterImagesCutting;
        }

        /// <summary>
        /// Flips the viewer's special-symbol flag.
        /// </summary>
        private void toggleShowSpecialSymbols(object sender, EventArgs e)
        {
            _fieldViewer.ShowSpecialSymbols = !_fieldViewer.ShowSpecialSymbols;
        }

        /// <summary>
        /// Flips the status strip's visibility.
        /// </summary>
        private void toggleStatusStrip(object sender, EventArgs e)
        {
            _statusStrip.Visible = !_statusStrip.Visible;
        }

        private void toggleToolStrip(object sender, EventArgs e)
        {
            _toolStrip.Visible = !_toolStrip.Visible;
        }

        /// <summary>
        /// Undo mirrors redo: it is guarded by CanUndo, runs with layout suspended, resumes in
        /// finally and then refreshes all commands.
        /// </summary>
        private void undo(object sender, EventArgs e)
        {
            if (UndoRedoManager.CanUndo)
            {
                SuspendLayout();

                try
                {
                    UndoRedoManager.Undo();
                    Commands.ForceCanExecuteAll();
                }
                finally
                {
                    ResumeLayout(true);
                }
            }
        }

        private void undoCanExecute(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = UndoRedoManager.CanUndo;
        }

        #endregion

        #region StatusStrip

        /// <summary>
        /// With a current descriptor, it shows the document, page and localized state of the
        /// current verification object. Otherwise it blanks those labels. Progress is then
        /// recomputed from the session's TotalProgressEstimation in both branches, so it can still
        /// show while no descriptor is current.
        /// </summary>
        private void updateStatusStrip()
        {
            if (Navigator != null && Navigator.CurrentVerificationDescriptor != null)
            {
                _statusStrip.DocumentName.Text =  CurrentVerificationObject.DocumentName;
                _statusStrip.PageName.Text = CurrentVerificationObject.PageName;
                _statusStrip.FieldState.Text =
                    VerificationHelper.Localize(((ContextVerificationDescriptor) _navigator.CurrentVerificationDescriptor).VerificationObjectState);
            }
            else
            {
                _statusStrip.FieldState.Text = string.Empty;
                _statusStrip.DocumentName.Text = string.Empty;
                _statusStrip.PageName.Text = string.Empty;
                _statusStrip.FieldState.Text = string.Empty;
                _statusStrip.VerificationProgress.Text = string.Empty;
            }

            _statusStrip.VerificationProgress.Text = CurrentVerificationSession != null
                ? CurrentVerificationSession.TotalProgressEstimation.ToString()
                : string.Empty;
        }
        #endregion

        /// <summary>
        /// Undo history is flushed and handlers are detached whether or not disposing is true. The
        /// viewer's context menu is disposed explicitly, while the designer container and navigator
        /// are disposed only on the managed path. Base disposal always runs in the finally block.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                UndoRedoManager.FlushHistory();
                removeEventHandlers();

                // The field context menu is created without the components container, so the
                // container does not dispose it and it is released here.
                if (FieldViewer.ContextMenuStrip != null)
                    FieldViewer.ContextMenuStrip.Dispose();

                if (disposing)
                {
                    if (components != null)
                        components.Dispose();

                    if (_navigator != null)
                        _navigator.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }        
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the child controls inside SuspendLayout and ResumeLayout. The split container is
        /// added first and the strips last; WinForms docks controls in reverse order of the
        /// collection, so the Top-docked caption claims its band before the Fill split container
        /// takes the remaining space.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            _fieldViewerSplitContainer = new SplitContainer();
            _fieldViewer = new ContextFieldViewer();
            _fieldContextMenuStrip = new VerificationFieldViewerContextMenuStrip();
            _imageControl = new ImageControl();
            _zoomContextMenuStrip = new ZoomContextMenuStrip(components);
            _fieldDescriptionControl = new FieldDescriptionControl();
            _statusStrip = new ContextVerificationStatusStrip(components);
            _toolStrip = new ContextVerificationToolStrip(components);
            _menuStrip = new ContextVerificationMenuStrip(components);
            _fieldViewerSplitContainer.Panel1.SuspendLayout();
            _fieldViewerSplitContainer.Panel2.SuspendLayout();
            _fieldViewerSplitContainer.SuspendLayout();
            SuspendLayout();
            // 
            // _fieldViewerSplitContainer
            // 
            _fieldViewerSplitContainer.Dock = DockStyle.Fill;
            _fieldViewerSplitContainer.Location = new Point(0, 82);
            _fieldViewerSplitContainer.Name = "_fieldViewerSplitContainer";
            _fieldViewerSplitContainer.Orientation = Orientation.Horizontal;
            _fieldViewerSplitContainer.Panel1.Controls.Add(_fieldViewer);
            _fieldViewerSplitContainer.Panel2.Controls.Add(_imageControl);
            _fieldViewerSplitContainer.Size = new Size(852, 563);
            _fieldViewerSplitContainer.SplitterDistance = 254;
            _fieldViewerSplitContainer.SplitterWidth = 6;
            _fieldViewerSplitContainer.TabIndex = 7;
            // 
            // _fieldViewer
            // 
            _fieldViewer.BackColor = Color.White;
            _fieldViewer.Blocks = null;
            _fieldViewer.CharacterImagesCutting = false;
            _fieldViewer.ContextMenuStrip = _fieldContextMenuStrip;
            _fieldViewer.CurrentBlock = null;
            _fieldViewer.Dock = DockStyle.Fill;
            _fieldViewer.Location = new Point(0, 0);
            _fieldViewer.Name = "_fieldViewer";
            _fieldViewer.ShowSpecialSymbols = false;
            _fieldViewer.Size = new Size(852, 254);
            _fieldViewer.SizeMode = SymbolBlockSizeMode.Normal;
            _fieldViewer.TabIndex = 4;
            _fieldViewer.Tag = "";
            _fieldViewer.VerificationDescriptor = null;
            // 
            // _fieldContextMenuStrip
            // 
            _fieldContextMenuStrip.Name = "_fieldContextMenuStrip";
            _fieldContextMenuStrip.Size = new Size(279, 136);
            _fieldContextMenuStrip.Tag = "";
            // 
            // _imageControl
            // 
            _imageControl.AutoApplyChanges = true;
            _imageControl.BackColor = Color.White;
            _imageControl.ContextMenuStrip = _zoomContextMenuStrip;
            _imageControl.Dock = DockStyle.Fill;
            _imageControl.Image = null;
            _imageControl.Location = new Point(0, 0);
            _imageControl.Name = "_imageControl";
            _imageControl.Size = new Size(852, 303);
            _imageControl.TabIndex = 5;
            _imageControl.Tag = "";
            // 
            // _zoomContextMenuStrip
            // 
            _zoomContextMenuStrip.Name = "_zoomContextMenuStrip";
            _zoomContextMenuStrip.Size = new Size(208, 48);
            // 
            // _fieldDescriptionControl
            // 
            _fieldDescriptionControl.BackColor = SystemColors.ControlLight;
            _fieldDescriptionControl.Description = "";
            _fieldDescriptionControl.Dock = DockStyle.Top;
            _fieldDescriptionControl.Label = "Field:";
            _fieldDescriptionControl.Location = new Point(0, 55);
            _fieldDescriptionControl.Name = "_fieldDescriptionControl";
            _fieldDescriptionControl.Size = new Size(852, 27);
            _fieldDescriptionControl.TabIndex = 6;
            // 
            // _statusStrip
            // 
            _statusStrip.Location = new Point(0, 645);
            _statusStrip.Name = "_statusStrip";
            _statusStrip.Size = new Size(852, 23);
            _statusStrip.TabIndex = 2;
            _statusStrip.Text = "ContextVerificationStatusStrip1";
            // 
            // _toolStrip
            // 
            _toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            _toolStrip.ImageScalingSize = new Size(24, 24);
            _toolStrip.Location = new Point(0, 24);
            _toolStrip.Name = "_toolStrip";
            _toolStrip.Size = new Size(852, 31);
            _toolStrip.TabIndex = 1;
            _toolStrip.Text = "ContextVerificationToolStrip1";
            // 
            // _menuStrip
            // 
            _menuStrip.Location = new Point(0, 0);
            _menuStrip.Name = "_menuStrip";
            _menuStrip.Size = new Size(852, 24);
            _menuStrip.TabIndex = 0;
            _menuStrip.Text = "ContextVerificationMenuStrip1";
            // 
            // ContextVerificationControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_fieldViewerSplitContainer);
            Controls.Add(_fieldDescriptionControl);
            Controls.Add(_statusStrip);
            Controls.Add(_toolStrip);
            Controls.Add(_menuStrip);
            DoubleBuffered = true;
            Name = "ContextVerificationControl";
            Size = new Size(852, 668);
            _fieldViewerSplitContainer.Panel1.ResumeLayout(false);
            _fieldViewerSplitContainer.Panel2.ResumeLayout(false);
            _fieldViewerSplitContainer.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
