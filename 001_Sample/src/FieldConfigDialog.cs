/*
 * Edits how one field is recognized. The value list starts with Auto at index 0, followed by the
 * names of FieldValueTypeEnum, so index 0 stands for no settings and every other index parses to a
 * type. The letter and expression boxes are enabled only while Text is chosen. Pressing OK builds
 * Params from the controls. On Cancel, Params stays null, the same as for Auto, so callers must
 * check the dialog result to tell the two apart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FCEngine;

namespace Sample
{
    /// <summary>
    /// How one field is to be recognized: Auto (Params is null) or a value type; text takes a
    /// letter set and a regular expression.
    /// </summary>
    public class FieldConfigDialog : Form
    {
        private const string Auto = "Auto";
        private readonly ComboBox typeComboBox = new ComboBox();
        private readonly TextBox letterSetTextBox = new TextBox();
        private readonly TextBox regExpTextBox = new TextBox();

        public FieldConfigDialog(FieldParams preset)
        {
            Text = "Configure Field";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 190);

            typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            typeComboBox.Items.Add(Auto);
            typeComboBox.Items.AddRange(Enum.GetNames(typeof(FieldValueTypeEnum)));
            typeComboBox.SelectedIndex = 0;
            if (preset != null)
            {
                // The name is found by comparing values, so a preset type whose value has no name
                // leaves Auto selected.
                foreach (string name in Enum.GetNames(typeof(FieldValueTypeEnum)))
                {
                    if ((FieldValueTypeEnum)Enum.Parse(typeof(FieldValueTypeEnum), name) == preset.Type)
                    {
                        typeComboBox.SelectedItem = name;
                        break;
                    }
                }
                // Params is "letterSet regExp"; without a space it is the letter set alone.
                int space = preset.Params.IndexOf(' ');
                // Only the letter set goes here; the expression is taken from preset.RegExp below.
                letterSetTextBox.Text = space >= 0 ? preset.Params.Substring(0, space) : preset.Params;
                regExpTextBox.Text = preset.RegExp ?? "";
            }
            typeComboBox.SelectedIndexChanged += delegate { updateControls(); };

            addRow("Value type:", typeComboBox, 12);
            addRow("Letters:", letterSetTextBox, 46);
            addRow("Regular expression:", regExpTextBox, 80);
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.SetBounds(192, 150, 75, 26);
            // Params is set in Click, which runs before ShowDialog returns with OK.
            okButton.Click += delegate { Params = makeParams(); };
            Button cancelButton = new Button();
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(273, 150, 75, 26);
            Controls.AddRange(new Control[] { okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            // Called once so the boxes start enabled or disabled to match the preset.
            updateControls();
        }

        /// <summary>
        /// null: recognize the field as the engine does by default.
        /// </summary>
        public FieldParams Params { get; private set; }

        private void addRow(string caption, Control control, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(12, top + 3, 130, 20);
            control.SetBounds(146, top, 202, 24);
            Controls.Add(label);
            Controls.Add(control);
        }

        private bool isText()
        {
            // The index check comes first because Auto is not an enum name and selectedType would
            // throw on it.
            return typeComboBox.SelectedIndex > 0 && selectedType() == FieldValueTypeEnum.FieldValue_Text;
        }

        private FieldValueTypeEnum selectedType()
        {
            return (FieldValueTypeEnum)Enum.Parse(typeof(FieldValueTypeEnum), (string)typeComboBox.SelectedItem);
        }

        private void updateControls()
        {
            letterSetTextBox.Enabled = isText();
            regExpTextBox.Enabled = isText();
        }

        private FieldParams makeParams()
        {
            if (typeComboBox.SelectedIndex == 0)
            {
                return null;
            }
            if (!isText())
            {
                return new FieldParams(selectedType(), "");
            }
            // Spaces are dropped from the letters because the first space separates them from the
            // expression: letters "A B C" with expression "[A-C]+" give "ABC [A-C]+".
            string parameters = letterSetTextBox.Text.Replace(" ", "");
            if (regExpTextBox.Text.Length > 0)
            {
                parameters += " " + regExpTextBox.Text;
            }
            return new FieldParams(selectedType(), parameters);
        }
    }
}
