using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using FCEngine;

namespace Sample
{
    /// <summary>
    /// Main window of the application.
    /// </summary>
    public partial class MainForm : Form
    {
        #region others

        /// <summary>
        /// An entry of the source image file.
        /// </summary>
        public struct ImageFileEntry
        {
            public string Path;

            public enum States { Undefined, Used, Invalid };
            public States State;
        }

        #endregion others

        private void runTest()
        {
            // The test images folder comes from the stored path, so an empty or missing path
            // triggers the prompt below.
            string testFolder = testImagesPath;

            if (testFolder.Length == 0 || !Directory.Exists(testFolder))
            {
                switch (MessageBox.Show("You have not specified the test images folder. We can continue and run the test with the images in your training batch but the results will be less reliable. Do you want to select the folder with test images now?",
                  "The test images folder not specified", MessageBoxButtons.YesNoCancel))
                {
                    // Yes runs only when a folder was actually chosen, and then uses the newly
                    // stored path; a cancelled folder dialog aborts the whole test.
                    case DialogResult.Yes:
                        if (selectTestImagesFolder() == DialogResult.OK)
                            testFolder = testImagesPath;
                        else
                            return;
                        break;
                    case DialogResult.No:
                        // No falls back to the training images folder, so recognition is tested on
                        // the same images used for training.
                        testFolder = sourceImagesPathTextBox.Text;
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }

            // The batch is closed and reopened below, which invalidates page objects, so the
            // current page is remembered by its position and looked up again afterwards. When the
            // page is not found the first page is used.
            int currentPageIndex = 0;
            for (int i = 0; i < trainingBatch.Pages.Count; i++)
            {
                if (trainingBatch.Pages[i] == currentPage)
                {
                    currentPageIndex = i;
                    break;
                }
            }

            // The field is remembered by ID rather than by reference for the same reason, and is
            // searched for again after the batch reopens.
            int? fieldID = currentField != null ? (int?)currentField.ID : null;
            bool addedImages = false;
            DocumentViewForm.StatisticsRecord stats = null;

            try
            {
                string classifierPath = "";
                IDocumentDefinition[] definitions;

                ProgressBarForm dialog = new ProgressBarForm(this);
                try
                {
                    // A classifier is only needed to tell document types apart, so with a single
                    // definition no classifier file is made and classifierPath stays empty.
                    if (trainingBatch.Definitions.Count > 1)
                    {
                        classifierPath = sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + "Classifier.cfl";
                        // An existing Classifier.cfl in the batch folder is reused instead of
                        // being trained again.
                        if (!File.Exists(classifierPath))
                        {
                            dialog.ShowMessage("Training classifier...");
                            trainingBatch.Definitions.Classifier.ExportToCFL(classifierPath);
                        }
                    }

                    dialog.ShowProgress(80);
                    dialog.ShowMessage("Training definitions for document types...");

                    // Names and languages are copied out before the batch is closed, because the
                    // training definition objects belong to the batch and are not read again after
                    // Close.
                    string[] definitionNames = new string[trainingBatch.Definitions.Count];
                    string[] definitionLanguages = new string[trainingBatch.Definitions.Count];

                    for (int i = 0; i < trainingBatch.Definitions.Count; i++)
                    {
                        ITrainingDefinition definition = trainingBatch.Definitions[i];
                        // Each definition is written as an AFL file into the batch folder and then
                        // reloaded from that file as a recognition definition, so the file name
                        // must match the one rebuilt in the next loop.
                        trainingBatch.Definitions[i].ExportToAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definition.Name + ".afl");

                        definitionNames[i] = definition.Name;
                        definitionLanguages[i] = definition.Language;

                    }

                    // The batch is closed before the definitions are loaded from AFL and before
                    // the test dialog runs, and the fields below are cleared so nothing points at
                    // objects of the closed batch.
                    trainingBatch.Close();
                    trainingBatch = null;
                    currentDefinition = null;
                    currentPage = null;
                    currentField = null;

                    definitions = new IDocumentDefinition[definitionNames.Length];

                    for (int i = 0; i < definitionNames.Length; i++)
                    {
                        definitions[i] = engine.CreateDocumentDefinitionFromAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definitionNames[i] + ".afl",
                                definitionLanguages[i]);

                        tuneRecognitionParams(definitionNames[i], definitions[i]);
                    }
                }
                finally
                {
                    dialog.EndProgress();
                }

                List<string> files;
                // The dialog receives the training folder as its last argument, alongside the
                // chosen test folder.
                DocumentViewForm f = new DocumentViewForm(engine, definitions, classifierPath, testFolder, sourceImagesPathTextBox.Text);
                try
                {
                    f.ShowDialog();
                    // The selected images are copied into a list before the dialog is disposed.
                    files = new List<string>(f.SelectedImages);
                    stats = f.Statistics;
                }
                finally
                {
                    if (f != null) ((IDisposable)f).Dispose();
                }

                if (stats != null)
                {
                    // The picture is half the panel width and 150 pixels high, with the title at
                    // (30, 40) and values starting at y = 70.
                    Bitmap bmp = new Bitmap(statisticsPanel.Width / 2, 150);
                    using (Graphics gr = Graphics.FromImage(bmp))
                    {
                        gr.FillRectangle(SystemBrushes.AppWorkspace, 0, 0, bmp.Width, bmp.Height);
                        gr.DrawString("Last Test Run Statistics:", new Font(statisticsPanel.Font, FontStyle.Bold), Brushes.White, 30, 40);

                        PointF p = new PointF(30, 70);
                        // Each value line moves the next one down by its drawn height. With 45
                        // succeeded out of 60 processed this shows "75.0%".
                        p.Y += DrawingTools.DrawNamedValue(gr, "Succeeded (%): ", ((double)stats.Succeeded / stats.Processed).ToString("0.0%"), statisticsPanel.Font, Brushes.LightYellow, p).Height;
                        p.Y += DrawingTools.DrawNamedValue(gr, "Total Processed: ", stats.Processed.ToString(), statisticsPanel.Font, Brushes.LightYellow, p).Height;
                    }
                    // The picture is saved into the batch folder next to the exported files.
                    bmp.Save(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + "Statistics.bmp");
                }

                if (files.Count > 0)
                {
                    dialog = new ProgressBarForm(this);
                    try
                    {
                        dialog.ShowMessage("Adding selected images...");
                        // Selected images are copied into the training folder while the batch is
                        // still closed; the batch is reopened in the finally block below.
                        addImagesToTrainingFolder(files.ToArray());
                    }
                    finally
                    {
                        dialog.EndProgress();
                    }
                    addedImages = true;
                }
            }
            finally
            {
                // A null batch means it was closed above, so it is reopened from the batch folder
                // whether the test succeeded or threw. When an exception happened before Close,
                // the open batch is kept as it is.
                if (trainingBatch == null)
                {
                    trainingBatch = engine.OpenTrainingBatch(sourceImagesPathTextBox.Text + "\\" + BatchName);
                    // The page is restored by its saved position; its definition and, if found,
                    // the field with the saved ID become current again.
                    currentPage = trainingBatch.Pages[currentPageIndex];
                    currentDefinition = currentPage.Definition;

                    if (fieldID != null && currentDefinition != null)
                        for (int i = 0; i < currentDefinition.Fields.Count; i++)
                        {
                            if (currentDefinition.Fields[i].ID == fieldID)
                            {
                                currentField = currentDefinition.Fields[i];
                                break;
                            }
                        }
                }
            }

            updateUI();

            // The next wizard step depends on the test: added images send the user back to
            // verification when there is a next image to train, otherwise to export. Without
            // statistics the wizard stays where it is.
            if (stats != null)
            {
                if (addedImages)
                {
                    if (prepareTrainingNextImage())
                    {
                        showWizardPanel(wizardVerifyLayoutPanel);
                        updateFieldList();
                        MessageBox.Show("During the test you have added some images to the training set. Now it is time to 'train' them.");
                    }
                    else
                        exportRadioButton.Checked = true;
                }
                else
                    exportRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// A new array replaces imageFiles, so the old array is never modified in place. New
        /// entries start as Undefined.
        /// </summary>
        private void addImagesToTrainingFolder(string[] selectedFiles)
        {
            List<ImageFileEntry> temp = new List<ImageFileEntry>(imageFiles);
            foreach (string file in selectedFiles)
            {
                // Only the file name is kept, so the copy lands directly in the training folder.
                // File.Copy without overwrite throws when a file of that name is already there.
                string fileName = Path.Combine(sourceImagesPathTextBox.Text, Path.GetFileName(file));
                File.Copy(file, fileName);

                ImageFileEntry item;
                item.Path = fileName;
                item.State = ImageFileEntry.States.Undefined;

                temp.Add(item);
            }
            imageFiles = temp.ToArray();
            // Thumbnails are reloaded only when they are already displayed.
            if (flowLayoutPanel.Controls.Count > 0)
                loadThumbnails(true);
        }

        private void exportDocumentTemplate(ITrainingDefinition definition, string path)
        {
            ProgressBarForm dialog = new ProgressBarForm(this);
            // The current page is remembered by position because the batch is closed and reopened
            // around the export.
            int currentPageIndex = 0;
            for (int i = 0; i < trainingBatch.Pages.Count; i++)
            {
                if (trainingBatch.Pages[i] == currentPage)
                {
                    currentPageIndex = i;
                    break;
                }
            }

            try
            {
                dialog.ShowMessage("Preparing definition for the selected document type...");

                // Name and language are read before Close, since the definition object belongs to
                // the batch.
                string definitionName = definition.Name;
                string definitionLanguage = definition.Language;
                definition.ExportToAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definitionName + ".afl");

                // The batch is closed before the AFL is loaded back as a document definition, and
                // the tuned definition is then saved to the chosen path.
                trainingBatch.Close();
                trainingBatch = null;
                currentPage = null;
                currentField = null;

                IDocumentDefinition doc = engine.CreateDocumentDefinitionFromAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definitionName + ".afl", definitionLanguage);
                tuneRecognitionParams(definitionName, doc);
                ((ICustomStorage)doc).SaveToFile(path);
            }
            finally
            {
                // The batch is reopened only when it was closed. The current field is not restored
                // here and stays null.
                if (trainingBatch == null)
                {
                    trainingBatch = engine.OpenTrainingBatch(sourceImagesPathTextBox.Text + "\\" + BatchName);
                    currentPage = trainingBatch.Pages[currentPageIndex];
                    currentDefinition = currentPage.Definition;
                }
                dialog.EndProgress();
            }
        }

        private static void copyDirectory(string sourcePath, string destPath)
        {
            copyDirectory(new DirectoryInfo(sourcePath), new DirectoryInfo(destPath));
        }
        /// <summary>
        /// Copies files and subfolders recursively, creating each destination folder as needed.
        /// FileInfo.CopyTo without overwrite throws when a target file already exists.
        /// </summary>
        private static void copyDirectory(DirectoryInfo source, DirectoryInfo destination)
        {
            if (!destination.Exists)
                destination.Create();

            // copy all the files into the new directory
            FileInfo[] files = source.GetFiles();
            foreach (FileInfo file in files)
                file.CopyTo(Path.Combine(destination.FullName, file.Name));

            // process all the directories in this directory
            DirectoryInfo[] directories = source.GetDirectories();
            foreach (DirectoryInfo directory in directories)
            {
                string path = Path.Combine(destination.FullName, directory.Name);
                copyDirectory(directory, new DirectoryInfo(path));
            }
        }

        private void exportFlexiLayoutStudioProject(ITrainingDefinition definition, string destPath)
        {
            ProgressBarForm dialog = new ProgressBarForm(this);
            // The page position is saved because the batch is closed before the project files are
            // copied.
            int currentPageIndex = 0;
            for (int i = 0; i < trainingBatch.Pages.Count; i++)
            {
                if (trainingBatch.Pages[i] == currentPage)
                {
                    currentPageIndex = i;
                    break;
                }
            }

            try
            {
                string sourcePath = sourceImagesPathTextBox.Text + "\\" + BatchName;
                // Stays -1 when no definition is given or the definition is not found in the
                // batch, and then the classifier project is copied.
                int definitionId = -1;

                // A definition means its own project is exported; null means the classifier
                // project, which is trained first.
                if (definition != null)
                {
                    dialog.ShowMessage("Preparing definition for the selected document type...");
                    definition.ExportToAFL(sourcePath + string.Format("\\{0}.afl", definition.Name));

                    // The project files of a definition are named by its position in the batch,
                    // e.g. the third definition uses 2.fsp, 2Batch and 2Templates.
                    for (int i = 0; i < trainingBatch.Definitions.Count; ++i)
                        if (trainingBatch.Definitions[i] == definition)
                        {
                            definitionId = i;
                            break;
                        }
                }
                else
                {
                    dialog.ShowMessage("Training classifier...");
                    trainingBatch.Definitions.Classifier.ExportToCFL(sourcePath + "\\" + "Classifier.cfl");
                }

                // The batch is closed before its project files are copied, and it is reopened in
                // the finally block.
                trainingBatch.Close();
                trainingBatch = null;
                currentPage = null;
                currentField = null;

                if (definitionId != -1)
                {
                    File.Copy(sourcePath + string.Format("\\{0}.fsp", definitionId), destPath + string.Format("\\{0}.fsp", definitionId));
                    copyDirectory(sourcePath + string.Format("\\{0}Batch", definitionId), destPath + string.Format("\\{0}Batch", definitionId));
                    copyDirectory(sourcePath + string.Format("\\{0}Templates", definitionId), destPath + string.Format("\\{0}Templates", definitionId));
                }
                else
                {
                    File.Copy(sourcePath + "\\TrainingBatch.fcp", destPath + "\\TrainingBatch.fcp");
                    copyDirectory(sourcePath + "\\TrainingBatchClassifierBatch", destPath + "\\TrainingBatchClassifierBatch");
                    copyDirectory(sourcePath + "\\TrainingBatchClassifier", destPath + "\\TrainingBatchClassifier");
                }
            }
            finally
            {
                // Reopened only when it was closed above; the current field is not restored.
                if (trainingBatch == null)
                {
                    trainingBatch = engine.OpenTrainingBatch(sourceImagesPathTextBox.Text + "\\" + BatchName);
                    currentPage = trainingBatch.Pages[currentPageIndex];
                    currentDefinition = currentPage.Definition;
                }
                dialog.EndProgress();
            }
        }

        /// <summary>
        /// Writes the AFL straight from the open batch, so nothing needs to be closed or reopened.
        /// </summary>
        private void exportAFL(ITrainingDefinition definition, string path)
        {
            ProgressBarForm dialog = new ProgressBarForm(this);
            try
            {
                dialog.ShowMessage("Preparing definition for the selected document type...");
                definition.ExportToAFL(path);
            }
            finally
            {
                dialog.EndProgress();
            }
        }

        private void exportCFL(string path)
        {
            ProgressBarForm dialog = new ProgressBarForm(this);
            try
            {
                // Reuses Classifier.cfl in the batch folder when present and trains it only
                // otherwise; the copy overwrites the target.
                string classifierPath = sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + "Classifier.cfl";
                if (!File.Exists(classifierPath))
                {
                    dialog.ShowMessage("Training classifier...");
                    trainingBatch.Definitions.Classifier.ExportToCFL(classifierPath);
                }
                File.Copy(classifierPath, path, true);
            }
            finally
            {
                dialog.EndProgress();
            }
        }

        private void exportAll(string path)
        {
            // The page position and field ID are saved so the current page and field can be
            // restored once the batch reopens.
            int currentPageIndex = 0;
            for (int i = 0; i < trainingBatch.Pages.Count; i++)
            {
                if (trainingBatch.Pages[i] == currentPage)
                {
                    currentPageIndex = i;
                    break;
                }
            }

            int? fieldID = currentField != null ? (int?)currentField.ID : null;

            try
            {
                string classifierPath = "";

                ProgressBarForm dialog = new ProgressBarForm(this);
                try
                {
                    // As in runTest, a classifier is built only for more than one definition, and
                    // classifierPath stays empty otherwise, which skips the copy below.
                    if (trainingBatch.Definitions.Count > 1)
                    {
                        classifierPath = sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + "Classifier.cfl";
                        if (!File.Exists(classifierPath))
                        {
                            dialog.ShowMessage("Training classifier...");
                            trainingBatch.Definitions.Classifier.ExportToCFL(classifierPath);
                        }
                    }

                    dialog.ShowProgress(80);
                    dialog.ShowMessage("Training definitions for document types...");

                    string[] definitionNames = new string[trainingBatch.Definitions.Count];
                    string[] definitionLanguages = new string[trainingBatch.Definitions.Count];

                    for (int i = 0; i < trainingBatch.Definitions.Count; i++)
                    {
                        ITrainingDefinition definition = trainingBatch.Definitions[i];
                        trainingBatch.Definitions[i].ExportToAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definition.Name + ".afl");

                        definitionNames[i] = definition.Name;
                        definitionLanguages[i] = definition.Language;
                    }

                    // The batch is closed before the AFL files are loaded back as tuned document
                    // definitions.
                    trainingBatch.Close();
                    trainingBatch = null;
                    currentDefinition = null;
                    currentPage = null;
                    currentField = null;

                    IDocumentDefinition[] definitions = new IDocumentDefinition[definitionNames.Length];

                    for (int i = 0; i < definitionNames.Length; i++)
                    {
                        definitions[i] = engine.CreateDocumentDefinitionFromAFL(sourceImagesPathTextBox.Text + "\\" + BatchName + "\\" + definitionNames[i] + ".afl",
                                definitionLanguages[i]);

                        tuneRecognitionParams(definitionNames[i], definitions[i]);
                        //Save the trained documents into the export folder
                        ((ICustomStorage)definitions[i]).SaveToFile(path + "\\" + definitionNames[i] + ".fcdot");
                    }

                    //Save the classifier file into the export folder
                    if (classifierPath.Length > 0)
                    {
                        File.Copy(classifierPath, path + "\\" + "Classifier.cfl", true);
                    }
                }
                finally
                {
                    dialog.EndProgress();
                }
            }
            finally
            {
                // Reopens the batch whether or not the export succeeded, and restores page and
                // field by position and ID.
                if (trainingBatch == null)
                {
                    trainingBatch = engine.OpenTrainingBatch(sourceImagesPathTextBox.Text + "\\" + BatchName);
                    currentPage = trainingBatch.Pages[currentPageIndex];
                    currentDefinition = currentPage.Definition;

                    if (fieldID != null && currentDefinition != null)
                        for (int i = 0; i < currentDefinition.Fields.Count; i++)
                        {
                            if (currentDefinition.Fields[i].ID == fieldID)
                            {
                                currentField = currentDefinition.Fields[i];
                                break;
                            }
                        }
                }
            }
        }

        #region event handlers
        private void pictureBoxOverlay_BoxCreated(object sender, PictureBoxOverlay.BoxChangedEventArgs e)
        {
            // The flag is true when the current field already has a block on this page, so a
            // freshly drawn box has to get a field of its own.
            bool isCurrentFieldNew = false;
            if (currentField != null)
            {
                for (int i = 0; i < currentPage.Blocks.Count; ++i)
                {
                    ITrainingBlock block = currentPage.Blocks[i];
                    if (block.Field == currentField)
                    {
                        isCurrentFieldNew = true;
                        break;
                    }
                }
            }

            // Which kind of field is created depends on the wizard panel shown: reference text or
            // data field.
            if (currentField == null || isCurrentFieldNew)
            {
                if (wizardCreateReferencesPanel.Visible)
                {
                    currentField = addNewReference(TrainingFieldTypeEnum.TFT_ReferenceText);
                }

                if (wizardCreateFieldsPanel.Visible)
                {
                    currentField = addNewField();
                }
            }

            // Attaches the drawn rectangle to the field; that call also stores the field ID in the
            // box tag.
            updateFieldList(currentField, e);

            nextButton.Enabled = true;
        }

        private void pictureBoxOverlay_BoxDeleted(object sender, PictureBoxOverlay.BoxChangedEventArgs e)
        {
            // The box tag holds the ID of the field whose block it shows.
            int fieldTag = (int)e.Tag;
            ITrainingBlock block = null;
            for (int i = 0; i < currentPage.Blocks.Count; ++i)
            {
                ITrainingBlock curBlock = currentPage.Blocks[i];
                if (curBlock.Field.ID == fieldTag)
                {
                    block = curBlock;
                    break;
                }
            }

            currentPage.Blocks.Delete(block);

            // On the create panels deleting a box removes its field too. Next stays enabled only
            // while a field of the panel's own kind remains: data fields on the fields panel, any
            // other type on the references panel.
            if (wizardCreateFieldsPanel.Visible || wizardCreateReferencesPanel.Visible)
            {
                currentDefinition.Fields.Delete(currentField);
                currentField = null;
                nextButton.Enabled = false;
                for (int i = 0; i < currentDefinition.Fields.Count; ++i)
                {
                    ITrainingField field = currentDefinition.Fields[i];
                    if (field.Type == TrainingFieldTypeEnum.TFT_Field)
                    {
                        if (wizardCreateFieldsPanel.Visible)
                        {
                            nextButton.Enabled = true;
                            break;
                        }
                    }
                    else
                    {
                        if (wizardCreateReferencesPanel.Visible)
                        {
                            nextButton.Enabled = true;
                            break;
                        }
                    }
                }
            }
            updateFieldList();
            updatePageBlocks();
        }

        private void pictureBoxOverlay_BoxChanged(object sender, PictureBoxOverlay.BoxChangedEventArgs e)
        {
            // Finds the field by the box tag and makes it current before its block is updated.
            int fieldTag = (int)e.Tag;
            currentField = null;
            for (int i = 0; i < currentPage.Blocks.Count; ++i)
            {
                ITrainingBlock block = currentPage.Blocks[i];
                if (block.Field.ID == fieldTag)
                {
                    currentField = block.Field;
                    break;
                }
            }
            updateFieldList(currentField, e);
        }

        private void renameField_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                InputDialog dialog = new InputDialog("Rename", "Enter new name:", currentField.Name, null);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    currentField.Name = dialog.InputText;
                    updateFieldList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void configureField_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string currentDefinitionName = currentDefinition.Name; // get name of the current document
                string currentFieldName = currentField.Name; // get name of the current field
                FieldParams fieldParams = null;
                // Field settings are kept per document name and then per field name, so renaming a
                // field or definition detaches its settings.
                if (fieldToType.ContainsKey(currentDefinitionName) && fieldToType[currentDefinitionName].ContainsKey(currentFieldName))
                { // assign params of the current field for preset to the dialog
                    fieldParams = fieldToType[currentDefinitionName][currentFieldName];
                }
                FieldConfigDialog dialog = new FieldConfigDialog(fieldParams);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (!fieldToType.ContainsKey(currentDefinitionName))
                    {
                        fieldToType.Add(currentDefinitionName, new Dictionary<string, FieldParams>());
                    }
                    // Null Params means default recognition, so any stored entry is removed
                    // instead of storing null.
                    if (dialog.Params == null)
                    { // remove params from the set if user chose Auto or selected the same params as the ones used by default
                        if (fieldToType[currentDefinitionName].ContainsKey(currentFieldName))
                        {
                            fieldToType[currentDefinitionName].Remove(currentField.Name);
                        }
                    }
                    else if (fieldToType[currentDefinitionName].ContainsKey(currentField.Name))
                    { // overwrite the recognition mode of the current field with the selected one
                        fieldToType[currentDefinitionName][currentField.Name] = dialog.Params;
                    }
                    else
                    { // add the selecteed recognition mode for the current field
                        fieldToType[currentDefinitionName].Add(currentField.Name, dialog.Params);
                    }
                    // Only the row of the changed field is recognized again.
                    for (int i = 0; i < currentPage.Blocks.Count; ++i)
                    { // update the field in the table
                        if (currentPage.Blocks[i].Field == currentField)
                        {
                            updateFieldList(currentPage.Blocks[i], false);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void removeField_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pictureBoxOverlay.DeleteSelectedIfAllowed();
        }
        #endregion event handlers

        private void updatePageBlocks()
        {
            pictureBoxOverlay.Clear();
            for (int i = 0; i < currentPage.Blocks.Count; ++i)
            {
                ITrainingBlock block = currentPage.Blocks[i];
                int fieldTag = block.Field.ID;
                // Data fields are drawn in lime and all other fields in red; the current field's
                // box is shown as selected.
                if (block.Field.Type == TrainingFieldTypeEnum.TFT_Field)
                    pictureBoxOverlay.AddBox(fieldTag, block.Region.BoundingRectangle, Color.Lime, block.Field == currentField);
                else
                    pictureBoxOverlay.AddBox(fieldTag, block.Region.BoundingRectangle, Color.Red, block.Field == currentField);
            }

            // Image objects with recognized text are shown as blue areas.
            if (currentPage.ImageObjects != null)
            {
                for (int i = 0; i < currentPage.ImageObjects.Count; ++i)
                {
                    ITrainingImageObject imageObject = currentPage.ImageObjects[i];
                    if (imageObject.RecognizedText != null && imageObject.RecognizedText.Length > 0)
                        pictureBoxOverlay.AddArea(imageObject.Region.BoundingRectangle, Color.Blue);
                }
            }
        }

        private void zoomToSelectedField()
        {
            if (currentField != null)
            {
                ITrainingBlock block = currentPage.GetFieldBlock(currentField);
                if (block != null)
                {
                    IRectangle rect = block.Region.BoundingRectangle;
                    // The block is converted to client coordinates and scrolled into view only
                    // when it lies outside the visible panel, with a 30 pixel margin.
                    Rectangle clientRect = pictureBoxOverlay.GetClientRect(new Rectangle(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top));
                    if (!imageViewPanel.ClientRectangle.Contains(clientRect))
                        imageViewPanel.AutoScrollPosition = new Point(clientRect.X - 30, clientRect.Y - 30);
                }
            }
        }

        private void updateFieldList()
        {
            updateFieldList(null, false);
        }

        private void updateFieldListRerecognizeAll()
        {
            updateFieldList(null, true);
        }

        private void updateFieldList(ITrainingField field, PictureBoxOverlay.BoxChangedEventArgs e)
        {
            // The drawn rectangle becomes the field's block region on the current page.
            IRegion region = engine.CreateRegion();
            region.AddRect(e.Rect.Left, e.Rect.Top, e.Rect.Right, e.Rect.Bottom);
            ITrainingBlock block = currentPage.SetFieldBlock(field, region);
            // The field ID is stored in the box tag so later change and delete events can find the
            // field.
            e.Tag = field.ID;
            updateFieldList(block, false);

            // Once the page has any block, the red classification warning is hidden.
            if (warningToolTip.Active && classificationWarningPictureBox.BackColor == Color.Red && currentPage.Blocks.Count > 0)
            {
                warningToolTip.Active = false;
                classificationWarningPictureBox.Hide();
            }
        }

        /// <summary>
        /// Each visible panel is refreshed; the verify panel refreshes both tables and allows
        /// drawing only when the current field has no block here.
        /// </summary>
        private void updateFieldList(ITrainingBlock block, bool rerecognizeAll)
        {
            if (wizardCreateReferencesPanel.Visible)
                updateReferencesList(referencesTableLayoutPanel, block, rerecognizeAll);

            if (wizardCreateFieldsPanel.Visible)
                updateFieldList(fieldsTableLayoutPanel, block, rerecognizeAll);

            if (wizardVerifyLayoutPanel.Visible)
            {
                if (currentField != null)
                {
                    bool hasBlock = false;
                    for (int i = 0; i < currentPage.Blocks.Count; ++i)
                    {
                        ITrainingBlock pageBlock = currentPage.Blocks[i];
                        if (pageBlock.Field == currentField)
                        {
                            hasBlock = true;
                            break;
                        }
                    }

                    if (!hasBlock)
                    {
                        if (currentField.Type == TrainingFieldTypeEnum.TFT_Field)
                            pictureBoxOverlay.EnableDrawNewBoxes(true, Color.Lime);
                        else
                            pictureBoxOverlay.EnableDrawNewBoxes(true, Color.Red);
                    }
                    else
                        pictureBoxOverlay.EnableDrawNewBoxes(false, Color.Black);
                }

                updateReferencesList(referencesTableLayoutPanel2, block, rerecognizeAll);
                updateFieldList(fieldsTableLayoutPanel2, block, rerecognizeAll);
            }
        }

        private void updateFieldList(TableLayoutPanel panel, ITrainingBlock block, bool rerecognizeAll)
        {
            // Row 0 is the header and is created once; panels with more than three columns also
            // get Rename, Configure and Delete links.
            if (panel.GetControlFromPosition(0, 0) == null)
            {
                panel.Controls.Add(createHeaderLabel(""), 0, 0);
                panel.Controls.Add(createHeaderLabel("Field"), 1, 0);
                panel.Controls.Add(createHeaderLabel("Text"), 2, 0);
                if (panel.ColumnCount > 3)
                {
                    panel.Controls.Add(createHeaderLabel(""), 3, 0);
                    panel.Controls.Add(createHeaderLabel(""), 4, 0);
                    panel.Controls.Add(createHeaderLabel(""), 5, 0);
                }
                panel.Visible = true;
            }

            // Maps each field to its block on this page so fields without a block can be marked.
            Dictionary<ITrainingField, ITrainingBlock> fieldBlocks = new Dictionary<ITrainingField, ITrainingBlock>();
            for (int i = 0; i < currentPage.Blocks.Count; ++i)
            {
                ITrainingBlock pageBlock = currentPage.Blocks[i];
                fieldBlocks.Add(pageBlock.Field, pageBlock);
            }

            // Only data fields get rows, starting at row 1 below the header.
            int row = 1;
            for (int i = 0; i < currentDefinition.Fields.Count; ++i)
            {
                ITrainingField field = currentDefinition.Fields[i];
                bool hasBlock = fieldBlocks.ContainsKey(field);
                if (field.Type == TrainingFieldTypeEnum.TFT_Field)
                {
                    Label nameLabel = panel.GetControlFromPosition(1, row) as Label;
                    Label textLabel = panel.GetControlFromPosition(2, row) as Label;
                    // A missing row is created and recognized at once; existing rows are
                    // recognized again only for the changed block or when rerecognizeAll is set.
                    if (nameLabel == null)
                    {
                        panel.RowCount += 1;
                        panel.Controls.Add(createCellLabel(), 0, row);

                        nameLabel = createCellLabel(Pens.Lime);
                        panel.Controls.Add(nameLabel, 1, row);

                        textLabel = createCellLabel();
                        if (hasBlock)
                            textLabel.Text = currentPage.RecognizeBlock(fieldBlocks[field], null);
                        else
                            textLabel.Text = "";
                        panel.Controls.Add(textLabel, 2, row);

                        if (panel.ColumnCount > 3)
                        {
                            LinkLabel renameLink = createCellLinkLabel();
                            renameLink.LinkClicked += new LinkLabelLinkClickedEventHandler(renameField_Clicked);
                            renameLink.Text = "Rename";
                            panel.Controls.Add(renameLink, 3, row);

                            LinkLabel configureLink = createCellLinkLabel();
                            configureLink.LinkClicked += new LinkLabelLinkClickedEventHandler(configureField_Clicked);
                            configureLink.Text = "Configure";
                            panel.Controls.Add(configureLink, 4, row);

                            LinkLabel deleteLink = createCellLinkLabel();
                            deleteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(removeField_Clicked);
                            deleteLink.Text = "Delete";
                            panel.Controls.Add(deleteLink, 5, row);
                        }
                    }
                    else if (block != null && field == block.Field)
                    {
                        textLabel.Text = currentPage.RecognizeBlock(block, null);
                    }
                    else if (rerecognizeAll)
                    {
                        if (hasBlock)
                            textLabel.Text = currentPage.RecognizeBlock(fieldBlocks[field], null);
                        else
                            textLabel.Text = "";
                    }

                    nameLabel.Text = field.Name;

                    Label markerLabel = (Label)panel.GetControlFromPosition(0, row);
                    if (field == currentField)
                    {
                        markerLabel.BackColor = SystemColors.Highlight;
                        markerLabel.Text = ">";
                    }
                    else
                    {
                        markerLabel.BackColor = panel.BackColor;
                        markerLabel.Text = "";
                    }

                    if (hasBlock)
                    {
                        nameLabel.BackColor = panel.BackColor;
                    }
                    else
                    {
                        // A field without a block on this page shows a red name and empty text.
                        nameLabel.BackColor = Color.Red;
                        textLabel.Text = "";
                    }

                    row++;
                }
            }

            // Extra rows are removed from the end, but the last row is only cleared, so the panel
            // never drops below header plus one row.
            while (panel.RowCount > row)
            {
                if (panel.RowCount > 2)
                {
                    removeRow(panel, panel.RowCount - 1);
                }
                else
                {
                    clearRow(panel, panel.RowCount - 1);
                    return;
                }
            }
        }
    }
}
