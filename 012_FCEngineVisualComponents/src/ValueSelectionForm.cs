/*
 * A modal dialog for choosing values of a checkmark-group field. It lists the names of the field's
 * children and pre-checks the ones currently selected. On OK, the checked names are mapped back to
 * child fields and their values are set to true. Those values are stored as the field's selected
 * choices and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
	/// <summary>
	/// Class ValueSelectionForm
	/// </summary>
    internal partial class ValueSelectionForm : Form
    {		
		#region Fields
        private IField _field;
		private IEngine _engine;
		#endregion
		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IEngine Engine
		{
			get { return _engine; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(Resources.Localizer.EngineNull);
				}
				_engine = value;
			}
		}
		#endregion
		#region Constructors

		public ValueSelectionForm(IField checkmarkGroupField, IEngine engine)
        {
            InitializeComponent();
			// Set before the list is filled, so a null engine throws before any of the field is
			// read.
			Engine = engine;

            _field = checkmarkGroupField;

            IField[] selectedFields = CheckmarkGroupFieldHelper.GetSelectedFields(checkmarkGroupField);
            setupCheckedListBox(checkmarkGroupField.Children, selectedFields);
        }
		#endregion

		#region Methods

		/// <summary>
		/// Items in the list are the child names added by setupCheckedListBox, hence the string
		/// cast. Names with no matching child are dropped.
		/// </summary>
		private IField[] getChosenFields()
		{
			List<IField> result = new List<IField>();
			foreach (object item in _lstValues.CheckedItems)
			{
				string name = (string)item;
				if (CheckmarkGroupFieldHelper.ContainsName(_field.Children, name))
				{
					result.Add(CheckmarkGroupFieldHelper.GetFieldByName(_field.Children, name));
				}
			}
			return result.ToArray();
		}

        /// <summary>
        /// Items are added in child order, and each selected field's checkbox is located by its
        /// name.
        /// </summary>
        private void setupCheckedListBox(IFields chooseFields, IField[] selectedFields)
        {
			for (int i = 0; i < chooseFields.Count; i++)
			{
				_lstValues.Items.Add(chooseFields[i].Name);
			}

            foreach (IField field in selectedFields)
            {
                _lstValues.SetItemChecked(_lstValues.Items.IndexOf(field.Name), true);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
			IField[] checkedFields = getChosenFields();
            IFieldValuesCollection values = CheckmarkGroupFieldHelper.GetFieldValues(checkedFields, Engine);
            CheckmarkGroupFieldHelper.SetBoolValueForEachCheckmark(values, true);
            // Replaces the group's selected choices with the checked fields only, so unchecked
            // children are left out of the selection.
            _field.Value.AsChoice.SelectedChoices = values;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
		#endregion
    }
}
