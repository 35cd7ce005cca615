using System;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal class DocumentControl : UserControl
    {
        public DocumentControl(IDocument document, ControlsManagerBase controlsManager)
        {
        }

        public IDocument Document { get { throw new NotImplementedException(); } }
        public ControlsManagerBase ControlsManager { get { throw new NotImplementedException(); } }
        public PageControlCollection Pages { get { throw new NotImplementedException(); } }
        public BatchView BatchView { get { throw new NotImplementedException(); } }
    }
}
