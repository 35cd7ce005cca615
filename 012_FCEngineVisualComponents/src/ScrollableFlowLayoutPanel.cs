using System.ComponentModel;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Scrollable FlowLayoutPanel which does not scroll on the mouse wheel while the Control key is held
    /// </summary>
    public class ScrollableFlowLayoutPanel : FlowLayoutPanel
    {
        public ScrollableFlowLayoutPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base class will do scrolling using mouse weel
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // With Ctrl held the call is dropped, so the panel does not scroll and MouseWheel
            // handlers are not raised either.
            if ((ModifierKeys & Keys.Control) != Keys.Control)
            {
                base.OnMouseWheel(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
