using System;

namespace FCEngine.VisualComponents
{
    internal static class PresentersFactory
    {
        public static FieldPresenterBase[] CreateControls(IDocument document, IUndoable undoRedoStack, IEngine engine) { throw new NotImplementedException(); }
    }
}
