using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using FCEngine;
using Sample.Properties;

namespace Sample
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Rebuilds the reference grid for the current page. Row 0 is the header, and rows 1.. hold
		/// one row per non-static-text field of currentDefinition. Existing rows are reused, so
		/// only the changed block is re-recognized unless rerecognizeAll is set.
		/// </summary>
		private void updateReferencesList(TableLayoutPanel panel, ITrainingBlock block, bool rerecognizeAll)
		{
			// An empty header cell means the grid has never been filled, so the header is built
			// only once.
			if (panel.GetControlFromPosition(0, 0) == null)
			{
				panel.Controls.Add(createHeaderLabel(""), 0, 0);
				panel.Controls.Add(createHeaderLabel("Reference"), 1, 0);
				panel.Controls.Add(createHeaderLabel("Text"), 2, 0);
				// More than three columns means this grid also carries the Rename and Delete link
				// columns.
				if (panel.ColumnCount > 3)
				{
					panel.Controls.Add(createHeaderLabel(""), 3, 0);
					panel.Controls.Add(createHeaderLabel(""), 4, 0);
				}

				panel.Visible = true;
			}

			// Add throws if two blocks on the page share a field, so each field may have at most
			// one block.
			Dictionary<ITrainingField, ITrainingBlock> blockDictionary = new Dictionary<ITrainingField, ITrainingBlock>();
			for (int j = 0; j < currentPage.Blocks.Count; j++)
			{
				ITrainingBlock block2 = currentPage.Blocks[j];
				blockDictionary.Add(block2.Field, block2);
			}

			// Starts at 1 to skip the header. It advances only for non-static fields, so row i and
			// field index j can differ.
			int i = 1;
			for (int j = 0; j < currentDefinition.Fields.Count; j++)
			{
				ITrainingField field = currentDefinition.Fields[j];
				bool haveData = blockDictionary.ContainsKey(field);

				if (field.Type != TrainingFieldTypeEnum.TFE_STATIC_TEXT)
				{
					// If the row already has a label it is reused. Otherwise the row is created
					// below and recognized once.
					Label fieldLabel = panel.GetControlFromPosition(1, i) as Label;
					Label textLabel = panel.GetControlFromPosition(2, i) as Label;
					if (fieldLabel == null)
					{
						panel.RowCount++;
						panel.Controls.Add(createCellLabel(), 0, i);
						fieldLabel = createCellLabel(Pens.Red);
						panel.Controls.Add(fieldLabel, 1, i);
						textLabel = createCellLabel(Color.Gray);

						if (haveData)
							textLabel.Text = currentPage.RecognizeBlock(blockDictionary[field], null);
						else
							textLabel.Text = "";

						panel.Controls.Add(textLabel, 2, i);

						if (panel.ColumnCount > 3)
						{
							LinkLabel renameButton = createCellLinkLabel();
							renameButton.LinkClicked += new LinkLabelLinkClickedEventHandler(renameField_Clicked);
							renameButton.Text = "Rename";
							panel.Controls.Add(renameButton, 3, i);

							LinkLabel removeButton = createCellLinkLabel();
							removeButton.LinkClicked += new LinkLabelLinkClickedEventHandler(removeField_Clicked);
							removeButton.Text = "Delete";
							panel.Controls.Add(removeButton, 4, i);
						}
					}
					else
					{
						// Only the block passed in is re-recognized. Other rows keep their text
						// unless rerecognizeAll is true.
						if (block != null && field == block.Field)
						{
							textLabel.Text = currentPage.RecognizeBlock(block, null);
						}
						else if (rerecognizeAll)
						{
							if (haveData)
								textLabel.Text = currentPage.RecognizeBlock(blockDictionary[field], null);
							else
								textLabel.Text = "";
						}
					}

					fieldLabel.Text = field.Name;

					Label selectionLabel = (Label)panel.GetControlFromPosition(0, i);
					if (field == currentField)
					{
						selectionLabel.BackColor = SystemColors.Highlight;
						selectionLabel.Text = ">";
					}
					else
					{
						selectionLabel.BackColor = panel.BackColor;
						selectionLabel.Text = "";
					}

					// A red field label marks a field with no block on this page yet.
					if (haveData)
						fieldLabel.BackColor = panel.BackColor;
					else
						fieldLabel.BackColor = Color.Red;

					i++;
				}
			}

			// Trims rows left over from a definition with more fields. At least two rows are
			// always kept, and the last one is emptied instead of removed.
			while (panel.RowCount > i)
			{
				if (panel.RowCount > 2)
					removeRow(panel, panel.RowCount - 1);
				else
				{
					clearRow(panel, panel.RowCount - 1);
					break;
				}
			}
		}

		/// <summary>
		/// Removes the controls in rowIndex, moves every later row up by one, then shrinks
		/// RowCount.
		/// </summary>
		static private void removeRow(TableLayoutPanel panel, int rowIndex)
		{
			for (int i = 0; i < panel.ColumnCount; i++)
			{
				Control control = panel.GetControlFromPosition(i, rowIndex);
				panel.Controls.Remove(control);
			}

			for (int j = rowIndex + 1; j < panel.RowCount; j++)
				for (int i = 0; i < panel.ColumnCount; i++)
				{
					Control control = panel.GetControlFromPosition(i, j);
					panel.SetRow(control, j - 1);
				}

			panel.RowCount--;
		}

		/// <summary>
		/// Empties the row's cells but keeps the row itself.
		/// </summary>
		static private void clearRow(TableLayoutPanel panel, int rowIndex)
		{
			for (int i = 0; i < panel.ColumnCount; i++)
			{
				Control control = panel.GetControlFromPosition(i, rowIndex);
				panel.Controls.Remove(control);
			}
		}

		private Label createHeaderLabel(string text)
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.BackColor = Color.Gray;
			label.ForeColor = Color.White;
			label.Margin = new Padding(0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.Text = text;
			return label;
		}

		private Label createCellLabel()
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Margin = new Padding(0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.MouseDown += new MouseEventHandler(cell_MouseDown);
			return label;
		}

		/// <summary>
		/// The pen is stored in Tag and drawn by label_Paint as a cell border.
		/// </summary>
		private Label createCellLabel(Pen border)
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Margin = new Padding(0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.Tag = border;
			label.MouseDown += new MouseEventHandler(cell_MouseDown);
			label.Paint += new PaintEventHandler(label_Paint);
			return label;
		}

		private Label createCellLabel(Color foreColor)
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Margin = new Padding(0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.ForeColor = foreColor;
			label.MouseDown += new MouseEventHandler(cell_MouseDown);
			return label;
		}

		void label_Paint(object sender, PaintEventArgs e)
		{
			// One pixel less than the size, because DrawRectangle with a 1-pixel pen also covers
			// the right and bottom edge.
			Rectangle rc = new Rectangle(0, 0, ((Control)sender).Width - 1, ((Control)sender).Height - 1);
			e.Graphics.DrawRectangle((Pen)((Control)sender).Tag, rc);
		}

		private LinkLabel createCellLinkLabel()
		{
			LinkLabel label = new LinkLabel();
			label.Dock = DockStyle.Fill;
			label.Margin = new Padding(0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.MouseDown += new MouseEventHandler(cell_MouseDown);
			return label;
		}

		private void containerControl_PaintBorder(object sender, PaintEventArgs e)
		{
			Rectangle rc = new Rectangle(0, 0, ((Control)sender).Width - 1, ((Control)sender).Height - 1);
			e.Graphics.DrawRectangle(Pens.LightGray, rc);
		}

		// cell click (row selection, main screen)
		private void cell_MouseDown(object sender, MouseEventArgs e)
		{
			// The click point is mapped through screen coordinates into the panel, so the cell is
			// found even when the sender is a child label.
			Control senderControl = (Control)sender;
			TableLayoutPanel panel = (TableLayoutPanel)senderControl.Parent;
			Point screenPoint = senderControl.PointToScreen(e.Location);
			Point clientPoint = panel.PointToClient(screenPoint);
			Control child = panel.GetChildAtPoint(clientPoint);
			if (child != null)
			{
				TableLayoutPanelCellPosition position = panel.GetPositionFromControl(child);
				int rowIndex = position.Row;

				if ((panel == referencesTableLayoutPanel || panel == referencesTableLayoutPanel2))
				{
					// In these grids the row maps straight to the field index, with the header row
					// taken off.
					currentField = currentDefinition.Fields[rowIndex - 1];
				}
				else
				{
					// Elsewhere static-text fields have no row, so the k-th non-static field
					// matches row k + 1.
					int k = 0;
					for (int j = 0; j < currentDefinition.Fields.Count; j++)
					{
						if (currentDefinition.Fields[j].Type == TrainingFieldTypeEnum.TFE_STATIC_TEXT)
							continue;
						if (k == rowIndex - 1)
						{
							currentField = currentDefinition.Fields[j];
							break;
						}
						k++;
					}
				}

				zoomToSelectedField();
				updatePageBlocks();
				updateFieldList();
			}
		}

		private void languageComboBox_DropDown(object sender, EventArgs e)
		{
			// Filled once on first drop-down. Simulated languages are left out.
			if (languageComboBox.Items.Count == 0)
			{
				IPredefinedLanguages languages = engine.PredefinedLanguages;
				for (int i = 0; i < languages.Count; i++)
				{
					if (languages.Item(i).LanguageCategory != LanguageCategoryEnum.LCE_SIMULATED)
						languageComboBox.Items.Add(languages.Item(i).InternalName);
				}
			}

			updateUI();
		}

		private string readConfigValue(System.Configuration.Configuration config, string name, string defaultValue)
		{
			string value = System.Configuration.ConfigurationManager.AppSettings[name];
			// A missing, empty or all-whitespace setting falls back to defaultValue.
			if (value == null || value.Trim().Length == 0)
				return defaultValue;
			else
				return value;
		}

		private static void assert(bool expression)
		{
			Trace.Assert(expression);
		}

		private struct ImageFileEntry
		{
			public string Path;
			public enum States { Undefined, AddedToTestBatch, Skipped };
			public States State;
		}

		private void tutorialRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			tutorialMode = tutorialRadioButton.Checked;
			if (tutorialMode)
			{
				// Tutorial mode uses its own batch name, so it does not share a batch with custom
				// training.
				BatchName = "~TrainingBatch";
				sourceImagesPathTextBox.Text = generateTutorialPath();
			}
			else
			{
				BatchName = "TrainingBatch";
				// An empty saved folder falls back to the tutorial images.
				if (Settings.Default.CustomImageFolder.Length > 0)
					sourceImagesPathTextBox.Text = Settings.Default.CustomImageFolder;
				else
					sourceImagesPathTextBox.Text = generateTutorialPath();
			}

			updateUI();
		}

		private string generateTutorialPath()
		{
			string training = FceConfig.GetSamplesFolder() + @"\SampleImages\Training\";
			return training + tutorialComboBox.SelectedItem.ToString();
		}

		// @tutorial selector index has changed
		private void tutorialComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			sourceImagesPathTextBox.Text = generateTutorialPath();
		}

		private void selectTestImagesFolder_Click(object sender, EventArgs e)
		{
			selectTestImagesFolder();
		}

		private void simpifiedMenuItem_Click(object sender, EventArgs e)
		{
			simpifiedMenuItem.Checked = !simpifiedMenuItem.Checked;
		}

		private void simpifiedMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			updateUI();
		}

		// @add new template
		private void addNewTemplate_Click(object sender, EventArgs e)
		{
			// Checks whether any other page still uses the current definition.
			bool inUse = false;
			for (int i = 0; i < trainingBatch.Pages.Count; i++)
			{
				ITrainingPage page = trainingBatch.Pages[i];
				if (page != currentPage && page.Definition == currentDefinition)
				{
					inUse = true;
					break;
				}
			}

			if (!inUse)
			{
				DialogResult result = MessageBox.Show(String.Format("This is the only page assigned to '{0}'. If you reassign this page to a new document type, the old one will be deleted. Are you sure you want to proceed?",
					currentDefinition.Name), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
				if (result == DialogResult.OK)
				{
					// Leaving a definition with no pages means deleting it. The combo is cleared
					// so its items are rebuilt without it.
					trainingBatch.Definitions.Delete(currentDefinition);
					verifySetDefinitionComboBox.Items.Clear();
				}
				else
					return;
			}

			ProgressBarForm progressBarForm = new ProgressBarForm(this);

			try
			{
				// Detaches the page from any definition before a new one is defined for it.
				currentPageSetDefinition(null);
				pictureBoxOverlay.Clear();
				pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
				pictureBoxOverlay.EnableDeleteBoxes(false);

				modifyNameLanguageAndFields_Click(null, null);
			}
			finally
			{
				progressBarForm.EndProgress();
			}
		}

		// selected document type changed
		private void verifySetClassComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A mouse-wheel change is undone by selecting the current definition's entry again.
			// The selection logic below then runs with that entry.
			if (mouseWheel)
			{
				mouseWheel = false;

				for (int i = 0; i < verifySetDefinitionComboBox.Items.Count; i++)
				{
					if (verifySetDefinitionComboBox.Items[i].ToString() == currentDefinition.Name)
					{
						verifySetDefinitionComboBox.SelectedIndex = i;
						break;
					}
				}
			}

			string selectedDefinition = verifySetDefinitionComboBox.SelectedItem.ToString();
			if (selectedDefinition.Length > 0)
			{
				// "Add New..." is an entry in the list, not a definition name.
				if (selectedDefinition == "Add New...")
				{
					addNewTemplate_Click(null, null);
					return;
				}
				if (selectedDefinition != currentDefinition.Name)
				{
					bool inUse = false;
					for (int i = 0; i < trainingBatch.Pages.Count; i++)
					{
						ITrainingPage page = trainingBatch.Pages[i];
						if (page != currentPage && page.Definition == currentDefinition)
						{
							inUse = true;
							break;
						}
					}
					// Same only-page check as addNewTemplate. Cancelling leaves the page assigned
					// as before.
					if (!inUse)
					{
						DialogResult result = MessageBox.Show(String.Format("This is the only page assigned to '{0}'. If you reassign this page to a new document type, the old one will be deleted. Are you sure you want to proceed?",
							currentDefinition.Name), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
						if (result == DialogResult.OK)
						{
							trainingBatch.Definitions.Delete(currentDefinition);
							verifySetDefinitionComboBox.Items.Clear();
						}
						else
							return;
					}

					// Stays null if no definition has the selected name.
					ITrainingDefinition selectedTrainingDefinition = null;
					for (int i = 0; i < trainingBatch.Definitions.Count; i++)
					{
						if (trainingBatch.Definitions[i].Name == selectedDefinition)
						{
							selectedTrainingDefinition = trainingBatch.Definitions[i];
							break;
						}
					}
					currentPageSetDefinition(selectedTrainingDefinition);

					showVerifyCurrentPage();

					// The classification warning no longer applies once the user has chosen a
					// type.
					toolTipTimer.Enabled = false;
					warningToolTip.Active = false;
					warningToolTipAuto.Active = false;
				}
			}
		}

		// disable the mouse wheel on ComboBoxes
		private void disable_MouseWheel(object sender, MouseEventArgs e)
		{
			mouseWheel = true;
		}

		private void currentPageSetDefinition(ITrainingDefinition newDefinition)
		{
			trainingBatch.SetPageDefinition(currentPage, newDefinition);
			currentDefinition = newDefinition;
			currentField = null;
		}

		// delete template
		private void deleteToolStrip_Click(object sender, EventArgs e)
		{
			// With one definition there is nothing to choose, and the current one is deleted. If
			// the choice is cancelled, nothing happens.
			if (trainingBatch.Definitions.Count > 1)
			{
				ITrainingDefinition template = selectTemplate("Select document type to delete:");
				if (template != null)
				{
					gotoDefinition(template);
					loadCurrentPageImage();
					updatePageBlocks();
				}
				else
					return;
			}

			if (MessageBox.Show("Are you sure you want to delete '" + currentDefinition.Name + "'?", "Delete Document Type",
				MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				ProgressBarForm progressBarForm = new ProgressBarForm(this);
				try
				{
					progressBarForm.ShowMessage("Deleting the selected document type...");
					trainingBatch.Definitions.Delete(currentDefinition);

					verifySetDefinitionComboBox.Items.Clear();
					// Lets the engine assign a definition to the current page again after its own
					// was deleted.
					currentPage.PrepareLayout();
					currentDefinition = currentPage.Definition;

					showVerifyCurrentPage();
					updateUI();
				}
				finally
				{
					progressBarForm.EndProgress();
				}
			}
		}

		private ITrainingDefinition selectTemplate(string prompt)
		{
			string[] names = new string[trainingBatch.Definitions.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = trainingBatch.Definitions[i].Name;

			InputDialog dialog = new InputDialog("Select Document Type", prompt, names, currentDefinition.Name);
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				for (int i = 0; i < names.Length; i++)
				{
					if (names[i] == dialog.InputText)
					{
						return trainingBatch.Definitions[i];
					}
				}
			}

			return null;
		}

		private ITrainingDefinition optionalSelectTemplate(string prompt)
		{
			// Needs at least one definition, or Definitions[0] throws.
			if (trainingBatch.Definitions.Count > 1)
				return selectTemplate(prompt);
			else
				return trainingBatch.Definitions[0];
		}

		/// <summary>
		/// Moves to the first page using selectedDefinition. If no page uses it, the current state
		/// is left unchanged.
		/// </summary>
		private void gotoDefinition(ITrainingDefinition selectedDefinition)
		{
			for (int i = 0; i < trainingBatch.Pages.Count; i++)
			{
				ITrainingDefinition definition = trainingBatch.Pages[i].Definition;
				if (definition != null && definition == selectedDefinition)
				{
					currentPage = trainingBatch.Pages[i];
					currentDefinition = definition;
					currentField = null;
					break;
				}
			}
		}

		private void goTo_Click(object sender, EventArgs e)
		{
			ITrainingDefinition template = selectTemplate("Select document type to go to:");
			if (template != null)
			{
				gotoDefinition(template);

				showWizardPanel(wizardVerifyLayoutPanel);
				showVerifyCurrentPage();
			}
		}

		private void reviseAll_Click(object sender, EventArgs e)
		{
			ProgressBarForm progressBarForm = new ProgressBarForm(this);
			try
			{
				for (int i = 0; i < trainingBatch.Pages.Count; i++)
				{
					// Every page is marked unverified before the verify step is shown again.
					trainingBatch.Pages[i].IsLayoutVerified = false;
				}

				showWizardPanel(wizardVerifyLayoutPanel);
				// Cleared before nextButton_Click is called.
				currentPage = null;
				nextButton_Click(null, null);
			}
			finally
			{
				progressBarForm.EndProgress();
			}
		}

		private void reviseTemplateImages_Click(object sender, EventArgs e)
		{
			ITrainingDefinition template = selectTemplate("Select document type to revise:");
			if (template != null)
			{
				ProgressBarForm progressBarForm = new ProgressBarForm(this);

				try
				{
					// currentPage ends on the last page using this template. All of its pages are
					// marked unverified.
					for (int i = 0; i < trainingBatch.Pages.Count; i++)
					{
						ITrainingDefinition definition = trainingBatch.Pages[i].Definition;
						if (definition != null && definition == template)
						{
							currentPage = trainingBatch.Pages[i];
							currentDefinition = definition;
							currentField = null;
							trainingBatch.Pages[i].IsLayoutVerified = false;
						}
					}


					showWizardPanel(wizardVerifyLayoutPanel);
					nextButton_Click(null, null);
				}
				finally
				{
					progressBarForm.EndProgress();
				}
			}
		}

		/// <summary>
		/// Tooltip Time
		/// </summary>
		private void toolTipTimer_Tick(object sender, EventArgs e)
		{
			// Turning Active off and on resets the tooltip so Show displays it again. It is placed
			// just below the picture box.
			warningToolTip.Active = false;
			warningToolTip.Active = true;
			warningToolTip.Show(warningText, classificationWarningPictureBox, 0, classificationWarningPictureBox.Height, warningTime);
			warningToolTipAuto.SetToolTip(classificationWarningPictureBox, warningText);
			// One-shot: the timer stops after showing the warning once.
			toolTipTimer.Enabled = false;
		}

		private void selectTestImagesPathButton_Click(object sender, EventArgs e)
		{
			startTestingRadioButton.Checked = true;
			selectTestImagesFolder();
		}

		private void selectExportPathButton_Click(object sender, EventArgs e)
		{
			exportRadioButton.Checked = true;
			selectExportFolder();
		}

		private void addImagesMenuItem_Click(object sender, EventArgs e)
		{
			openFileDialog.Filter = "Image files|*.*";
			openFileDialog.Multiselect = true;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
				try
				{
					addImagesToTrainingFolder(openFileDialog.FileNames);
					MessageBox.Show("Images successfully added to the training folder");
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}

			// The dialog is shared, so multiselect is turned off again after this use.
			openFileDialog.Multiselect = false;
		}

		private void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Names allow only letters, digits and '_'. Control keys such as Backspace still pass
			// through.
			if (!Char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != '_')
			{
				if (Char.IsControl(e.KeyChar))
					return;

				e.Handled = true;
			}
		}

		private void testImagesPathTextBox_TextChanged(object sender, EventArgs e)
		{
			// Typing a path also selects the matching action.
			startTestingRadioButton.Checked = true;
			testImagesPath = testImagesPathTextBox.Text;
		}

		private void exportPathTextBox_TextChanged(object sender, EventArgs e)
		{
			exportRadioButton.Checked = true;
			exportPath = exportPathTextBox.Text;
		}
	}
}
