/*
 * Shows a table field as a grid of text cells, one row per instance, and keeps cells and fields in
 * step both ways. SetupControls rebuilds the grid, tags each cell with its field and subscribes to
 * every instance's child collection; a change in any of them re-reads all cell texts through
 * UpdateContent. An edited cell rewrites its field's text in one undo group and then checks the
 * document rules. While the code itself writes cells, _presenterState is Updating, so those writes
 * are not taken as edits. The grid has no scroll bars and is resized to show every row and column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Presents a table field in a grid: a row per instance, a column per child field. Each cell
    /// is tagged with the field it shows, and an edited cell is written back to that field.
    /// </summary>
    internal class TableFieldPresenter : FieldPresenterBase
    {
        private DataGridView _dataGridView;
        /// <summary>
        /// Every collection subscribed to, kept so the same handler can be removed on rebuild and
        /// on Dispose.
        /// </summary>
        private List<ICollectionEvents_Event> _changedEventsList = new List<ICollectionEvents_Event>();

        public TableFieldPresenter(IField field, IDocument document, IUndoable undoRedo, IEngine engine)
        {
            // Cell writes made while the properties below are assigned are not taken as edits,
            // since CellValueChanged returns unless the state is Editing.
            _presenterState = PresenterState.Updating;

            InitializeComponent();

            Engine = engine;
            Document = document;
            UndoRedoStack = undoRedo;
            Field = field;

            _presenterState = PresenterState.Editing;
        }

        /// <summary>
        /// Rows cannot be added, deleted or resized by the user; a column width change resizes the
        /// whole grid.
        /// </summary>
        private void InitializeComponent()
        {
            _dataGridView = new DataGridView();
            _dataGridView.AllowUserToAddRows = false;
            _dataGridView.AllowUserToDeleteRows = false;
            _dataGridView.AllowUserToResizeRows = false;
            _dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            _dataGridView.BackgroundColor = SystemColors.Window;
            _dataGridView.Location = new Point(5, 5);
            _dataGridView.Name = "_dataGridView";
            _dataGridView.RowHeadersVisible = false;
            _dataGridView.ScrollBars = ScrollBars.None;
            _dataGridView.CellValueChanged += dataGridView_CellValueChanged;
            _dataGridView.SelectionChanged += dataGridView_SelectionChanged;
            _dataGridView.ColumnWidthChanged += delegate { sizeToCells(); };
            Controls.Add(_dataGridView);
            Name = "TableFieldPresenter";
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribed first, so the collections stop calling into a disposed presenter.
            disconnectChangedEvents();
            base.Dispose(disposing);
        }

        public override Control ContentControl
        {
            get { return _dataGridView; }
        }

        public override bool NeedUpdate
        {
            get
            {
                // True as soon as one cell's text differs from its field's text; Convert.ToString
                // turns a null cell value into an empty string. An empty grid gives false.
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (Convert.ToString(cell.Value) != ((IField)cell.Tag).Value.AsString)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The fields that an instance shows in its row.
        /// </summary>
        protected virtual IField[] GetRowFields(IField instance)
        {
            // The order of this array is the column order.
            return FormViewHelper.GetFieldsArray(instance.Children);
        }

        /// <summary>
        /// Selects the cell of the field, gives the grid the focus and returns the cell's bounds
        /// in this presenter; Rectangle.Empty when no cell shows the field.
        /// </summary>
        public Rectangle SelectCell(IField field)
        {
            foreach (DataGridViewRow row in _dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Tags are compared by reference, so only the very field object that filled
                    // the cell matches.
                    if (cell.Tag == field)
                    {
                        // Focus comes first so that the SelectionChanged raised by setting
                        // CurrentCell passes the Focused check and reports the selection.
                        _dataGridView.Focus();
                        _dataGridView.CurrentCell = cell;
                        // The full cell rectangle, even where it is clipped, in grid coordinates,
                        // shifted by the grid's location: a cell at (0, 23) in the grid is
                        // returned at (5, 28).
                        Rectangle bounds = _dataGridView.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
                        bounds.Offset(_dataGridView.Location);
                        return bounds;
                    }
                }
            }
            return Rectangle.Empty;
        }

        protected override void SetupControls()
        {
            // Old subscriptions go before the rebuild, so each collection ends up with one
            // handler.
            disconnectChangedEvents();
            _dataGridView.Rows.Clear();
            _dataGridView.Columns.Clear();

            IField[] instances = FormViewHelper.GetFieldsArray(Field.Instances);
            foreach (IField instance in instances)
            {
                IField[] fields = GetRowFields(instance);
                // Columns come from the first instance only; the fill loop below stops at the
                // shorter of the field list and the row's cells.
                if (_dataGridView.Columns.Count == 0)
                {
                    foreach (IField field in fields)
                    {
                        // Column name is the field name and the header shows the definition's
                        // caption.
                        _dataGridView.Columns.Add(field.Name, field.FieldDefinition.Caption);
                    }
                }
                DataGridViewRow row = _dataGridView.Rows[_dataGridView.Rows.Add()];
                for (int i = 0; i < fields.Length && i < row.Cells.Count; i++)
                {
                    row.Cells[i].Tag = fields[i];
                    row.Cells[i].Value = fields[i].Value.AsString;
                    row.Cells[i].ReadOnly = fields[i].FieldDefinition.IsReadOnly;
                }
                // Each instance's children are watched so an undo or redo there refreshes the
                // cells.
                ConnectChangedEvents(instance.Children);
            }
            sizeToCells();
        }

        /// <summary>
        /// The grid shows all its cells, without scroll bars; the columns size themselves to
        /// their cells.
        /// </summary>
        private void sizeToCells()
        {
            // Width starts at 3 and height at the header height plus 3, then every column width
            // and row height is added: header 23, two rows of 22 and columns of 100 and 80 give
            // 183 by 70.
            Size size = new Size(3, _dataGridView.ColumnHeadersHeight + 3);
            foreach (DataGridViewColumn column in _dataGridView.Columns)
            {
                size.Width += column.Width;
            }
            foreach (DataGridViewRow row in _dataGridView.Rows)
            {
                size.Height += row.Height;
            }
            _dataGridView.Size = size;
        }

        /// <summary>
        /// Shows the fields' values again, keeping the selected cell.
        /// </summary>
        public override void UpdateContent()
        {
            // Updating stops the cell writes from going back to the fields; finally returns to
            // Editing even if reading a field throws.
            _presenterState = PresenterState.Updating;
            try
            {
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        cell.Value = ((IField)cell.Tag).Value.AsString;
                    }
                }
            }
            finally
            {
                _presenterState = PresenterState.Editing;
            }
        }

        /// <summary>
        /// The grid's fields are not refreshed by the form view: the presenter hears of their
        /// changes (an undo, a redo) itself.
        /// </summary>
        internal void ConnectChangedEvents(object collection)
        {
            // Objects without the collection events are ignored.
            ICollectionEvents_Event events = collection as ICollectionEvents_Event;
            if (events != null)
            {
                events.add_OnCollectionChanged(new ICollectionEvents_OnCollectionChangedEventHandler(fieldsCollectionChanged));
                _changedEventsList.Add(events);
            }
        }

        private void disconnectChangedEvents()
        {
            foreach (ICollectionEvents_Event events in _changedEventsList)
            {
                // A new delegate for the same method and instance equals the one added, so it
                // removes that one.
                events.remove_OnCollectionChanged(new ICollectionEvents_OnCollectionChangedEventHandler(fieldsCollectionChanged));
            }
            _changedEventsList.Clear();
        }

        private void fieldsCollectionChanged(bool Reloaded, IIntsCollection AddedItems, IIntsCollection DeletedItems, IIntsCollection ModifiedItems)
        {
            // HandleEvents is false while this presenter writes a field itself, so its own
            // intermediate changes do not trigger a re-read.
            if (HandleEvents)
            {
                UpdateContent();
            }
        }

        /// <summary>
        /// An edited cell replaces its field's text; the change and the rule check undo as one.
        /// </summary>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0)
            {
                // The column is resized for every value change, programmatic ones included, before
                // the state check.
                _dataGridView.AutoResizeColumn(e.ColumnIndex, DataGridViewAutoSizeColumnMode.AllCells);
            }
            // Header cells have row index -1 and are not tied to a field.
            if (_presenterState != PresenterState.Editing || e.RowIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = _dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            IField field = (IField)cell.Tag;
            string text = Convert.ToString(cell.Value);
            // An unchanged text opens no undo group and records nothing.
            if (text == field.Value.AsString)
            {
                return;
            }
            try
            {
                _undoRedoSupport.BeginUndoGroup();
                // The text is emptied and refilled with events off, so the grid is not re-read
                // from the half-written field.
                HandleEvents = false;
                IText value = field.Value.AsText;
                value.Delete(0, value.Length);
                value.Insert(Engine.CreateText(text, null), 0);
                HandleEvents = true;

                // Rules are checked with events back on, so field changes made by the check
                // refresh the cells, all within the same undo group.
                Document.CheckRules(field);
            }
            finally
            {
                // Restored even when the write or the check throws, so the group is always closed.
                HandleEvents = true;
                _undoRedoSupport.EndUndoGroup();
            }
        }

        /// <summary>
        /// Moving to another cell selects that cell's field.
        /// </summary>
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Only user moves count: programmatic changes while the grid lacks focus or while
            // updating do not report a selection.
            if (_dataGridView.Focused && _presenterState == PresenterState.Editing)
            {
                OnSelected(e);
            }
        }
    }
}
