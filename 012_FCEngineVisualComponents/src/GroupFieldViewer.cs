using System.ComponentModel;
using System.Windows.Forms;
using FCEngine.VisualComponents.UndoRedoFramework;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Shows the characters of one verification group side by side. A typed character corrects
    /// the symbol as one undo step; Space is left to the toggle command.
    /// </summary>
    internal class GroupFieldViewer : FieldViewer
    {
        private const string CORRECT_SYMBOL_COMMAND = "CorrectSymbol";

        public GroupFieldViewer(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        protected override void OnBlockViewerKeyPress(BlockViewer sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Symbol.Space)
            {
                using (UndoRedoManager.Start(CORRECT_SYMBOL_COMMAND))
                {
                    base.OnBlockViewerKeyPress(sender, e);
                    UndoRedoManager.Commit(CORRECT_SYMBOL_COMMAND);
                }
            }
        }
    }
}
