using System;
namespace FCEngine.VisualComponents
{
    public class PageDoubleClickEventArgs : EventArgs
    {
        /// <summary>
        /// gets the document
        /// </summary>
        public IDocument ParentDocument { get; private set; }

        /// <summary>
        /// gets the double-clicked page
        /// </summary>
        public IPage Page { get; private set; }

        /// <summary>
        /// Only this assembly creates instances, and both properties are read-only outside the
        /// class.
        /// </summary>
        internal PageDoubleClickEventArgs(IDocument parentDocument, IPage page)
        {
            ParentDocument = parentDocument;
            Page = page;
        }

    }
}
