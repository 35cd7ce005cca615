using System;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal class DefaultSelectionController : ISelectionController
    {
        public event EventHandler SelectionChanged;
        public Control[] GetSelectedControls() { throw new NotImplementedException(); }
        public Control PrimarySelection { get { throw new NotImplementedException(); } }
        public int Count { get { throw new NotImplementedException(); } }
        public void Clear() { throw new NotImplementedException(); }
        public void RemoveControl(Control control) { throw new NotImplementedException(); }
        public void UpdateSelection(Control control, Keys modifierKeys) { throw new NotImplementedException(); }
    }
}
