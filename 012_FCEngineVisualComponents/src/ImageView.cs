using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// The page-image half of DocumentView: the open document's pages one under another in the
    /// root panel that DocumentView's designer puts in (rootComponent), with the blocks of the
    /// pages as block regions. A designer host holds the regions and their designers; the
    /// selection overlay, laid exactly over the root panel, paints the pages and the glyphs and
    /// selects, moves and resizes the blocks.
    /// </summary>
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

        private const float MinScale = 10;
        private const float MaxScale = 400;
        private const float ZoomStep = 1.25f;
        /// <summary>
        /// Room left above and beside a block or page scrolled into view.
        /// </summary>
        private const int ScrollMargin = 20;

        private FlowLayoutPanel _root;
        private IDocument _document;
        private float _scale = 100;
        private bool _autoRecognizeBlocks = true;
        private BlockHost _host;
        private SelectionUIOverlay _overlay;
        private UndoRedoService _undoRedoService;
        private List<IBlockRegion> _regions = new List<IBlockRegion>();
        private Dictionary<IBlock, IField> _fields = new Dictionary<IBlock, IField>();
        private IPage _currentPage;
        private bool _scrollingToPage;

        public ImageView()
        {
            AutoScroll = true;
            Commands = new Dictionary<ImageViewCommand, Command>();
            foreach (ImageViewCommand command in Enum.GetValues(typeof(ImageViewCommand)))
            {
                Commands[command] = new Command();
            }
            Commands[ImageViewCommand.Undo].CanExecute += (s, e) => e.CanExecute = _undoRedoService != null && _undoRedoService.CanUndo;
            Commands[ImageViewCommand.Undo].Execute += (s, e) => undoRedo(true);
            Commands[ImageViewCommand.Redo].CanExecute += (s, e) => e.CanExecute = _undoRedoService != null && _undoRedoService.CanRedo;
            Commands[ImageViewCommand.Redo].Execute += (s, e) => undoRedo(false);
            Commands[ImageViewCommand.ZoomIn].CanExecute += (s, e) => e.CanExecute = _host != null && _scale * ZoomStep <= MaxScale;
            Commands[ImageViewCommand.ZoomIn].Execute += (s, e) => setScale(_scale * ZoomStep);
            Commands[ImageViewCommand.ZoomOut].CanExecute += (s, e) => e.CanExecute = _host != null && _scale / ZoomStep >= MinScale;
            Commands[ImageViewCommand.ZoomOut].Execute += (s, e) => setScale(_scale / ZoomStep);
            // The engine has no recognition of a single block: the command stays disabled.
            Commands[ImageViewCommand.RecognizeBlock].CanExecute += (s, e) => e.CanExecute = false;
            Commands[ImageViewCommand.AutoRecognizeBlocks].Execute += (s, e) => AutoRecognizeBlocks = !AutoRecognizeBlocks;
            updateCommands();
        }

        public event EventHandler SelectionChanged;
        public event EventHandler AutoRecognizeChanged;
        /// <summary>
        /// Raised with the double-clicked block's field as sender.
        /// </summary>
        public event EventHandler FieldDoubleClick;
        public event EventHandler<PageChangedEventArgs> CurrentPageChanged;

        public IEngine Engine { get; set; }

        public IUndoable UndoRedoStack { get; set; }

        public Dictionary<ImageViewCommand, Command> Commands { get; private set; }

        public float ScalePercent
        {
            get { return _scale; }
        }

        /// <summary>
        /// Closes the document shown, then shows the pages and blocks of the new one.
        /// </summary>
        public IDocument Document
        {
            get { return _document; }
            set
            {
                Close();
                _document = value;
                if (_document != null && _root != null)
                {
                    open();
                }
            }
        }

        /// <summary>
        /// A stored choice only: the engine has no recognition of a single block.
        /// </summary>
        public bool AutoRecognizeBlocks
        {
            get { return _autoRecognizeBlocks; }
            set
            {
                if (_autoRecognizeBlocks != value)
                {
                    _autoRecognizeBlocks = value;
                    if (AutoRecognizeChanged != null)
                    {
                        AutoRecognizeChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The blocks of the selected regions, the primary selection's first. Setting selects every
        /// region of the given blocks that the view shows and scrolls the first into view.
        /// </summary>
        public IBlock[] SelectedBlocks
        {
            get
            {
                List<IBlock> blocks = new List<IBlock>();
                if (_host != null)
                {
                    foreach (object component in selectionService.GetSelectedComponents())
                    {
                        IBlockRegion region = component as IBlockRegion;
                        if (region != null && !blocks.Contains(region.EngineBlock))
                        {
                            blocks.Add(region.EngineBlock);
                        }
                    }
                }
                return blocks.ToArray();
            }
            set
            {
                if (_host == null || value == null)
                {
                    return;
                }
                DesignComponentContainer container = (DesignComponentContainer)_host.Container;
                List<IComponent> regions = new List<IComponent>();
                foreach (IBlock block in value)
                {
                    if (container.Contains(block))
                    {
                        foreach (IBlockRegion region in container.GetBlockRegions(block))
                        {
                            regions.Add(region);
                        }
                    }
                }
                selectionService.SetSelectedComponents(regions, SelectionTypes.Replace);
                if (regions.Count > 0)
                {
                    scrollIntoView(((IBlockRegion)regions[0]).BlockOffsetScaledBounds);
                    updateCurrentPage();
                }
            }
        }

        public void Close()
        {
            _currentPage = null;
            if (_overlay != null)
            {
                Controls.Remove(_overlay);
                _overlay.Dispose();
                _overlay = null;
            }
            _host = null;
            _undoRedoService = null;
            _regions.Clear();
            _fields.Clear();
            _document = null;
            if (_root != null)
            {
                _root.Visible = false;
                List<Control> pages = new List<Control>();
                foreach (Control page in _root.Controls)
                {
                    pages.Add(page);
                }
                _root.Controls.Clear();
                foreach (Control page in pages)
                {
                    page.Dispose();
                }
            }
            updateCommands();
        }

        public void ScrollToPage(IPage page)
        {
            foreach (PageImageControl control in pageControls())
            {
                if (control.Page == page)
                {
                    _scrollingToPage = true;
                    try
                    {
                        AutoScrollPosition = new Point(-AutoScrollPosition.X, control.Top - control.Margin.Top);
                    }
                    finally
                    {
                        _scrollingToPage = false;
                    }
                    _currentPage = page;
                }
            }
        }

        /// <summary>
        /// After an undo or redo: selects the first block whose engine region is no longer the one
        /// shown. Call it before UpdateImageView, which shows the engine's regions again.
        /// </summary>
        public void SelectFirstModifiedBlock()
        {
            foreach (IBlockRegion region in _regions)
            {
                if (!region.IsSynchronized)
                {
                    SelectedBlocks = new IBlock[] { region.EngineBlock };
                    return;
                }
            }
        }

        /// <summary>
        /// Shows every block where the engine has it now.
        /// </summary>
        public void UpdateImageView()
        {
            if (_host == null)
            {
                return;
            }
            foreach (IBlockRegion region in _regions)
            {
                region.UpdateFromEngineRegion();
            }
            _overlay.UpdateBlockGlyphs();
            _overlay.Invalidate();
            updateCommands();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (_root == null && e.Control is FlowLayoutPanel)
            {
                _root = (FlowLayoutPanel)e.Control;
                _root.LocationChanged += root_BoundsChanged;
                _root.SizeChanged += root_BoundsChanged;
            }
        }

        protected virtual void OnCurrentPageChanged(PageChangedEventArgs e)
        {
            if (CurrentPageChanged != null)
            {
                CurrentPageChanged(this, e);
            }
        }

        private ISelectionService selectionService
        {
            get { return (ISelectionService)_host.GetService(typeof(ISelectionService)); }
        }

        /// <summary>
        /// A page control per page, at a scale that fits the widest page into the view's width (at
        /// most 100%), then the host with its services, the overlay and the pages' block regions.
        /// </summary>
        private void open()
        {
            collectFields(_document.Sections);
            _currentPage = _document.Pages.Count > 0 ? _document.Pages[0] : null;
            _root.SuspendLayout();
            int widest = 0;
            int margins = 0;
            for (int i = 0; i < _document.Pages.Count; i++)
            {
                PageImageControl page = new PageImageControl();
                page.Initialize(_document.Pages[i]);
                // Mono scrolls the view to the control that takes the focus at start.
                page.TabStop = false;
                _root.Controls.Add(page);
                widest = Math.Max(widest, page.OriginalSize.Width);
                margins = page.Margin.Horizontal;
            }
            int room = ClientSize.Width - SystemInformation.VerticalScrollBarWidth - margins;
            _scale = widest == 0 ? 100 : Math.Max(MinScale, Math.Min(100, room * 100f / widest));
            resizePages();
            _root.Visible = true;
            _root.ResumeLayout(true);

            _host = new BlockHost(_root);
            _host.AddService(typeof(ISelectionService), new SelectionService());
            _host.AddService(typeof(IComponentChangeService), new ComponentChangeService());
            _host.AddService(typeof(INameCreationService), new NameCreationService(_host));
            _host.AddService(typeof(IMenuCommandService), new MenuCommandService(_host));
            if (UndoRedoStack != null)
            {
                _undoRedoService = new UndoRedoService(UndoRedoStack);
                _undoRedoService.CanUndoChanged += (s, e) => updateCommands();
                _undoRedoService.CanRedoChanged += (s, e) => updateCommands();
                _host.AddService(typeof(IUndoRedoService), _undoRedoService);
            }
            _overlay = new SelectionUIOverlay(_host);
            _overlay.Bounds = _root.Bounds;
            _overlay.RegionDoubleClick += overlay_RegionDoubleClick;
            // The overlay takes no focus; the view does, so that the mouse wheel scrolls it.
            _overlay.MouseDown += (s, e) => Focus();
            _host.AddService(typeof(ISelectionUIOverlayService), _overlay);
            Controls.Add(_overlay);
            _overlay.BringToFront();

            foreach (PageImageControl page in pageControls())
            {
                foreach (IBlockRegion region in createRegions(page.Page))
                {
                    region.Scale = _scale;
                    page.AddBlock(region);
                    _regions.Add(region);
                }
            }
            _host.SetBlocks(_regions);
            selectionService.SelectionChanged += selectionService_SelectionChanged;
            updateCommands();
        }

        /// <summary>
        /// A region per block of the page with a rectangle: a composite region per rectangle for a
        /// block of several (each one knows all of them), a table's or the page's own region, or a
        /// plain one.
        /// </summary>
        private IEnumerable<IBlockRegion> createRegions(IPage page)
        {
            IBlocks blocks = page.Blocks;
            for (int i = 0; blocks != null && i < blocks.Count; i++)
            {
                IBlock block = blocks.Item(i);
                int count = block.Region == null ? 0 : block.Region.Count;
                if (count > 1)
                {
                    List<CompositeBlockRegion> parts = new List<CompositeBlockRegion>();
                    for (int r = 0; r < count; r++)
                    {
                        parts.Add(new CompositeBlockRegion(block, r, Engine));
                    }
                    foreach (CompositeBlockRegion part in parts)
                    {
                        foreach (CompositeBlockRegion other in parts)
                        {
                            part.ChildRegions.Add(other);
                        }
                        yield return part;
                    }
                }
                else if (count == 1)
                {
                    if (block.Type == BlockTypeEnum.Table)
                    {
                        yield return new TableBlockRegion(block, Engine);
                    }
                    else if (block.Type == BlockTypeEnum.Page)
                    {
                        yield return new PageBlockRegion(block, Engine);
                    }
                    else
                    {
                        yield return new BlockRegion(block, Engine);
                    }
                }
            }
        }

        /// <summary>
        /// Which field each block belongs to, for FieldDoubleClick.
        /// </summary>
        private void collectFields(IFields fields)
        {
            for (int i = 0; fields != null && i < fields.Count; i++)
            {
                IField field = fields[i];
                for (int b = 0; field.Blocks != null && b < field.Blocks.Count; b++)
                {
                    _fields[field.Blocks.Item(b)] = field;
                }
                for (int n = 0; field.Instances != null && n < field.Instances.Count; n++)
                {
                    IField instance = field.Instances[n];
                    for (int b = 0; instance.Blocks != null && b < instance.Blocks.Count; b++)
                    {
                        _fields[instance.Blocks.Item(b)] = instance;
                    }
                    collectFields(instance.Children);
                }
                collectFields(field.Children);
            }
        }

        private IEnumerable<PageImageControl> pageControls()
        {
            List<PageImageControl> pages = new List<PageImageControl>();
            if (_root != null)
            {
                foreach (Control control in _root.Controls)
                {
                    if (control is PageImageControl)
                    {
                        pages.Add((PageImageControl)control);
                    }
                }
            }
            return pages;
        }

        /// <summary>
        /// The page controls take the scaled size of their images; the root panel is as wide as
        /// the widest, so the pages stand one under another.
        /// </summary>
        private void resizePages()
        {
            int width = 0;
            foreach (PageImageControl page in pageControls())
            {
                page.Size = new Size((int)Math.Floor(page.OriginalSize.Width * _scale / 100f), (int)Math.Floor(page.OriginalSize.Height * _scale / 100f));
                width = Math.Max(width, page.Width + page.Margin.Horizontal);
            }
            _root.MinimumSize = new Size(width, 0);
            _root.MaximumSize = new Size(width, 0);
        }

        /// <summary>
        /// Zooms the pages and their blocks, keeping the same part of the document in view.
        /// </summary>
        private void setScale(float scale)
        {
            Point position = AutoScrollPosition;
            float ratio = scale / _scale;
            _scale = scale;
            _root.SuspendLayout();
            resizePages();
            _root.ResumeLayout(true);
            _overlay.SetBlocksScale(scale);
            AutoScrollPosition = new Point((int)(-position.X * ratio), (int)(-position.Y * ratio));
            _overlay.Invalidate();
            updateCommands();
        }

        private void undoRedo(bool undo)
        {
            if (undo)
            {
                _undoRedoService.Undo();
            }
            else
            {
                _undoRedoService.Redo();
            }
            SelectFirstModifiedBlock();
            UpdateImageView();
        }

        private void updateCommands()
        {
            foreach (Command command in Commands.Values)
            {
                command.ForceCanExecute();
            }
        }

        /// <summary>
        /// Scrolls so that the rectangle, in the root panel's coordinates, is in view.
        /// </summary>
        private void scrollIntoView(Rectangle bounds)
        {
            Rectangle visible = new Rectangle(new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y), ClientSize);
            if (!visible.Contains(bounds))
            {
                int x = bounds.Left >= visible.Left && bounds.Right <= visible.Right ? visible.Left : bounds.Left - ScrollMargin;
                AutoScrollPosition = new Point(Math.Max(0, x), Math.Max(0, bounds.Top - ScrollMargin));
            }
        }

        /// <summary>
        /// The current page is the one at the top of the view.
        /// </summary>
        private void updateCurrentPage()
        {
            if (_scrollingToPage)
            {
                return;
            }
            IPage page = null;
            foreach (PageImageControl control in pageControls())
            {
                page = control.Page;
                if (control.Bottom > -_root.Top)
                {
                    break;
                }
            }
            if (page != _currentPage)
            {
                _currentPage = page;
                OnCurrentPageChanged(new PageChangedEventArgs(page));
            }
        }

        /// <summary>
        /// The overlay follows the root panel when it scrolls or grows.
        /// </summary>
        private void root_BoundsChanged(object sender, EventArgs e)
        {
            if (_overlay != null)
            {
                _overlay.Bounds = _root.Bounds;
            }
            updateCurrentPage();
        }

        private void selectionService_SelectionChanged(object sender, EventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        private void overlay_RegionDoubleClick(object sender, EventArgs e)
        {
            IField field;
            if (FieldDoubleClick != null && _fields.TryGetValue(((IBlockRegion)sender).EngineBlock, out field))
            {
                FieldDoubleClick(field, EventArgs.Empty);
            }
        }
    }
}
