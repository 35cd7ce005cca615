/*
 * Shows a document as a scrolling, top-down column of field presenters, and routes edits, undo and
 * redo, and error display between the presenters and the document. Assigning Document is the entry
 * point. It drops the old subscriptions and presenters, then builds new presenters from the
 * document's sections and flattens them into _presentersList. It then maps every field to the
 * presenter that shows it in _fieldPresentersDictionary, and wires engine-collection callbacks and
 * presenter events. Later field, rule-error and assembling-error changes arrive through those
 * callbacks and are matched back to presenters through the map. Selection and navigation events
 * update CurrentPresenter and CurrentPage and raise this control's own events. Close and Dispose
 * undo all of this in the same order as the setter's teardown.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using FCEngine.VisualComponents.Resources;
using System.Runtime.CompilerServices;
using FCEngine.VisualComponents.Events;
using FCEngine.VisualComponents.Helpers;

namespace FCEngine.VisualComponents
{
	/// <summary>
	/// Class FormView
	/// </summary>
    internal partial class FormView : UserControl
    {
		/// <summary>
		/// Document-level undo stack, used once the current text presenter has no per-symbol undo
		/// or redo left. It is read by Undo and Redo, so it must be assigned before Ctrl+Z or
		/// Ctrl+Y is pressed.
		/// </summary>
		private IUndoable _undoRedoSupport;
		private IDocument _document;
		private IPage _page;
		private IEngine _engine;
		/// <summary>
		/// Event sources for field-collection changes, kept so the subscriptions can be removed
		/// again when the document changes or the view closes.
		/// </summary>
		private List<ICollectionEvents_Event> _fieldsChangedEventsList = new List<ICollectionEvents_Event>();
		private ICollectionEvents_Event _ruleErrorsChanged;
		private ICollectionEvents_Event _assemblingErrorsChanged;
		/// <summary>
		/// Every presenter in the view, nested ones included, flattened from the root presenters in
		/// the order PresentersSearcher returns them.
		/// </summary>
		private List<FieldPresenterBase> _presentersList = new List<FieldPresenterBase>();
		/// <summary>
		/// Maps each field to the presenter that displays it. Groups are keyed by their own field;
		/// other presenters are keyed by every field they contain.
		/// </summary>
		private Dictionary<IField, FieldPresenterBase> _fieldPresentersDictionary = new Dictionary<IField, FieldPresenterBase>();
		private FieldPresenterBase _currentPresenter;		
		/// <summary>
		/// Set only while Close runs, so that collection-changed callbacks fired during teardown do
		/// not touch presenters that are being disposed.
		/// </summary>
		private bool _isClosing;

		/// <summary>
		/// Number of scroll units moved per mouse-wheel event over a text presenter; the result is
		/// clamped to the scroll bar's range.
		/// </summary>
		public const int SCROLL_CHANGE = 50;

		#region Events

		#region CurrentPageChanged
		public event EventHandler<PageChangedEventArgs> CurrentPageChanged;

		protected void OnPageChanged(IPage page)
		{
			EventHandler<PageChangedEventArgs> handler = CurrentPageChanged;
			if (handler != null)
			{
				handler(this, new PageChangedEventArgs(page));
			}
		}
		#endregion

		#region PresenterChanged
		public event EventHandler<PresenterChangedEventArgs> PresenterChanged;
		protected void OnPresenterSelected(FieldPresenterBase presenter, IBlock[] blocks)
		{
			EventHandler<PresenterChangedEventArgs> handler = PresenterChanged;
			if (handler != null)
			{
				handler(this, new PresenterChangedEventArgs(presenter, blocks));
			}
		}
		#endregion

		#region ErrorStatusChanged
		public event EventHandler<EventArgs> ErrorStatusChanged;
		protected void OnErrorStatusChanged()
		{
			EventHandler<EventArgs> handler = ErrorStatusChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
		#endregion

		#region UndoDone
		public event EventHandler<EventArgs> UndoDone;
		protected virtual void OnUndo(EventArgs e)
		{
			EventHandler<EventArgs> handler = UndoDone;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		#endregion

		#region RedoDone
		public event EventHandler<EventArgs> RedoDone;
		protected virtual void OnRedo(EventArgs e)
		{
			EventHandler<EventArgs> handler = RedoDone;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		#endregion

		#endregion

		#region Constructors
		public FormView()
		{
			InitializeComponent();
			// Overrides the 462x176 size that InitializeComponent sets.
			this.Size = new System.Drawing.Size(121, 97);
		}

		public FormView(IEngine engine)
			: this()
		{
			if (engine == null)
			{
				throw new ArgumentNullException("engine");
			}
			Engine = engine;
		}
		#endregion        

        #region Private Methods	

		private void resetScrollPosition()
        {
		  VerticalScroll.Value = 0;
        }
	
		/// <summary>
		/// Rebuilds the presenters from scratch. A document with null or empty Sections leaves the
		/// view empty.
		/// </summary>
		private void addPresentersIntoView()
		{
			clearControls();
			if (Document.Sections != null && Document.Sections.Count > 0)
			{
				FieldPresenterBase[] fieldPresenters = PresentersFactory.CreateControls(Document, UndoRedoStack, Engine);

				// Layout is suspended so the flow panel arranges all root presenters once instead
				// of after each one is added.
				_controlsPanel.SuspendLayout(); 
				_controlsPanel.Controls.AddRange(fieldPresenters); 
				_controlsPanel.ResumeLayout(true); 

				// Only the roots are placed in the panel, but the list receives each root's nested
				// presenters too, so later loops reach every presenter.
				foreach (FieldPresenterBase root in fieldPresenters)
				{
					_presentersList.AddRange(PresentersSearcher.GetAllPresenters(root));
				}
			}	
		}

		private void clearControls()
		{
			// The panel is emptied before disposal. The current presenter is also dropped so that
			// undo and commit do not reach a disposed presenter.
			_controlsPanel.Controls.Clear();
			_fieldPresentersDictionary.Clear();
			
			_presentersList.ForEach((presenter) => { presenter.Dispose(); });
			_presentersList.Clear();			
			_currentPresenter = null;
		}

		/// <summary>
		/// Must run after addPresentersIntoView, because it reads _presentersList. Groups use Add,
		/// so a group field that appears twice throws ArgumentException. Other presenters use the
		/// indexer, so when a field is claimed twice the presenter later in the list wins.
		/// </summary>
		private void fillFieldPresentersDictionary()
		{
			_fieldPresentersDictionary.Clear();
			foreach (FieldPresenterBase presenter in _presentersList)
			{
				GroupPresenter groupPresenter = presenter as GroupPresenter;
				if (groupPresenter != null)
				{
					_fieldPresentersDictionary.Add(groupPresenter.Field, groupPresenter);
					continue;
				}

				FieldPresenterBase lastFieldPresenter = presenter;
				if (lastFieldPresenter != null)
				{
					IEnumerable<IField> fields = FormViewHelper.GetAllFields(lastFieldPresenter.Field);
					foreach (IField field in fields)
					{
						// A table's children are its first instance's, so they are reached twice.
						_fieldPresentersDictionary[field] = lastFieldPresenter;
					}
				}
			}
		}

		/// <summary>
		/// Turns fields into the distinct presenters that show them. Fields with no presenter are
		/// skipped, as are container presenters: table, group and repeatable. With toUpdate set,
		/// only presenters whose NeedUpdate is true are kept. For example, two fields shown by the
		/// same text presenter yield one entry.
		/// </summary>
		private FieldPresenterBase[] getPresentersByFieldNames(IEnumerable<IField> fields, bool toUpdate)
		{
			List<FieldPresenterBase> result = new List<FieldPresenterBase>();
			foreach (IField field in fields)
			{
				FieldPresenterBase fieldPresenter = null;
				if (_fieldPresentersDictionary.TryGetValue(field, out fieldPresenter) &&
					!(fieldPresenter is TableFieldPresenter) &&
					!(fieldPresenter is GroupPresenter) &&
					!(fieldPresenter is RepeatableFieldPresenter))
				{
					if (toUpdate)
					{
						if (fieldPresenter.NeedUpdate && !result.Contains(fieldPresenter))
						{
							result.Add(fieldPresenter);
						}
					}
					else
					{
						if (!result.Contains(fieldPresenter))
						{
							result.Add(fieldPresenter);
						}
					}
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// Rule errors are first detached from every presenter when asked, and ErrorStatusChanged
		/// is raised before errors are reattached. With the document's RuleErrors null, the method
		/// stops after the event.
		/// </summary>
		private void displayRuleErrors(bool needToResetPresenters)
		{
			if (_isClosing)
			{
				return;
			}

			if (needToResetPresenters)
			{
				resetPresenters();
			}

			OnErrorStatusChanged();

			if (Document.RuleErrors != null)
			{
				displayRuleErrorsOnPresenters();
			}
		}

		private void resetPresenters()
		{
			foreach (FieldPresenterBase presenter in _presentersList)
			{
				if (presenter.HasRuleErrors)
				{
					presenter.DisconnectRuleError();
				}
			}
		}

		/// <summary>
		/// For each rule error, every concrete presenter showing one of its fields gets the error
		/// connected and its content refreshed. A field hit by two errors is refreshed once per
		/// error.
		/// </summary>
		private void displayRuleErrorsOnPresenters()
		{
			IRuleErrors ruleErrors = Document.RuleErrors;
			for (int i = 0; i < ruleErrors.Count; i++)
			{
				IRuleError ruleError = ruleErrors.Item(i);
				IField[] fields = FormViewHelper.GetFieldsArray(ruleError.Fields);
				FieldPresenterBase[] presenters = getPresentersByFieldNames(fields, false);
				foreach (FieldPresenterBase presenter in presenters)
				{
					presenter.ConnectRuleError(ruleError);

					TextFieldPresenter text = presenter as TextFieldPresenter;
					if (text != null)
					{
						text.UpdateContent(UndoRedoMode.Default);
					}
					else
					{
						presenter.UpdateContent();
					}
				}
			}
		}
		#endregion

		#region ProcessCmdKey
		/// <summary>
		/// Ctrl+Z and Ctrl+Y are caught here, before the focused child control sees them, and
		/// returning true marks the key as handled. Any other key goes to the base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Control | Keys.Z:
					Undo();
					return true;
				case Keys.Control | Keys.Y:
					Redo();
					return true;

				default:
					return base.ProcessCmdKey(ref msg, keyData);
			}
		} 
		#endregion

		#region Public Methods

		/// <summary>
		/// Pending text in the current presenter is committed while the document is still attached;
		/// afterwards _document is cleared.
		/// </summary>
		public void Close()
		{
			_isClosing = true;
			try
			{
				if (_document != null)
				{
					CommitChanges();
					_document = null;
				}            

				// Handlers are removed before clearControls disposes the presenters, since
				// setupPresentersEventHandlers walks _presentersList, which clearControls empties.
				setupFieldsEventHandlers(EventHandlerAction.Disconnect);
				setupRuleErrorsEventHandlers(EventHandlerAction.Disconnect);
				setupAssemblingErrorsEventHandlers(EventHandlerAction.Disconnect);
				setupPresentersEventHandlers(EventHandlerAction.Disconnect);

				clearControls();
				resetScrollPosition();
				_fieldPresentersDictionary.Clear();
			}
			finally
			{
				// Reset in finally, so a throw during teardown does not leave later callbacks
				// permanently ignored.
				_isClosing = false;
			}
		}

		/// <summary>
		/// Per-symbol undo inside the focused text presenter takes priority. The document stack is
		/// used only when that presenter has nothing to undo.
		/// </summary>
		public void Undo()
		{
			if (CanUndoLastSymbol)
			{
				UndoLastSymbolInTextField();
			}
			else if (_undoRedoSupport.CanUndo)
			{
				// IsUndoing lets fieldsCollectionChanged move focus to the presenter whose field
				// the undo changed.
				IsUndoing = true;
				try
				{
					_undoRedoSupport.Undo();
				}
				finally
				{
					IsUndoing = false;
				}

				OnUndo(EventArgs.Empty);
			}
		}

		public void Redo()
		{
			if (CanRedoLastSymbol)
			{
				RedoLastSymbolInTextField();
			}
			else if (_undoRedoSupport.CanRedo)
			{
				// Redo sets the same IsUndoing flag as Undo, so a redone change also moves focus
				// to its presenter.
				IsUndoing = true;
				try
				{
					_undoRedoSupport.Redo();
				}
				finally
				{
					IsUndoing = false;
				}

				OnRedo(EventArgs.Empty);
			}
		}

		public void UndoLastSymbolInTextField()
		{
			TextFieldPresenter textPresenter = CurrentPresenter as TextFieldPresenter;
			if (textPresenter != null && textPresenter.CanUndo)
			{
				textPresenter.Undo();
			}
		}

		public void RedoLastSymbolInTextField()
		{
			TextFieldPresenter textPresenter = CurrentPresenter as TextFieldPresenter;
			if (textPresenter != null && textPresenter.CanRedo)
			{
				textPresenter.Redo();
			}
		}

		/// <summary>
		/// Only a text presenter with NeedUpdate set is committed; any other current presenter, or
		/// none, does nothing.
		/// </summary>
		public void CommitChanges()
		{
			TextFieldPresenter textPresenter = CurrentPresenter as TextFieldPresenter;
			if (textPresenter != null && textPresenter.NeedUpdate)
			{
				textPresenter.CommitChanges();
			}
		}

		/// <summary>
		/// Fields missing from the map are ignored. A group selects its first content presenter, a
		/// table selects the cell for the field, and any other presenter is selected and focused
		/// directly.
		/// </summary>
		public void SelectPresenterByField(IField field)
		{
			if (_fieldPresentersDictionary.ContainsKey(field))
			{
				FieldPresenterBase presenter = _fieldPresentersDictionary[field];

				if(presenter is GroupPresenter)
				{
					((GroupPresenter)presenter).SelectFirstContentPresenter();
				}
				else if (presenter is TableFieldPresenter)
				{
					selectTableFieldPresenterCell((TableFieldPresenter)presenter, field);
				}
				else
				{
					presenter.Select();
					presenter.Focus();
				}
			}
		}

		/// <summary>
		/// Scrolling is adjusted only when the main panel shows a scroll bar. In that case the
		/// table is first scrolled into view, then moved further so the chosen cell is visible.
		/// </summary>
		private void selectTableFieldPresenterCell(TableFieldPresenter tableFieldPresenter, IField field)
		{
			System.Drawing.Rectangle cellBounds = tableFieldPresenter.SelectCell(field);
			if (_mainPanel.VerticalScroll.Visible || _mainPanel.HorizontalScroll.Visible)
			{
				_mainPanel.ScrollControlIntoView(tableFieldPresenter);

				if (_mainPanel.VerticalScroll.Visible)
				{
					// Vertical scrolling happens only if the cell's bottom lies past the client
					// height. For example, with the scroll value at 200 and cell top 30, the value
					// becomes 230.
					if (cellBounds.Bottom > _mainPanel.ClientRectangle.Height)
					{
						int verticalScroll = _mainPanel.VerticalScroll.Value + cellBounds.Top;
						_mainPanel.VerticalScroll.Value = verticalScroll;
						// The value is written twice; a single write to a panel's scroll value can
						// leave the drawn scroll bar out of step with the content.
						_mainPanel.VerticalScroll.Value = verticalScroll;
					}
				}

				if (_mainPanel.HorizontalScroll.Visible)
				{
					int horizontalScroll = tableFieldPresenter.Left + cellBounds.Left;
					_mainPanel.HorizontalScroll.Value = horizontalScroll;
					_mainPanel.HorizontalScroll.Value = horizontalScroll;
				}
			}		
		}

		/// <summary>
		/// A null page means any page, so this returns the first field in the map's enumeration
		/// order that has a non-label block.
		/// </summary>
		public IField FindFirstFieldToScroll()
		{
			return FindFirstFieldToScroll(null);
		}

		/// <summary>
		/// Checks the map's fields in enumeration order and returns the first one with a non-label
		/// block on the given page. It returns null when no field qualifies.
		/// </summary>
		public IField FindFirstFieldToScroll(IPage page)
		{
			foreach (IField field in _fieldPresentersDictionary.Keys)
			{
				IBlocksCollection blocks = field.Blocks;
				if (blocks != null)
				{
					for (int i = 0; i < blocks.Count; i++)
					{
						IBlock block = blocks.Item(i);
						if (block.Type != BlockTypeEnum.BlockTypeLabel)
						{
							if (page == null || isBlockOnPage(block, page))
							{
								return field;
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Blocks are matched by reference against each block of the page; a page with null or
		/// empty Blocks matches nothing.
		/// </summary>
		private bool isBlockOnPage(IBlock block, IPage page)
		{
			IBlocks pageBlocks = page.Blocks;
			if (pageBlocks != null && pageBlocks.Count > 0)
			{
				for (int i = 0; i < pageBlocks.Count; i++)
				{
					if (pageBlocks.Item(i) == block)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The field must be a key of the map. The panel is scrolled so that the top of the field's
		/// presenter is at the top of the view.
		/// </summary>
		public void ScrollToPage(IField field)
		{
			if (field != null)
			{
				_mainPanel.VerticalScroll.Value = _fieldPresentersDictionary[field].Top;
				_mainPanel.VerticalScroll.Value = _fieldPresentersDictionary[field].Top;
			}
		}

		/// <summary>
		/// Focuses the first presenter in _presentersList order that has a rule error; if none has
		/// one, nothing changes.
		/// </summary>
		public void SelectFirstErrorPresenter()
		{
			foreach (FieldPresenterBase presenter in _presentersList)
			{
				if (presenter.HasRuleErrors)
				{
					presenter.Focus();
					return;
				}
			}
		}
		#endregion        

		#region Subscriptions
		private enum EventHandlerAction { Connect = 0, Disconnect = 1 };

		/// <summary>
		/// Group presenters are skipped; only the other presenters get Selected and Navigating
		/// handlers. Text presenters also get the wheel handler.
		/// </summary>
		private void setupPresentersEventHandlers(EventHandlerAction action)
		{
			foreach (FieldPresenterBase presenter in _presentersList)
			{
				if (!(presenter is GroupPresenter))
				{
					setupCommonEventHandlers(presenter, action);
					TextFieldPresenter textPresenter = presenter as TextFieldPresenter;
					if (textPresenter != null)
					{
						setupTextEventHandlers(textPresenter, action);
					}
				}
			}
		}

		private void setupCommonEventHandlers(FieldPresenterBase presenter, EventHandlerAction action)
        {
            if (action == EventHandlerAction.Connect)
            {
                presenter.Selected += new EventHandler(presenter_Selected);
                presenter.Navigating += new EventHandler<NavigateEventArgs>(presenter_Navigating);
            }
            else
            {
                presenter.Selected -= new EventHandler(presenter_Selected);
                presenter.Navigating -= new EventHandler<NavigateEventArgs>(presenter_Navigating);
            }
        }

		private void setupTextEventHandlers(TextFieldPresenter textPresenter, EventHandlerAction action)
		{
			if (action == EventHandlerAction.Connect)
			{
			   textPresenter.MouseWheel += new MouseEventHandler(presenter_MouseWheel);
			}
			else
			{
			   textPresenter.MouseWheel -= new MouseEventHandler(presenter_MouseWheel);
			}
		}

		/// <summary>
		/// Connecting needs a document with non-null Sections; disconnecting runs regardless of the
		/// document, because Close calls it after _document is cleared.
		/// </summary>
		private void setupFieldsEventHandlers(EventHandlerAction action)
		{
			if (Document != null && Document.Sections != null && action == EventHandlerAction.Connect)
			{
				connectEventHandlersToFields(Document.Sections);
			}
			else if (action == EventHandlerAction.Disconnect)
			{
				disconnectEventHandlersFromFields();
			}
		}
		#endregion    

		#region Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel _controlsPanel;
		private System.Windows.Forms.Panel _mainPanel;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Close runs first, so pending text edits are committed and subscriptions removed
			// before the child controls are disposed.
			Close();
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			_controlsPanel = new System.Windows.Forms.FlowLayoutPanel();
			_mainPanel = new System.Windows.Forms.Panel();
			_mainPanel.SuspendLayout();
			SuspendLayout();
			// 
			// _controlsPanel
			// 
			_controlsPanel.AutoSize = true;
			_controlsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			_controlsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			_controlsPanel.Location = new System.Drawing.Point(0, 0);
			_controlsPanel.Name = "_controlsPanel";
			_controlsPanel.Size = new System.Drawing.Size(0, 0);
			_controlsPanel.TabIndex = 0;
			// 
			// _mainPanel
			// 
			_mainPanel.AutoScroll = true;
			_mainPanel.Controls.Add(_controlsPanel);
			_mainPanel.Dock = DockStyle.Fill;
			_mainPanel.Location = new System.Drawing.Point(0, 0);
			_mainPanel.Name = "_mainPanel";
			_mainPanel.Size = new System.Drawing.Size(462, 176);
			_mainPanel.TabIndex = 0;
			// 
			// FormView
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(_mainPanel);
			Name = "FormView";
			Size = new System.Drawing.Size(462, 176);
			_mainPanel.ResumeLayout(false);
			_mainPanel.PerformLayout();
			ResumeLayout(false);

		}
		#endregion
		#region Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IEngine Engine
        {
            get { return _engine; }
            set 
            {
                // Null is rejected here, so the engine passed to PresentersFactory is always
                // non-null once it has been set.
                if (value == null)
                {
					throw new ArgumentNullException(Localizer.EngineNull);
                }
                _engine = value;
            }
        }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IUndoable UndoRedoStack
		{
			get { return _undoRedoSupport; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("UndoRedoStack");
				}
				_undoRedoSupport = value;
			}
		}

		public FieldPresenterBase CurrentPresenter
		{
			get { return _currentPresenter; }
		}
	
		public IDocument Document
		{
			// The order matters. Old handlers are removed while the old presenters still exist;
			// collection handlers are attached before presenters are built. The map is filled only
			// after the presenter list is populated, and presenter events are wired after that.
			// Assigning null leaves an empty view.
			set
			{
				setupFieldsEventHandlers(EventHandlerAction.Disconnect);
				setupRuleErrorsEventHandlers(EventHandlerAction.Disconnect);
				setupAssemblingErrorsEventHandlers(EventHandlerAction.Disconnect);
				setupPresentersEventHandlers(EventHandlerAction.Disconnect);

				clearControls();
				resetScrollPosition();

				_document = value;

				if (value != null)
				{
					setupFieldsEventHandlers(EventHandlerAction.Connect);
					setupRuleErrorsEventHandlers(EventHandlerAction.Connect);
					setupAssemblingErrorsEventHandlers(EventHandlerAction.Connect);

					addPresentersIntoView();
					fillFieldPresentersDictionary();

					setupPresentersEventHandlers(EventHandlerAction.Connect);

					// The presenters are freshly built and carry no errors yet, so detaching them
					// is skipped.
					displayRuleErrors(false);
				}
			}
			get
			{
				return _document;
			}
		}

		public IPage CurrentPage
		{
			get
			{
				return _page;
			}

			// Every assignment raises CurrentPageChanged, even when the page is the same one.
			private set
			{
				_page = value;
				OnPageChanged(_page);
			}
		}

		/// <summary>
		/// True only with a document loaded and a current text presenter that can still undo a
		/// symbol. It chooses between per-symbol undo and document undo in Undo.
		/// </summary>
		public bool CanUndoLastSymbol
		{
			get
			{
				if (Document != null)
				{
					TextFieldPresenter textPresenter = CurrentPresenter as TextFieldPresenter;
					if (textPresenter != null && textPresenter.CanUndo)
					{
 						return true;
					}
					return false;
				}
				return false;
			}
		}

		public bool CanRedoLastSymbol
		{
			get
			{
				if (Document != null)
				{
					TextFieldPresenter textPresenter = CurrentPresenter as TextFieldPresenter;
					if (textPresenter != null && textPresenter.CanRedo)
					{
						return true;
					}
					return false;
				}
				return false;
			}
		}

		internal bool IsUndoing { get; set; }
		#endregion

		#region Events handlers
		/// <summary>
		/// Wheel turns over a text presenter are redirected to scroll the main panel by
		/// SCROLL_CHANGE. For example, value 30 with minimum 0 scrolling up gives -20, which is not
		/// above 0, so the value is set to 0.
		/// </summary>
		private void presenter_MouseWheel(object sender, MouseEventArgs e)
		{
			int minValue = _mainPanel.VerticalScroll.Minimum;
			int maxValue = _mainPanel.VerticalScroll.Maximum;

			if (e.Delta > 0)
			{
				if ((_mainPanel.VerticalScroll.Value - SCROLL_CHANGE) > minValue)
				{
					_mainPanel.VerticalScroll.Value = _mainPanel.VerticalScroll.Value = _mainPanel.VerticalScroll.Value - SCROLL_CHANGE;
				}
				else
				{
					_mainPanel.VerticalScroll.Value = _mainPanel.VerticalScroll.Value = minValue;
				}
			}
			else if (e.Delta < 0)
			{
				// Scrolling down works the same way against Maximum. For example, value 980 with
				// maximum 1000 gives 1030, so the value is set to 1000.
				if ((_mainPanel.VerticalScroll.Value + SCROLL_CHANGE) < maxValue)
				{
					_mainPanel.VerticalScroll.Value = _mainPanel.VerticalScroll.Value = _mainPanel.VerticalScroll.Value + SCROLL_CHANGE;
				}
				else
				{
					_mainPanel.VerticalScroll.Value = _mainPanel.VerticalScroll.Value = maxValue;
				}
			}
		}	

		/// <summary>
		/// Records the sender as the current presenter and works out which blocks and page to
		/// report through PresenterChanged.
		/// </summary>
		private void presenter_Selected(object sender, EventArgs e)
		{
			_currentPresenter = sender as FieldPresenterBase;

			TableFieldPresenter tablePresenter = _currentPresenter as TableFieldPresenter;
			RepeatableFieldPresenter repeatablePresenter = _currentPresenter as RepeatableFieldPresenter;
			if (tablePresenter != null || repeatablePresenter != null)
			{
				// Table and repeatable presenters are treated as grids: the blocks come from the
				// fields tagged on the selected cells, and the page is taken from the last of
				// those blocks.
				DataGridViewSelectedCellCollection cells = ((DataGridView)_currentPresenter.ContentControl).SelectedCells;
				if (cells != null && cells.Count > 0)
				{
					List<IBlock> blocksList = new List<IBlock>(getBlocksFrom(cells));
					if (blocksList.Count > 0)
					{
						IPage page = blocksList[blocksList.Count - 1].Page;
						CurrentPage = page;
					}
					OnPresenterSelected(_currentPresenter, blocksList.ToArray());
				}
				else
				{
					// With no cells selected, the blocks of the presenter's own field are reported
					// and CurrentPage is left unchanged.
					OnPresenterSelected(_currentPresenter, blocksToArray(_currentPresenter.Field.Blocks));
				}
			}
			else
			{
				// For other presenters the page comes from the field; when that page is null,
				// CurrentPage keeps its previous value.
				IPage page = PictureFieldHelper.GetPageFromField(_currentPresenter.Field);
				if (page != null)
				{
					CurrentPage = page;					
				}
				OnPresenterSelected(_currentPresenter, blocksToArray(_currentPresenter.Field.Blocks));
			}
		}
		
		/// <summary>
		/// Copies the collection into an array; a null collection gives an empty array.
		/// </summary>
		private IBlock[] blocksToArray(IBlocksCollection blocks)
		{
			List<IBlock> result = new List<IBlock>();
			if (blocks != null)
			{
				for (int i = 0; i < blocks.Count; i++)
				{
					result.Add(blocks.Item(i));
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// Only text-box cells whose Tag holds a field contribute; their blocks are appended in
		/// selection order.
		/// </summary>
		private IEnumerable<IBlock> getBlocksFrom(DataGridViewSelectedCellCollection selectedCells)
		{
			List<IBlock> result = new List<IBlock>();
			foreach (object obj in selectedCells)
			{
				DataGridViewTextBoxCell cell = obj as DataGridViewTextBoxCell;
				if (cell != null)
				{
					IField field = cell.Tag as IField;
					if (field != null)
					{
						result.AddRange(blocksToArray(field.Blocks));
					}
				}
			}
			return result;
		}
		
		private void presenter_Navigating(object sender, NavigateEventArgs e)
		{
			FieldPresenterBase presenter = getNextPresenter(sender as FieldPresenterBase, e.Forward);
			presenter.Focus();
		}

		/// <summary>
		/// Tab order wraps around the content presenters. For example, with 3 presenters, moving
		/// forward from index 2 returns index 0, and moving back from index 0 returns index 2. A
		/// start presenter that is not in the list has index -1, so moving forward gives the first
		/// presenter.
		/// </summary>
		private FieldPresenterBase getNextPresenter(FieldPresenterBase startPresenter, bool forward)
		{
			List<FieldPresenterBase> contentPresenters = 
				new List<FieldPresenterBase>(PresentersSearcher.GetContentPresenters(_presentersList));

			int index = contentPresenters.IndexOf(startPresenter);
			if (forward)
			{
				if (index + 1 < contentPresenters.Count)
				{
					return contentPresenters[index + 1];
				}
				else
				{
					return contentPresenters[0];
				}
			}
			else
			{
				if (index > 0)
				{
					return contentPresenters[index - 1];
				}
				else
				{
					return contentPresenters[contentPresenters.Count - 1];
				}
			}
		}

		/// <summary>
		/// Any change to the rule-error collection redraws all errors after detaching the old ones.
		/// </summary>
		private void ruleErrorsCollectionChanged(bool Reloaded, IIntsCollection AddedItems, IIntsCollection DeletedItems, IIntsCollection ModifiedItems)
		{
			displayRuleErrors(true);
		}

		private void assemblingErrorsChanged_OnCollectionChanged(bool Reloaded, IIntsCollection AddedItems, IIntsCollection DeletedItems, IIntsCollection ModifiedItems)
		{
			OnErrorStatusChanged();
		}

		/// <summary>
		/// Only the first modified index is looked at, and only presenters with NeedUpdate set are
		/// refreshed. Changes that arrive during Close are ignored.
		/// </summary>
		private void fieldsCollectionChanged(bool Reloaded, IIntsCollection AddedItems, IIntsCollection DeletedItems, IIntsCollection ModifiedItems)
		{
			if (ModifiedItems != null && ModifiedItems.Count > 0 && !_isClosing)
			{
				int fieldIndex = ModifiedItems[0];
				IField[] fields = FormViewHelper.GetFieldsById(_fieldPresentersDictionary.Keys, fieldIndex);
				FieldPresenterBase[] fieldPresenters = getPresentersByFieldNames(fields, true);
				foreach (FieldPresenterBase fieldPresenter in fieldPresenters)
				{
					// Checkmark, checkmark-group, picture and text presenters refresh only while
					// their HandleEvents is true.
					if ((fieldPresenter is CheckmarkFieldPresenter || fieldPresenter is CheckmarkGroupFieldPresenter || fieldPresenter is PictureFieldPresenter))
					{
						if (fieldPresenter.HandleEvents)
						{
							fieldPresenter.UpdateContent();
						}
					}
					else if (fieldPresenter is TextFieldPresenter && fieldPresenter.HandleEvents)
					{
						((TextFieldPresenter)fieldPresenter).UpdateContent(UndoRedoMode.Default);
					}
				}

				// During undo or redo, focus moves to the first refreshed presenter so the user
				// sees what changed.
				if (IsUndoing && fieldPresenters.Length > 0)
				{
					FieldPresenterBase fieldPresenter = fieldPresenters[0];
					fieldPresenter.Focus();
				}
			}
		}
		#endregion
    }
}
