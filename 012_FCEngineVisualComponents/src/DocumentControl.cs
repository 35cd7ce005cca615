/*
 * Builds a document tile from an IDocument and a ControlsManagerBase. The constructor picks the
 * header icon, asks the manager for one page tile per page and gives each its image; OnLayout then
 * wraps those tiles into rows and sizes the tile to fit them. Mouse-down on any part outside the
 * page tiles goes to the manager's selection controller. Double-clicks go to the BatchView found
 * among the tile's ancestors. GetPageBefore reads a drop position from the same row layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Tile for one document of the batch view: a header with the document's icon (plain, with
    /// assembling errors or with rule errors) and title, and below it the tiles of its pages in
    /// rows as wide as the tile. A click on the header or between the pages selects the document.
    /// </summary>
    internal class DocumentControl : UserControl, ISelectable, IThumbnailsUpdatable
    {
        /// <summary>
        /// Gap in pixels between page tiles and around the rows of pages.
        /// </summary>
        private const int PageSpacing = 4;

        private IDocument _document;
        private ControlsManagerBase _controlsManager;
        private PageControlCollection _pages;
        private bool _selected;

        public DocumentControl(IDocument document, ControlsManagerBase controlsManager)
        {
            InitializeComponent();

            _document = document;
            _controlsManager = controlsManager;
            // Pages wraps the panel's live control list, so the page tiles added below show up in
            // it.
            _pages = new PageControlCollection(_pagesPanel.Controls);
            _title.Text = document.Title;
            // Assembling errors win over rule errors when a document has both.
            if (document.AssemblingErrors.Count > 0)
            {
                _icon.Image = Resources.Resources.DocumentWithError;
            }
            else if (document.RuleErrors.Count > 0)
            {
                _icon.Image = Resources.Resources.DocumentWithRuleErrors;
            }
            else
            {
                _icon.Image = Resources.Resources.Document;
            }

            for (int i = 0; i < document.Pages.Count; i++)
            {
                // Each page tile gets its image before it is added to the panel. Its double-click
                // handler passes that page on to the BatchView.
                PageControl pageControl = (PageControl)controlsManager.CreatePageControl(document.Pages[i], this);
                controlsManager.PageImageUpdater.UpdatePageImage(pageControl);
                pageControl.DoubleClick += new EventHandler(pageControl_DoubleClick);
                _pagesPanel.Controls.Add(pageControl);
            }
        }

        public IDocument Document
        {
            get { return _document; }
        }

        public ControlsManagerBase ControlsManager
        {
            get { return _controlsManager; }
        }

        public PageControlCollection Pages
        {
            get { return _pages; }
        }

        public BatchView BatchView
        {
            get
            {
                // Walks up the parent chain until it finds a BatchView; with none, the result is
                // null.
                Control parent = Parent;
                while (parent != null && !(parent is BatchView))
                {
                    parent = parent.Parent;
                }
                return (BatchView)parent;
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                _header.BackColor = _selected ? SystemColors.Highlight : SystemColors.Control;
                _title.ForeColor = _selected ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Layout runs again afterwards, so the rows and the tile height follow the refreshed
        /// images.
        /// </summary>
        public void UpdateThumbnails()
        {
            foreach (PageControl pageControl in Pages)
            {
                _controlsManager.PageImageUpdater.UpdatePageImage(pageControl);
            }
            PerformLayout();
        }

        /// <summary>
        /// The page before which a drop at this screen point puts the pages, or null for after
        /// the last one: the first page of the point's row whose middle is right of the point.
        /// </summary>
        internal PageControl GetPageBefore(Point screenPoint)
        {
            foreach (PageControl pageControl in Pages)
            {
                Rectangle bounds = pageControl.RectangleToScreen(pageControl.ClientRectangle);
                // Pages are tested in layout order. A page whose top lies below the point means
                // the point sits in an earlier row or between rows. Within a page's row band, the
                // point must be left of the page's middle. For example, a page at left 100 and
                // width 80 catches points of its row with X below 140.
                if (screenPoint.Y < bounds.Top || (screenPoint.Y < bounds.Bottom && screenPoint.X < bounds.Left + bounds.Width / 2))
                {
                    return pageControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Pages go left to right and wrap at the tile's width; the tile takes the height of its
        /// rows before its header and pages panel are docked.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            int x = 0;
            int y = 0;
            int rowHeight = 0;
            foreach (PageControl pageControl in Pages)
            {
                // The first page of a row never wraps, even when it is wider than the tile.
                // Example: width 300, no padding, pages 90 wide. Page four would reach 282 + 94 =
                // 376 > 300, so it starts a new row and three pages fit per row.
                if (x > 0 && x + pageControl.Width + PageSpacing > ClientSize.Width - Padding.Horizontal)
                {
                    x = 0;
                    y += rowHeight + PageSpacing;
                    rowHeight = 0;
                }
                pageControl.Location = new Point(x + PageSpacing, y + PageSpacing);
                x += pageControl.Width + PageSpacing;
                rowHeight = Math.Max(rowHeight, pageControl.Height);
            }

            // Height covers the header, every earlier row (through y), the last row and spacing
            // above and below.
            int height = _header.Height + y + rowHeight + 2 * PageSpacing + Padding.Vertical;
            // Changing Height lays the tile out again, so it is set only when it differs; this
            // lets that second pass end here.
            if (Height != height)
            {
                Height = height;
            }

            base.OnLayout(e);
        }

        /// <summary>
        /// The tile takes the focus from a page tile, which selects itself when it gets the focus
        /// again. A right click keeps the selection it falls in, for the context menu.
        /// </summary>
        private void mouseDownHandler(object sender, MouseEventArgs e)
        {
            Focus();
            // Right-clicking an unselected document still selects it, while right-clicking a
            // selected one leaves a multi-selection intact.
            if (e.Button != MouseButtons.Right || !Selected)
            {
                // Passing the current modifier keys lets Ctrl add this tile to the selection or
                // take it out.
                _controlsManager.SelectionController.UpdateSelection(this, Control.ModifierKeys);
            }
        }

        private void doubleClickHandler(object sender, EventArgs e)
        {
            BatchView.OnDocumentDoubleClick(new DocumentDoubleClickEventArgs(_document));
        }

        private void pageControl_DoubleClick(object sender, EventArgs e)
        {
            BatchView.OnPageDoubleClick(new PageDoubleClickEventArgs(_document, ((PageControl)sender).Page));
        }

        #region Component Designer generated code

        private System.Windows.Forms.Panel _header;
        private System.Windows.Forms.PictureBox _icon;
        private System.Windows.Forms.Label _title;
        private System.Windows.Forms.Panel _pagesPanel;

        /// <summary>
        /// The header, icon, title and pages panel all share the same mouse-down and double-click
        /// handlers, so any spot outside the page tiles acts on the document.
        /// </summary>
        private void InitializeComponent()
        {
            this._header = new System.Windows.Forms.Panel();
            this._icon = new System.Windows.Forms.PictureBox();
            this._title = new System.Windows.Forms.Label();
            this._pagesPanel = new System.Windows.Forms.Panel();
            this._header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._icon)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.BackColor = System.Drawing.SystemColors.Control;
            this._header.Controls.Add(this._title);
            this._header.Controls.Add(this._icon);
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(300, 20);
            this._header.DoubleClick += new System.EventHandler(this.doubleClickHandler);
            this._header.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDownHandler);
            // 
            // _icon
            // 
            this._icon.Dock = System.Windows.Forms.DockStyle.Left;
            this._icon.Name = "_icon";
            this._icon.Size = new System.Drawing.Size(20, 20);
            this._icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._icon.DoubleClick += new System.EventHandler(this.doubleClickHandler);
            this._icon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDownHandler);
            // 
            // _title
            // 
            this._title.AutoEllipsis = true;
            this._title.Dock = System.Windows.Forms.DockStyle.Fill;
            this._title.Name = "_title";
            this._title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._title.DoubleClick += new System.EventHandler(this.doubleClickHandler);
            this._title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDownHandler);
            // 
            // _pagesPanel
            // 
            this._pagesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pagesPanel.Name = "_pagesPanel";
            this._pagesPanel.DoubleClick += new System.EventHandler(this.doubleClickHandler);
            this._pagesPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDownHandler);
            // 
            // DocumentControl
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._pagesPanel);
            this.Controls.Add(this._header);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.Name = "DocumentControl";
            this.Size = new System.Drawing.Size(300, 120);
            this._header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._icon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
