/*
 * Shows one page as a tile: a thumbnail image above two labels, one for the page's section name
 * and one for its key value. The key value turns red when the page carries a key-value assembling
 * error. The tile's size follows the chosen thumbnail size, and a set image is fitted inside that
 * square keeping its aspect ratio. Selection and focus go through the selection controller reached
 * via the parent document control, and arrow keys move between pages or hand off to the batch view
 * at a document's ends. Moving the mouse past the system drag size starts a drag of the whole
 * selection, with cursors drawn from the thumbnail, and assembling errors are grouped into one
 * child control per error type on the image panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FCEngine.VisualComponents.Resources;

namespace FCEngine.VisualComponents
{
    internal class PageControl : UserControl, IThumbnailImageUpdatable, ISelectable
    {
        /// <summary>
        /// Square box the thumbnail image is fitted into; updateSize builds the tile's size from
        /// it.
        /// </summary>
        private Size _thumbnailSize = new Size(64, 64);
        /// <summary>
        /// Area around the last mouse-down point inside which movement does not start a drag;
        /// Rectangle.Empty means no drag is armed.
        /// </summary>
        private Rectangle _dragStartCriteriaRectangle;
        private Point _dragStartPoint;
        private IPage _page;
        /// <summary>
        /// Also shown as the image panel's background; while null the border panel fills the tile
        /// instead of being fitted.
        /// </summary>
        private Image _pageThumbnailImage;
        private bool _selected;
        /// <summary>
        /// Setting this back to true refreshes the labels through OnHandleEventsChanged.
        /// </summary>
        private bool _handleEvents = true;
        /// <summary>
        /// The three drag cursors are built when a drag starts, swapped in by
        /// picturePanel_GiveFeedback, and disposed when DoDragDrop returns; they stay null when
        /// there is no thumbnail.
        /// </summary>
        private Cursor _pageMoveCursor;
        private Cursor _pageCopyCursor;
        private Cursor _pageNoDropCursor;
        /// <summary>
        /// Holds at most one error control per error type; further errors of the same type are
        /// added to the existing control.
        /// </summary>
        private Dictionary<AssemblingErrorControlType, AssemblingErrorControl> _assemblingErrorControlDictionary = new Dictionary<AssemblingErrorControlType, AssemblingErrorControl>();
        /// <summary>
        /// Holds every added error, including those of type NoControl that get no control;
        /// RefreshContent searches it for a key-value error.
        /// </summary>
        private List<IAssemblingError> _pageAssemblingErrorList = new List<IAssemblingError>();

        internal PageControl()
        {
            InitializeComponent();

            // Keeps the tile out of the Tab order; it gets focus by clicks and by arrow keys from
            // neighbouring tiles.
            this.TabStop = false;
        }

        internal PageControl(IPage page, DocumentControl documentControl)
            : this()
        {
            // Setting Page already runs RefreshContent, which does not use the parent, so
            // assigning the parent afterwards is enough.
            Page = page;
            // Both properties point to the same document control.
            ParentDocumentControl = DocumentControl = documentControl;
        }

        public Image ThumbnailImage
        {
            get { return _pageThumbnailImage; }
            set
            {
                // Layout is suspended so the size change and the new background settle in one
                // pass; the finally resumes it even if a step throws.
                SuspendLayout();
                try
                {
                    _pageThumbnailImage = value;

                    // Resizing runs before the image is shown, so the border panel already has its
                    // fitted size and position.
                    updateSize();

                    _pictureFlowLayoutPanel.BackgroundImage = _pageThumbnailImage;
                }
                finally
                {
                    ResumeLayout();
                }
            }
        }

        public Size ThumbnailSize
        {
            get { return _thumbnailSize; }
            set
            {
                SuspendLayout();
                try
                {
                    _thumbnailSize = value;
                    updateSize();
                }
                finally
                {
                    ResumeLayout();
                }
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                // Only the back and fore colours change, and a red key-value text is kept so the
                // error stays visible in either state.
                if (_selected != value)
                {
                    _selected = value;
                    if (_selected)
                    {
                        this._pageError.BackColor = SystemColors.Highlight;
                        if (this._pageError.ForeColor != _keyValueMismatchErrorTextColor)
                        {
                            this._pageError.ForeColor = SystemColors.HighlightText;
                        }
                        this._pageTypeName.BackColor = SystemColors.Highlight;
                        this._pageTypeName.ForeColor = SystemColors.HighlightText;
                    }
                    else
                    {
                        this._pageError.BackColor = SystemColors.Window;
                        if (this._pageError.ForeColor != _keyValueMismatchErrorTextColor)
                        {
                            this._pageError.ForeColor = SystemColors.ControlText;
                        }
                        this._pageTypeName.BackColor = SystemColors.Window;
                        this._pageTypeName.ForeColor = SystemColors.ControlText;
                    }
                }
            }
        }

        public IPage Page
        {
            get { return _page; }
            set
            {
                _page = value;
                RefreshContent();
            }
        }

        public DocumentControl ParentDocumentControl { get; set; }

        public bool HandleEvents
        {
            get { return _handleEvents; }
            set
            {
                if (_handleEvents != value)
                {
                    _handleEvents = value;
                    OnHandleEventsChanged();
                }
            }
        }

        /// <summary>
        /// Red marks the key value as mismatched; clearing falls back to the colour that matches
        /// the current selection state.
        /// </summary>
        public void SetKeyValueMismatchError(bool stateHasError)
        {
            if (stateHasError)
            {
                _pageError.ForeColor = _keyValueMismatchErrorTextColor;
            }
            else
            {
                _pageError.ForeColor = this.Selected ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }

        public void AddAssemblingError(IAssemblingError pageAssemblingError)
        {
            if (pageAssemblingError == null)
            {
                throw new ArgumentNullException(string.Format(Localizer.Error_ArgumentNullException, "pageAssemblingError", "PageControl.AddAssemblingError"));
            }

            // The error's type decides which grouping control, if any, displays it.
            AssemblingErrorControlType controlType = AssemblingErrorControl.GetControlTypeForAssemblingError(pageAssemblingError);
            AssemblingErrorControl assemblingErrorControl = null;

            if (controlType != AssemblingErrorControlType.NoControl)
            {
                // The first error of a type creates its control, hooks it to this tile's mouse and
                // double-click handlers and places it on the image panel; later errors of that
                // type reuse it.
                if (!_assemblingErrorControlDictionary.TryGetValue(controlType, out assemblingErrorControl))
                {
                    assemblingErrorControl = new AssemblingErrorControl(controlType);
                    assemblingErrorControl.TabStop = false;
                    assemblingErrorControl.AllowDrop = false;
                    connectAssemblingErrorControl(assemblingErrorControl);
                    _assemblingErrorControlDictionary.Add(controlType, assemblingErrorControl);
                    _pictureFlowLayoutPanel.Controls.Add(assemblingErrorControl);
                }
            }

            if (assemblingErrorControl != null)
            {
                assemblingErrorControl.AddAssemblingError(pageAssemblingError);
            }

            // Errors added after the last refresh do not recolour the key value until
            // RefreshContent runs again.
            _pageAssemblingErrorList.Add(pageAssemblingError);
        }

        public void ClearAssemblingErrors()
        {
            // Each error control is emptied, unhooked, removed from the panel and disposed before
            // the dictionary is cleared, so a disposed control no longer calls this tile's
            // handlers.
            foreach (KeyValuePair<AssemblingErrorControlType, AssemblingErrorControl> pair in _assemblingErrorControlDictionary)
            {
                pair.Value.Clear();
                disconnectAssemblingErrorControl(pair.Value);
                _pictureFlowLayoutPanel.Controls.Remove(pair.Value);
                pair.Value.Dispose();
            }
            _assemblingErrorControlDictionary.Clear();
            _pageAssemblingErrorList.Clear();
            // Drops any red key-value colour, returning to the colour of the selection state.
            _pageError.ForeColor = this.Selected ? SystemColors.HighlightText : SystemColors.ControlText;
        }

        /// <summary>
        /// Rebuilds the label texts from the page; with no page both labels stay empty and only the
        /// size is updated.
        /// </summary>
        public void RefreshContent()
        {
            _pageTypeName.Text = null;
            _pageError.Text = null;
            if (Page != null)
            {
                _pageTypeName.ForeColor = this.Selected ? SystemColors.HighlightText : SystemColors.ControlText;

                // Name precedence: the section definition's name, then the annex text for an
                // analyzed page without one, else empty.
                if (Page.SectionDefinition != null)
                {
                    _pageTypeName.Text = Page.SectionDefinition.Name;
                }
                else if (Page.IsAnalyzed)
                {
                    _pageTypeName.Text = Localizer.AnnexPage;
                }
                else
                {
                    _pageTypeName.Text = String.Empty;
                }

                // Without a key value the second label stays empty and its colour is left as it
                // was.
                if (Page.KeyValue != null)
                {
                    _pageError.Text = Page.KeyValue.AsString;
                    // Red when any recorded error has type PageKeyValueError, otherwise the
                    // selection colour.
                    SetKeyValueMismatchError(_pageAssemblingErrorList.FindIndex(delegate(IAssemblingError error) { return error.Type == AssemblingErrorTypeEnum.PageKeyValueError; }) > -1);
                }
            }

            updateSize();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Focus is shown by a dotted frame around the whole tile, drawn before the child
            // painting.
            if (this.Focused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, new Rectangle(0, 0, this.Width, this.Height));
            }

            base.OnPaint(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            if (this.ParentDocumentControl != null)
            {
                // Focusing an unselected tile, by click or arrow key, has the selection controller
                // update the selection with the current modifier keys; a selected tile keeps the
                // selection as it is.
                if (!this.Selected)
                {
                    this.ParentDocumentControl.ControlsManager.SelectionController.UpdateSelection(this, Control.ModifierKeys);
                }

                // Draws the frame right away instead of waiting for the next paint.
                using (Graphics g = this.CreateGraphics())
                {
                    ControlPaint.DrawFocusRectangle(g, new Rectangle(0, 0, this.Width, this.Height));
                }
            }

            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Repaints so OnPaint, now seeing no focus, leaves the frame out.
            this.Refresh();

            base.OnLostFocus(e);
        }

        /// <summary>
        /// Arrow keys are handled only while there is a primary selection and it is a page tile;
        /// everything else falls through to the base.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (this.ParentDocumentControl.ControlsManager.SelectionController.PrimarySelection != null)
            {
                if ((keyData & Keys.Left) == Keys.Left || keyData == Keys.Up || keyData == Keys.Right || (keyData & Keys.Down) == Keys.Down)
                {
                    bool down = keyData == Keys.Right || keyData == Keys.Down;

                    if (this.ParentDocumentControl.ControlsManager.SelectionController.PrimarySelection is PageControl)
                    {
                        if (keyData == Keys.Right || keyData == Keys.Left)
                        {// select next/previous page if first or last page.
                            // Left on the first page, or Right on the last, leaves this document's
                            // pages: the batch view's SelectNextPage gets the direction.
                            if (((this == this.ParentDocumentControl.Pages[0]) && !down) ||
                                ((this == this.ParentDocumentControl.Pages[this.ParentDocumentControl.Pages.Count - 1]) && down))
                            {
                                this.ParentDocumentControl.BatchView.SelectNextPage(down);
                                return true;
                            }
                            else
                            {
                                // Otherwise focus moves to the neighbouring tile, whose OnGotFocus
                                // updates the selection. For a tile at index 2, Right focuses
                                // index 3 and Left index 1.
                                int thisPageIndex = this.getThisPageIndex();
                                if (down)
                                {
                                    this.ParentDocumentControl.Pages[++thisPageIndex].Focus();
                                }
                                else
                                {
                                    this.ParentDocumentControl.Pages[--thisPageIndex].Focus();
                                }
                                return true;
                            }
                        }
                        else if (keyData == Keys.Up || keyData == Keys.Down)
                        {
                            // Up and Down go to the batch view with this tile and the direction.
                            this.ParentDocumentControl.BatchView.SelectNextPageInColumn(this, down);
                            return true;
                        }
                    }
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            if (this.ParentDocumentControl != null)
            {
                // A double click narrows the selection to this tile alone; clearing first means
                // UpdateSelection starts from nothing.
                this.ParentDocumentControl.ControlsManager.SelectionController.Clear();

                this.ParentDocumentControl.ControlsManager.SelectionController.UpdateSelection(this, Control.ModifierKeys);

                this.Refresh();
            }

            base.OnDoubleClick(e);
        }

        private int getThisPageIndex()
        {
            // Linear search by reference; returns -1 when this tile is not among its parent's
            // pages.
            for (int i = 0; i < this.ParentDocumentControl.Pages.Count; i++)
            {
                if (this.ParentDocumentControl.Pages[i] == this)
                {
                    return i;
                }
            }
            return -1;
        }

        internal DocumentControl DocumentControl
        {
            get;
            set;
        }

        private void updateSize()
        {
            // The tile size is the thumbnail box plus padding, with both label heights added
            // below. With the 64 x 64 default, padding 1 on each side and the designer's 15-pixel
            // labels, that is 64 + 2 = 66 wide and 64 + 15 + 15 + 2 = 96 high.
            Size pageSize = new Size(this._thumbnailSize.Width + this.Padding.Horizontal, this._thumbnailSize.Height + this._pageError.Height + this._pageTypeName.Height + this.Padding.Vertical);

            if (this._pageThumbnailImage != null)
            {
                // With an image, the border panel stops filling and is fitted to the image's
                // aspect ratio; without one it fills the free space.
                this._pictureBorderPanel.Dock = DockStyle.None;
                updatePageImageSizeAndLocation();
            }
            else
            {
                this._pictureBorderPanel.Dock = DockStyle.Fill;
            }

            // Size is assigned only on change, avoiding a needless layout.
            if (this.Size != pageSize)
            {
                this.Size = pageSize;
            }
        }

        /// <summary>
        /// Fits the image into the thumbnail box, keeping its aspect ratio, and centres it along
        /// the shorter side. For a 64 x 64 box, a 200 x 100 image gives 64 x 32 at Y = 16, and a
        /// 100 x 200 image gives 32 x 64 at X = 16. A square image fills the box.
        /// </summary>
        private void updatePageImageSizeAndLocation()
        {
            Size pictureSize = this._thumbnailSize;
            Point pictureLocation = new Point();
            if (_pageThumbnailImage.Width > _pageThumbnailImage.Height)
            {
                pictureSize.Height = (int)(pictureSize.Height * (((float)_pageThumbnailImage.Height) / (float)_pageThumbnailImage.Width));
                pictureLocation.X = 0;
                pictureLocation.Y = (this._thumbnailSize.Height - pictureSize.Height) / 2;
            }
            else
            {
                pictureSize.Width = (int)(pictureSize.Width * (((float)_pageThumbnailImage.Width) / (float)_pageThumbnailImage.Height));
                pictureLocation.Y = 0;
                pictureLocation.X = (this._thumbnailSize.Width - pictureSize.Width) / 2;
            }

            this._pictureBorderPanel.Size = pictureSize;
            this._pictureBorderPanel.Location = pictureLocation;
        }

        /// <summary>
        /// Builds a drag cursor from the thumbnail stretched to the image panel's size, with a
        /// silver one-pixel frame, on a transparent bitmap.
        /// </summary>
        private Cursor getCursor(DragDropEffects effect, Point mousePoint)
        {
            Cursor resultCursor = null;

            Size cursorThumbSize = new Size(64, 64);
            if (this.ThumbnailImage.Width > this.ThumbnailImage.Height)
            {
                cursorThumbSize.Height = (int)(cursorThumbSize.Height * (((float)this.ThumbnailImage.Height) / (float)this.ThumbnailImage.Width));
            }
            else
            {
                cursorThumbSize.Width = (int)(cursorThumbSize.Width * (((float)this.ThumbnailImage.Width) / (float)this.ThumbnailImage.Height));
            }

            // The pointer is drawn by CursorProvider: under X11 a cursor handle can't be made an icon.
            Rectangle cursorRect = new Rectangle(mousePoint, SystemInformation.CursorSize);
            Rectangle controlRect = this._pictureFlowLayoutPanel.ClientRectangle;
            // The bitmap covers both the panel and a cursor placed at mousePoint. For a 66 x 66
            // panel and a 32 x 32 cursor at (50, 50), the bitmap is 82 x 82.
            Rectangle totalRect = Rectangle.Union(cursorRect, controlRect);
            using (Bitmap cursorBitmap = new Bitmap(totalRect.Width, totalRect.Height))
            {
                using (Graphics cursorBitmapGraphic = Graphics.FromImage(cursorBitmap))
                {
                    cursorBitmapGraphic.Clear(Color.Transparent);
                    using (Image thumnbImage = this.ThumbnailImage.GetThumbnailImage(this._pictureFlowLayoutPanel.Width, this._pictureFlowLayoutPanel.Height, null, IntPtr.Zero))
                    {
                        cursorBitmapGraphic.DrawImage(thumnbImage, 0, 0, this._pictureFlowLayoutPanel.Width, this._pictureFlowLayoutPanel.Size.Height);

                        Rectangle borderRect = new Rectangle(0, 0, this._pictureFlowLayoutPanel.Width - 1, this._pictureFlowLayoutPanel.Height - 1);
                        cursorBitmapGraphic.DrawRectangle(Pens.Silver, borderRect);
                    }
                }

                // The effect and mouse point go to CursorProvider, and the bitmap is disposed once
                // CreateCursor returns.
                resultCursor = CursorProvider.CreateCursor(effect, controlRect, cursorBitmap, mousePoint.X, mousePoint.Y);
            }

            return resultCursor;
        }

        private void connectAssemblingErrorControl(AssemblingErrorControl control)
        {
            // Error controls cover part of the image panel, so their mouse and double-click events
            // are routed to the panel's handlers; disconnectAssemblingErrorControl must remove
            // exactly these four.
            control.MouseDown += assemblingErrorControl_MouseDown;
            control.MouseMove += errorControl_MouseMove;
            control.MouseUp += errorControl_MouseUp;
            control.DoubleClick += doubleClickHandler;
        }

        private void disconnectAssemblingErrorControl(AssemblingErrorControl control)
        {
            control.MouseDown -= assemblingErrorControl_MouseDown;
            control.MouseMove -= errorControl_MouseMove;
            control.MouseUp -= errorControl_MouseUp;
            control.DoubleClick -= doubleClickHandler;
        }

        private void assemblingErrorControl_MouseDown(object sender, MouseEventArgs e)
        {
            AssemblingErrorControl control = sender as AssemblingErrorControl;
            if (control != null)
            {
                // Converts the error control's coordinates to image panel coordinates, so the drag
                // rectangle lands where the panel's own mouse-down would put it.
                Point newLocation = this._pictureFlowLayoutPanel.PointToClient(control.PointToScreen(e.Location));
                MouseEventArgs newArgs = new MouseEventArgs(e.Button, e.Clicks, newLocation.X, newLocation.Y, e.Delta);
                mouseDownHandler(this, newArgs);
            }
        }

        private void errorControl_MouseUp(object sender, MouseEventArgs e)
        {
            this.picturePanel_MouseUp(sender, e);
        }

        private void errorControl_MouseMove(object sender, MouseEventArgs e)
        {
            this.picturePanel_MouseMove(sender, e);
        }

        private void mouseDownHandler(object sender, MouseEventArgs e)
        {
            Size dragSize = SystemInformation.DragSize;

            // Shift extends the selection as a range through the batch view. Otherwise Select
            // focuses this tile, and OnGotFocus updates the selection.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                this.ParentDocumentControl.BatchView.SelectControlsRange(this);
            }
            else
            {
                this.Select();
            }

            // Arms a drag with a DragSize rectangle centred on the press point. If DragSize is 4 x
            // 4 and the press is at (10, 10), the rectangle is (8, 8, 4, 4), and leaving it starts
            // the drag.
            this._dragStartCriteriaRectangle = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
            this._dragStartPoint = e.Location;
        }

        private void picturePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Point mousePoint = new Point(e.X, e.Y);
                // A drag starts only with the left button held, a drag armed and the pointer
                // outside the rectangle.
                if (this._dragStartCriteriaRectangle != Rectangle.Empty && !this._dragStartCriteriaRectangle.Contains(mousePoint))
                {
                    try
                    {
                        // Cursors are rebuilt for every drag from the drag start point; without a
                        // thumbnail they stay null.
                        this._pageMoveCursor = null;
                        this._pageCopyCursor = null;
                        this._pageNoDropCursor = null;
                        if (this.ThumbnailImage != null)
                        {
                            this._pageMoveCursor = getCursor(DragDropEffects.Move, this._dragStartPoint);
                            this._pageCopyCursor = getCursor(DragDropEffects.Copy, this._dragStartPoint);
                            this._pageNoDropCursor = getCursor(DragDropEffects.None, this._dragStartPoint);
                        }
                    }
                    finally
                    {
                        // The drag runs in the finally, so it starts even if building a cursor
                        // throws. DoDragDrop blocks until the drop ends, so the cursors can be
                        // disposed right after it. The payload is the whole selection, not only
                        // this tile, and only Move is allowed.
                        Cursor.Current = _pageMoveCursor ?? Cursor.Current;
                        this._pictureFlowLayoutPanel.DoDragDrop(this.ParentDocumentControl.ControlsManager.GetDragItemsFromSelection(), DragDropEffects.Move);
                        if (this._pageMoveCursor != null)
                        {
                            this._pageMoveCursor.Dispose();
                        }
                        if (this._pageCopyCursor != null)
                        {
                            this._pageCopyCursor.Dispose();
                        }
                        if (this._pageNoDropCursor != null)
                        {
                            this._pageNoDropCursor.Dispose();
                        }
                    }
                }
            }
        }

        private void picturePanel_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // An exact Copy effect shows the copy cursor, any effect containing Move shows the
            // move cursor, and anything else shows the no-drop cursor. Default cursors are used
            // when none were built.
            if (e.Effect == DragDropEffects.Copy)
            {
                Cursor.Current = this._pageCopyCursor;
            }
            else if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                Cursor.Current = this._pageMoveCursor;
            }
            else
            {
                Cursor.Current = this._pageNoDropCursor;
            }
            e.UseDefaultCursors = this._pageMoveCursor == null;
        }

        private void picturePanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button disarms the drag.
            this._dragStartCriteriaRectangle = Rectangle.Empty;
        }

        private void doubleClickHandler(object sender, EventArgs e)
        {
            // The child labels, the image panel and the error controls forward double clicks here,
            // so the whole tile reacts as one.
            OnDoubleClick(e);
        }

        protected void OnHandleEventsChanged()
        {
            // Only switching events back on refreshes; switching them off leaves the labels as
            // they are.
            if (HandleEvents)
            {
                RefreshContent();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing with a components container, error controls still on the panel are
            // unhooked before the container is disposed.
            if (disposing && (components != null))
            {
                if (_pictureFlowLayoutPanel != null)
                {
                    foreach (Control control in _pictureFlowLayoutPanel.Controls)
                    {
                        if (control is AssemblingErrorControl)
                        {
                            this.disconnectAssemblingErrorControl((AssemblingErrorControl)control);
                        }
                    }
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _pageError;
        private System.Windows.Forms.Label _pageTypeName;
        private System.Windows.Forms.FlowLayoutPanel _pictureFlowLayoutPanel;
        private System.Windows.Forms.Panel _pictureBorderPanel;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._pageError = new System.Windows.Forms.Label();
            this._pageTypeName = new System.Windows.Forms.Label();
            this._pictureFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._pictureBorderPanel = new System.Windows.Forms.Panel();
            this._pictureBorderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pageError
            // 
            this._pageError.AutoEllipsis = true;
            this._pageError.BackColor = System.Drawing.Color.Transparent;
            this._pageError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pageError.Location = new System.Drawing.Point(1, 185);
            this._pageError.Name = "_pageError";
            this._pageError.Padding = new System.Windows.Forms.Padding(0);
            this._pageError.Size = new System.Drawing.Size(214, 15);
            this._pageError.TabIndex = 0;
            this._pageError.Text = "pageError";
            this._pageError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._pageError.DoubleClick += new System.EventHandler(this.doubleClickHandler);
            this._pageError.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDownHandler);
            // 
            // _pageTypeName
            // 
            this._pageTypeName.AutoEllipsis = true;
            this._pageTypeName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pageTypeName.Location = new System.Drawing.Point(1, 170);
            this._pageTypeName.Name = "_pageTypeName";
            this._pageTypeName.Padding = new System.Windows.Forms.Padding(0);
            this._pageTypeName.Size = new System.Drawing.Size(214, 15);
            this._pageTypeName.TabIndex = 1;
            this._pageTypeName.Text = "pageTypeName";
            this._pageTypeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._pageTypeName.DoubleClick += new System.EventHandler(this.doubleClickHandler);
            this._pageTypeName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDownHandler);
            // 
            // _pictureFlowLayoutPanel
            // 
            this._pictureFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this._pictureFlowLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this._pictureFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pictureFlowLayoutPanel.Location = new System.Drawing.Point(1, 1);
            this._pictureFlowLayoutPanel.MinimumSize = new System.Drawing.Size(32, 32);
            this._pictureFlowLayoutPanel.Name = "_pictureFlowLayoutPanel";
            this._pictureFlowLayoutPanel.Size = new System.Drawing.Size(212, 167);
            this._pictureFlowLayoutPanel.TabIndex = 2;
            this._pictureFlowLayoutPanel.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.picturePanel_GiveFeedback);
            this._pictureFlowLayoutPanel.DoubleClick += new System.EventHandler(this.doubleClickHandler);
            this._pictureFlowLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDownHandler);
            this._pictureFlowLayoutPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picturePanel_MouseMove);
            this._pictureFlowLayoutPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picturePanel_MouseUp);
            // 
            // _pictureBorderPanel
            // 
            this._pictureBorderPanel.BackColor = System.Drawing.Color.Silver;
            this._pictureBorderPanel.Controls.Add(this._pictureFlowLayoutPanel);
            this._pictureBorderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pictureBorderPanel.Location = new System.Drawing.Point(1, 1);
            this._pictureBorderPanel.Margin = new System.Windows.Forms.Padding(0);
            this._pictureBorderPanel.Name = "_pictureBorderPanel";
            this._pictureBorderPanel.Padding = new System.Windows.Forms.Padding(1);
            this._pictureBorderPanel.Size = new System.Drawing.Size(214, 169);
            this._pictureBorderPanel.TabIndex = 0;
            // 
            // PageControl
            // 
            this.Controls.Add(this._pictureBorderPanel);
            this.Controls.Add(this._pageTypeName);
            this.Controls.Add(this._pageError);
            this.Name = "PageControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(216, 201);
            this._pictureBorderPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Text colour of a mismatched key value; the Selected setter leaves this colour in place.
        /// </summary>
        private static readonly Color _keyValueMismatchErrorTextColor = Color.Red;


        #endregion Component Designer generated code

    }
}
