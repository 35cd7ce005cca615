using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal class ImageView : UserControl
    {
        /// <summary>
        /// Values match DocumentView.Commands, which is cast to this enum.
        /// </summary>
        public enum ImageViewCommand
        {
            Undo = 1,
            Redo = 2,
            ZoomIn,
            ZoomOut,
            RecognizeBlock,
            AutoRecognizeBlocks,
        }

        public event EventHandler SelectionChanged;
        public event EventHandler AutoRecognizeChanged;
        public event EventHandler FieldDoubleClick;
        public event EventHandler<PageChangedEventArgs> CurrentPageChanged;

        public IEngine Engine { get; set; }
        public IDocument Document { get; set; }
        public IUndoable UndoRedoStack { get; set; }
        public IBlock[] SelectedBlocks { get; set; }
        public bool AutoRecognizeBlocks { get; set; }
        public float ScalePercent { get { throw new NotImplementedException(); } }
        public Dictionary<ImageViewCommand, Command> Commands { get { throw new NotImplementedException(); } }
        public void Close() { throw new NotImplementedException(); }
        public void ScrollToPage(IPage page) { throw new NotImplementedException(); }
        public void SelectFirstModifiedBlock() { throw new NotImplementedException(); }
        public void UpdateImageView() { throw new NotImplementedException(); }
    }
}
