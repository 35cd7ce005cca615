/*
 * Event data carrying one IDocument, which only the constructor sets; handlers can read it but not
 * replace it.
 */
using System;

namespace FCEngine.VisualComponents
{
    public class DocumentDoubleClickEventArgs : EventArgs
    {
        public IDocument Document { get; private set; }

        public DocumentDoubleClickEventArgs(IDocument document)
        {
            Document = document;
        }
    }
}
