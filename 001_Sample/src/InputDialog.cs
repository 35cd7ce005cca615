/*
 * A small modal prompt that asks either for free text in a TextBox or for a choice in a drop-down
 * list. Both constructors build the input control first and then call layout, which places it
 * under the prompt together with OK and Cancel. InputText reads the control's Text, which for the
 * list is the chosen item.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sample
{
    /// <summary>
    /// Asks for a line of text, or for one of a list of items; InputText is the answer.
    /// </summary>
    public class InputDialog : Form
    {
        private readonly Control input;

        /// <summary>
        /// Free text; keyFilter, when given, sees each key typed.
        /// </summary>
        public InputDialog(string title, string prompt, string text, KeyPressEventHandler keyFilter)
        {
            TextBox textBox = new TextBox();
            textBox.Text = text;
            if (keyFilter != null)
            {
                // The filter can set e.Handled to drop a key before it reaches the box.
                textBox.KeyPress += keyFilter;
            }
            input = textBox;
            layout(title, prompt);
        }

        /// <summary>
        /// A choice among the items, starting at the selected one.
        /// </summary>
        public InputDialog(string title, string prompt, string[] items, string selected)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(items);
            comboBox.SelectedItem = selected;
            // When selected is not among the items, the first item is chosen; with no items
            // nothing is selected, and InputText is empty.
            if (comboBox.SelectedIndex < 0 && items.Length > 0)
            {
                comboBox.SelectedIndex = 0;
            }
            input = comboBox;
            layout(title, prompt);
        }

        public string InputText
        {
            get { return input.Text; }
        }

        private void layout(string title, string prompt)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 110);

            Label promptLabel = new Label();
            promptLabel.Text = prompt;
            promptLabel.SetBounds(12, 10, 316, 20);
            input.SetBounds(12, 34, 316, 24);
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.SetBounds(172, 72, 75, 26);
            Button cancelButton = new Button();
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(253, 72, 75, 26);
            Controls.AddRange(new Control[] { promptLabel, input, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }
    }
}
