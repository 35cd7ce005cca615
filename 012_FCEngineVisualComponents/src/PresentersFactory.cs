using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Makes the presenters of a document: one per section, each a group presenter that holds a
    /// presenter per field with the field's caption beside it.
    /// </summary>
    internal static class PresentersFactory
    {
        private const int PRESENTER_WIDTH = 400;

        public static FieldPresenterBase[] CreateControls(IDocument document, IUndoable undoRedoStack, IEngine engine)
        {
            List<FieldPresenterBase> presenters = new List<FieldPresenterBase>();
            for (int i = 0; i < document.Sections.Count; i++)
            {
                presenters.Add(createPresenter(document.Sections[i], document, undoRedoStack, engine));
            }
            return presenters.ToArray();
        }

        /// <summary>
        /// Tables, repeated fields and groups are told apart by their instances and children,
        /// the other fields by their value.
        /// </summary>
        private static FieldPresenterBase createPresenter(IField field, IDocument document, IUndoable undoRedoStack, IEngine engine)
        {
            if (field.Instances != null)
            {
                if (isTable(field.Instances))
                {
                    return new TableFieldPresenter(field, document, undoRedoStack, engine);
                }
                return new RepeatableFieldPresenter(field, document, undoRedoStack, engine);
            }
            if (field.Value == null)
            {
                return createGroupPresenter(field, document, undoRedoStack, engine);
            }
            if (field.Value.Type == FieldValueTypeEnum.CheckboxStates)
            {
                return new CheckmarkGroupFieldPresenter(field, document, undoRedoStack, engine);
            }
            if (field.Value.Type == FieldValueTypeEnum.Checkbox)
            {
                return new CheckmarkFieldPresenter(field, document, undoRedoStack, engine);
            }
            if (field.Value.AsPicture != null)
            {
                return new PictureFieldPresenter(field, document, undoRedoStack, engine);
            }
            return new TextFieldPresenter(field, document, undoRedoStack, engine);
        }

        /// <summary>
        /// Instances whose children are all leaves make a table.
        /// </summary>
        private static bool isTable(IFieldInstances instances)
        {
            if (instances.Count == 0 || instances[0].Children == null || instances[0].Children.Count == 0)
            {
                return false;
            }
            foreach (IField child in instances[0].Children)
            {
                if (child.Value == null || child.Instances != null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The children go into two columns, caption and presenter; a nested group spans both,
        /// since it shows its own caption.
        /// </summary>
        private static GroupPresenter createGroupPresenter(IField field, IDocument document, IUndoable undoRedoStack, IEngine engine)
        {
            GroupPresenter groupPresenter = new GroupPresenter(field, engine);
            groupPresenter.Text = field.FieldDefinition.Caption;

            TableLayoutPanel table = new TableLayoutPanel();
            table.AutoSize = true;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            for (int i = 0; i < field.Children.Count; i++)
            {
                IField child = field.Children[i];
                if (!child.FieldDefinition.IsVisible)
                {
                    continue;
                }
                FieldPresenterBase presenter = createPresenter(child, document, undoRedoStack, engine);
                TableFieldPresenter gridPresenter = presenter as TableFieldPresenter;
                if (gridPresenter != null)
                {
                    // A repeated field's instances are told of by the collection that holds it.
                    gridPresenter.ConnectChangedEvents(field.Children);
                }
                if (presenter is GroupPresenter)
                {
                    table.Controls.Add(presenter);
                    table.SetColumnSpan(presenter, 2);
                }
                else
                {
                    if (gridPresenter == null)
                    {
                        // A presenter sizes itself to its content, which is docked: it takes this width.
                        presenter.MinimumSize = new Size(PRESENTER_WIDTH, presenter.MinimumSize.Height);
                        TextFieldPresenter textPresenter = presenter as TextFieldPresenter;
                        if (textPresenter != null)
                        {
                            // One line or many is told by the width.
                            textPresenter.UpdateContent(UndoRedoMode.Default);
                        }
                    }
                    table.Controls.Add(new Label { Text = child.FieldDefinition.Caption, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top, Margin = new Padding(3, 8, 3, 3) });
                    table.Controls.Add(presenter);
                }
            }
            groupPresenter.AddControl(table);
            return groupPresenter;
        }
    }
}
