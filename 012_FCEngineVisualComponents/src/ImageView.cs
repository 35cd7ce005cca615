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

        public ImageView()
        {
            Commands = new Dictionary<ImageViewCommand, Command>();
            foreach (ImageViewCommand command in Enum.GetValues(typeof(ImageViewCommand)))
            {
                Commands[command] = new Command();
            }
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
        // Placeholders until the image view is written: they do nothing.
        public float ScalePercent { get { return 100; } }
        public Dictionary<ImageViewCommand, Command> Commands { get; private set; }
        public void Close() { }
        public void ScrollToPage(IPage page) { }
        public void SelectFirstModifiedBlock() { }
        public void UpdateImageView() { }
    }
}
