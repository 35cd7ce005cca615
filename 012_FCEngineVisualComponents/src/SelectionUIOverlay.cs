/*
 * Transparent control laid over the designer surface that draws selection glyphs for block
 * regions, routes mouse and drag input, and runs rubber-band selection against the host's
 * ISelectionService. Once the host raises LoadComplete, glyphs for every IBlockRegion in the
 * container are cached in _blockGlyphs. Each SelectionChanged then rebuilds the glyphs of blocks
 * whose selection state changed and invalidates their old and new bounds. A mouse press goes first
 * to the glyph under it, and that glyph then gets the move, up and drag events until release;
 * otherwise the press selects the smallest block under the point or starts a rubber band. While
 * the band is dragged, its frame is drawn and erased with XOR, blocks wholly inside it are added
 * to the selection, and selected blocks outside it are removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms.VisualStyles;

namespace FCEngine.VisualComponents
{
    internal class SelectionUIOverlay : Control, ISelectionUIOverlayService
    {
        /// <summary>
        /// Holds designer-created components; it is only disposed here.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Events

        /// <summary>
        /// Raised on every mouse move while a rubber band is active, not just once, and always with
        /// the start point converted to screen coordinates.
        /// </summary>
        public event EventHandler<SelectionStartedEventArgs> SelectionStarted;

        /// <summary>
        /// Raised with a null sender when the rubber band is released.
        /// </summary>
        public event EventHandler SelectionCompleted;

        /// <summary>
        /// The sender passed to handlers is the double-clicked block region, not the overlay.
        /// </summary>
        public event EventHandler RegionDoubleClick;

        /// <summary>
        /// The sender passed to handlers is the clicked block region; it is raised on mouse down
        /// before the selection changes.
        /// </summary>
        public event System.EventHandler RegionClick;

        #endregion Events

        #region Properties

        /// <summary>
        /// The overlay's top-left corner in screen coordinates, or Point.Empty while it has no
        /// parent.
        /// </summary>
        public Point LocationOnScreen
        {
            get
            {
                if (this.Parent == null)
                {
                    return Point.Empty;
                }
                return this.Parent.PointToScreen(this.Location);
            }
        }

        #endregion Properties

        #region Private Fields

        /// <summary>
        /// Looked up from the host on each access, so it can be null if the host offers no
        /// selection service.
        /// </summary>
        private ISelectionService SelectionService
        {
            get { return this._host.GetService(typeof (ISelectionService)) as ISelectionService; }
        }


        /// <summary>
        /// Client point where the left button was pressed on empty space or a page region; non-null
        /// means a rubber band is in progress.
        /// </summary>
        private Point? _selectionStartedPoint = null;
        /// <summary>
        /// Last band frame drawn with XOR, in client coordinates; Empty means no frame is on screen
        /// to erase.
        /// </summary>
        private Rectangle _previousFrameRectangle;
        /// <summary>
        /// Glyph hit on mouse down; it receives the following move, up, drag-over and drop events,
        /// and it is cleared in OnMouseUp.
        /// </summary>
        private Glyph _mouseDownGlyph;
        /// <summary>
        /// Host supplying services, designers and the component container; it is set by the
        /// parameterized constructor, and most methods dereference it.
        /// </summary>
        public IDesignerHost _host;
        /// <summary>
        /// Selection seen at the last SelectionChanged, used to find the blocks that have since
        /// been deselected.
        /// </summary>
        private System.Collections.ICollection _previousSelection = null;

        /// <summary>
        /// One entry per IBlockRegion in the container, filled by loadGlyphs after the host load
        /// completes; it stays empty until then.
        /// </summary>
        private Dictionary<IBlockRegion, GlyphSelectionItem> _blockGlyphs = new Dictionary<IBlockRegion, GlyphSelectionItem>();

        /// <summary>
        /// Glyphs built by a block's designer for SelctionType, kept together so a change of state
        /// can be detected and the old bounds invalidated.
        /// </summary>
        private class GlyphSelectionItem
        {
            public GlyphCollection Glyphs { get; set; }

            public GlyphSelectionType SelctionType { get; set; }
        }
        #endregion Private Fields

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SelectionUIOverlay
            // 
            this.AllowDrop = true;
            this.Name = "SelectionUIOverlay";
            this.ResumeLayout(false);

        }

        #region Constructors

        /// <summary>
        /// TabStop is set, but the Selectable style below still keeps the overlay from receiving
        /// focus.
        /// </summary>
        public SelectionUIOverlay()
        {
            this.InitializeComponent();
            TabStop = true;
            // Mono scrolls a view to the top of its active control when that is larger than the
            // view, so the overlay, as large as the document, never takes the focus.
            SetStyle(ControlStyles.Selectable, false);
        }

        /// <summary>
        /// Glyphs cannot be built until the designers exist, so loading waits for the host's
        /// LoadComplete event.
        /// </summary>
        public SelectionUIOverlay(IDesignerHost hostDesigner) : this()
        {
            if (hostDesigner == null)
            {
                throw new ArgumentNullException(nameof(hostDesigner));
            }
            this._host = hostDesigner;
            this._host.LoadComplete += host_LoadComplete;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Rebuilds each block's glyphs for its current selection type without invalidating, so a
        /// repaint must follow for the change to show.
        /// </summary>
        public void UpdateBlockGlyphs()
        {
            foreach (var blockGlyphPair in this._blockGlyphs)
            {
                var blockDesigner = this._host.GetDesigner(blockGlyphPair.Key) as BlockDesigner;
                if (blockDesigner != null)
                {
                    blockGlyphPair.Value.Glyphs = blockDesigner.GetGlyphs(blockGlyphPair.Value.SelctionType);
                }
            }
        }

		/// <summary>
		/// Applies the scale to every block that has a BlockDesigner, then rebuilds its glyphs
		/// because their bounds depend on that scale.
		/// </summary>
		public void SetBlocksScale(float scale)
		{
			foreach (var blockGlyphPair in this._blockGlyphs)
			{
				var blockDesigner = this._host.GetDesigner(blockGlyphPair.Key) as BlockDesigner;
				if (blockDesigner != null)
				{
					blockDesigner.Block.Scale = scale;
					blockGlyphPair.Value.Glyphs = blockDesigner.GetGlyphs(blockGlyphPair.Value.SelctionType);
				}
			}
		}

        /// <summary>
        /// Starts a move drag of the component; the glyph pressed earlier then receives the
        /// overlay's drag-over and drop events.
        /// </summary>
        public void DoDragDrop(object component, Point dragStartPoint)
        {
            this.DoDragDrop(component, DragDropEffects.Move | DragDropEffects.Scroll);
        }

        /// <summary>
        /// Draws a rectangle outline, given in the overlay's coordinates, with XOR, so a second call
        /// with the same arguments erases it. ControlPaint does it on Mono, where gdi32/user32 are
        /// missing; it takes screen coordinates.
        /// </summary>
        public void DrawReversableFrame(Rectangle rectangle, Color backColor, FrameStyle style)
        {
            ControlPaint.DrawReversibleFrame(RectangleToScreen(rectangle), backColor, style);
        }

        /// <summary>
        /// Ignores blocks without a cached entry, because updateBlockGlyphs indexes _blockGlyphs
        /// directly and would throw for them.
        /// </summary>
        public void UpdateBlockRegionGlyphs(IBlockRegion blockRegion)
        {
            GlyphSelectionItem glyphSelectionItem;
            if (this._blockGlyphs.TryGetValue(blockRegion, out glyphSelectionItem))
            {
                this.updateBlockGlyphs(blockRegion, glyphSelectionItem.SelctionType);
            }
        }

        #endregion Public Methods

        #region Protected Methods


        /// <summary>
        /// Mono has no transparent windows, so the overlay, laid exactly over the root panel, paints
        /// the panel's page images itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Without a host root control nothing is painted here, not even a background clear.
            Control root = this._host == null ? null : this._host.RootComponent as Control;
            if (root != null)
            {
                pevent.Graphics.Clear(root.BackColor);
                foreach (Control control in root.Controls)
                {
                    var page = control as PageImageControl;
                    // Pages outside the clip rectangle are skipped so small invalidations stay
                    // cheap.
                    if (page != null && page.Bounds.IntersectsWith(pevent.ClipRectangle))
                    {
                        page.DrawPage(pevent.Graphics);
                    }
                }
            }
        }

        protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
        {
            // always use our cursors, don't allow win forms control to use their cursors.
            gfbevent.UseDefaultCursors = false;
            base.OnGiveFeedback(gfbevent);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20;     // turn on WS_EX_TRANSPARENT 
                return cp;
            }
        }


        /// <summary>
        /// Does nothing when there are no subscribers, so the screen conversion is only done when
        /// needed.
        /// </summary>
        protected void OnSelectionStarted(Point selectionStartPoint)
        {
            if (this.SelectionStarted != null)
            {
                selectionStartPoint = PointToScreen(selectionStartPoint);
                this.SelectionStarted(this, new SelectionStartedEventArgs(selectionStartPoint));
            }
        }

        protected void OnSelectionCompleted()
        {
            if (this.SelectionCompleted != null)
            {
                this.SelectionCompleted(null, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles a press in order: the glyph under the point, then the region click event, then
        /// the selection change or the start of a rubber band.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);

            // test which glyph was hit.
            this.hitTestPoint(point, out _mouseDownGlyph);

            if (_mouseDownGlyph != null)
            {
                // A behavior returning true takes the press entirely, and neither the selection
                // nor base.OnMouseDown runs.
                if (_mouseDownGlyph.Behavior.OnMouseDown(_mouseDownGlyph, e.Button, e.Location))
                {
                    return;
                }
            }

            // Picks the smallest block under the point, so a nested block is chosen over its
            // enclosing one.
            var hitComponent = this.getComponentAtPoint(point);
            if (hitComponent != null)
            {
                var blockRegion = hitComponent as IBlockRegion;
                if (blockRegion != null)
                {
                    OnRegionClick(blockRegion);
                }
            }

            // no glyph was hit, so see if we can select a control
            if (SelectionService != null)
            {
                // Page regions act like empty space: they select the root and may start a band
                // instead of being selected themselves.
                if (hitComponent != null && !(hitComponent is PageBlockRegion))
                {
                    SelectionService.SetSelectedComponents(new[] { hitComponent }, SelectionTypes.Click);
                }
                else
                {
                    // no component was hit, so it's a selection rectangle
                    SelectionService.SetSelectedComponents(new[] { _host.RootComponent }, SelectionTypes.Replace);
                    // Only the left button starts a band; a right press still selects the root so
                    // that OnMouseUp can show the context menu.
                    if (e.Button == MouseButtons.Left)
                    {
                        // start a selection rectangle
                        _selectionStartedPoint = point;

                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            // EventArgs has no location here, so the current cursor position is converted to
            // client coordinates.
            Point mouseClientCoords = this.PointToClient(MousePosition);
            IBlockRegion block = this.getComponentAtPoint(mouseClientCoords) as IBlockRegion;
            if (block != null)
            {
                OnRegionDoubleClick(block);
            }
            base.OnDoubleClick(e);
        }

        protected virtual void OnRegionClick(IBlockRegion blockRegion)
        {
            System.EventHandler handler = this.RegionClick;
            if (handler != null) handler(blockRegion, EventArgs.Empty);
        }

        protected virtual void OnRegionDoubleClick(IBlockRegion blockRegion)
        {
            System.EventHandler handler = this.RegionDoubleClick;
            if (handler != null) handler(blockRegion, EventArgs.Empty);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// Move events go first to the pressed glyph, then to any glyph under the cursor (which
        /// also sets the cursor), and only then to the rubber band.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_mouseDownGlyph != null)
            {
                if (_mouseDownGlyph.Behavior.OnMouseMove(_mouseDownGlyph, e.Button, e.Location))
                {
                    return;
                }
            }

            Glyph hitGlyph = null;
            if (this.hitTestPoint(e.Location, out hitGlyph))
            {
                if (hitGlyph.Behavior.OnMouseMove(hitGlyph, e.Button, e.Location))
                {
                    return;
                }
            }

            if (this._selectionStartedPoint.HasValue)
            {
                OnSelectionStarted(_selectionStartedPoint.Value);


                // XOR-erases the frame drawn on the previous move before the new one is computed.
                if (_previousFrameRectangle != System.Drawing.Rectangle.Empty)
                {
                    DrawReversableFrame(_previousFrameRectangle, BackColor, FrameStyle.Dashed);
                }

                Point point = e.Location;
                // The size may be negative when dragging up or left; normalizeRect fixes this
                // before containment is tested.
                _previousFrameRectangle = new Rectangle(_selectionStartedPoint.Value.X, _selectionStartedPoint.Value.Y,
                                                         point.X - _selectionStartedPoint.Value.X,
                                                         point.Y - _selectionStartedPoint.Value.Y);

                normalizeRect(ref _previousFrameRectangle);
                // Runs while no frame is on screen, because it repaints at once and an XOR frame
                // left there would be painted over and later erased wrongly.
                applySelection();


                // A zero-size band (cursor back on the start point) equals Empty, so it is neither
                // drawn nor erased.
                if (_previousFrameRectangle != System.Drawing.Rectangle.Empty)
                {
                    DrawReversableFrame(_previousFrameRectangle, BackColor, FrameStyle.Dashed);
                }
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// The finally block clears the pressed glyph on every path, including an early return;
        /// base.OnMouseUp is skipped when a glyph behavior takes the release.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                if (this._mouseDownGlyph != null &&
                    this._mouseDownGlyph.Behavior.OnMouseUp(this._mouseDownGlyph, e.Button))
                {
                    return;
                }
                // Ends a rubber band: erases the last frame and resets both fields, so the next
                // move draws nothing.
                if (this._selectionStartedPoint != null)
                {
                    if (this._previousFrameRectangle != System.Drawing.Rectangle.Empty)
                    {
                        DrawReversableFrame(this._previousFrameRectangle, this.BackColor, FrameStyle.Dashed);
                    }
                    this._selectionStartedPoint = null;
                    this._previousFrameRectangle = System.Drawing.Rectangle.Empty;
                    OnSelectionCompleted();
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // Right-click on a block asks its designer for the menu; anywhere else, the
                    // host's menu command service shows the general context menu at the screen
                    // point.
                    var hitComponent = this.getComponentAtPoint(e.Location);
                    Point screenPoint = this.PointToScreen(e.Location);

                    if (hitComponent != null)
                    {
                        var blockDesigner = this._host.GetDesigner(hitComponent) as BlockDesigner;
                        if (blockDesigner != null)
                        {
                            blockDesigner.OnContextMenu(screenPoint.X, screenPoint.Y);
                        }
                    }
                    else
                    {
                        // Check to see if the service exists & bring up the context menu
                        IMenuCommandService menuService =
                            (IMenuCommandService) this._host.GetService(typeof (IMenuCommandService));
                        if (menuService != null)
                        {
                            var cmdId = new ContextMenuGroupID();
                            menuService.ShowContextMenu(cmdId, screenPoint.X, screenPoint.Y);
                        }
                    }
                }
            }
            finally
            {
                this._mouseDownGlyph = null;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Only forwarded to the glyph pressed before the drag; base.OnDragOver is not called.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if (_mouseDownGlyph != null)
            {
                _mouseDownGlyph.Behavior.OnDragOver(_mouseDownGlyph, drgevent);
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (_mouseDownGlyph != null)
            {
                _mouseDownGlyph.Behavior.OnDragDrop(_mouseDownGlyph, drgevent);
                // After the drop the glyph behavior is told that capture ended, so it can clean up
                // its drag state.
                _mouseDownGlyph.Behavior.OnLoseCapture(_mouseDownGlyph, drgevent);
            }
            base.OnDragDrop(drgevent);
        }

        /// <summary>
        /// Paints the cached glyphs of all blocks, including NotSelected ones, above the page
        /// images drawn by OnPaintBackground.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.SelectionService != null)
            {
                foreach (var blockGlyphPair in this._blockGlyphs)
                {
                    foreach (Glyph glyph in blockGlyphPair.Value.Glyphs)
                    {
                        glyph.Paint(e);
                    }
                }
            }
            base.OnPaint(e);
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Only glyphs of the primary selection are tested; grab handles are tested before other
        /// glyphs, so a resize handle wins where they overlap.
        /// </summary>
        private bool hitTestPoint(Point pt, out Glyph hitGlyph)
        {
            hitGlyph = null;

            ISelectionService selSvc = _host.GetService(typeof (ISelectionService)) as ISelectionService;

            foreach (var block in this._blockGlyphs)
            {
                // Reference comparison between the region key and the primary selection object.
                if ((object) block.Key == selSvc.PrimarySelection)
                {
                    var nonSizingGlyphs = new List<Glyph>();
                    foreach (Glyph glyph in block.Value.Glyphs)
                    {
                        if ((glyph as GrabHandleGlyph) != null)
                        {
                            if (hitTestGyph(glyph, pt))
                            {
                                hitGlyph = glyph;
                                return true;
                            }
                        }
                        else
                        {
                            nonSizingGlyphs.Add(glyph);
                        }
                    }
                    foreach (Glyph glyph in nonSizingGlyphs)
                    {
                        if (this.hitTestGyph(glyph, pt))
                        {
                            hitGlyph = glyph;
                            return true;
                        }
                    }
                }
            }


            // With no glyph hit, the cursor a previous hit set is reset to the default.
            Cursor = System.Windows.Forms.Cursors.Default;
            return false;
        }

        /// <summary>
        /// Subscribes to selection changes and caches initial NotSelected glyphs once designers
        /// exist.
        /// </summary>
        private void host_LoadComplete(object sender, EventArgs e)
        {
            var selSvc = _host.GetService(typeof (ISelectionService)) as ISelectionService;

            if (selSvc != null)
            {
                selSvc.SelectionChanged += selectionservice_SelectionChanged;
            }
            loadGlyphs();
        }

        /// <summary>
        /// Promotes or demotes each selected block to SelectedPrimary or Selected and marks blocks
        /// that left the selection NotSelected, rebuilding glyphs only when the state actually
        /// changes.
        /// </summary>
        private void selectionservice_SelectionChanged(object sender, EventArgs e)
        {
            var selectionService = _host.GetService(typeof (ISelectionService)) as ISelectionService;
            if (selectionService != null)
            {
                ArrayList previousSelection = null;
                if (_previousSelection != null)
                {
                    // A copy is used so that removing still-selected components leaves only those
                    // that left the selection.
                    previousSelection = new ArrayList(_previousSelection);
                }
                var selectedComponents = selectionService.GetSelectedComponents();
                // The current collection is kept so that the next change can compare against it.
                _previousSelection = selectedComponents;

                foreach (IComponent component in selectedComponents)
                {
                    var blockRegion = component as IBlockRegion;
                    if (blockRegion != null && this._blockGlyphs.ContainsKey(blockRegion))
                    {
                        var glyphItem = this._blockGlyphs[blockRegion];
                        if (selectionService.PrimarySelection == component)
                        {
                            if (glyphItem.SelctionType != GlyphSelectionType.SelectedPrimary)
                                updateBlockGlyphs(blockRegion, GlyphSelectionType.SelectedPrimary);
                        }
                        else if (glyphItem.SelctionType != GlyphSelectionType.Selected)
                        {
                            updateBlockGlyphs(blockRegion, GlyphSelectionType.Selected);
                        }

                        if (previousSelection != null && previousSelection.Contains(component))
                        {
                            previousSelection.Remove(component);
                        }

                    }
                }

                // On the first change previousSelection is null, so nothing is demoted.
                if (previousSelection != null)
                {
                    foreach (IComponent component in previousSelection)
                    {
                        var blockRegion = component as IBlockRegion;
                        if (blockRegion != null && this._blockGlyphs.ContainsKey(blockRegion))
                        {
                            updateBlockGlyphs(blockRegion, GlyphSelectionType.NotSelected);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Invalidates the union of the old and new glyph bounds, so old handles are erased and new
        /// ones drawn. The overlay paints what lies under it, so only the overlay is invalidated.
        /// </summary>
        private void updateBlockGlyphs(IBlockRegion blockRegion, GlyphSelectionType glyphSelectionType)
        {
            // Blocks without a BlockDesigner keep their old glyphs and state unchanged.
            var blockDesigner = this._host.GetDesigner(blockRegion) as BlockDesigner;
            if (blockDesigner != null)
            {
                using (Region region = new Region(System.Drawing.Rectangle.Empty))
                {
                    var glyphs = this._blockGlyphs[blockRegion].Glyphs;

                    foreach (Glyph glyph in glyphs)
                    {
                        region.Union(glyph.Bounds);
                    }


                    glyphs = blockDesigner.GetGlyphs(glyphSelectionType);
                    foreach (Glyph glyph in glyphs)
                    {
                        region.Union(glyph.Bounds);
                    }

                    // Replaces the entry, so the cached SelctionType now matches the glyphs just
                    // built.
                    this._blockGlyphs[blockRegion] = new GlyphSelectionItem
                    {
                        Glyphs = glyphs,
                        SelctionType = glyphSelectionType
                    };

                    this.Invalidate(region);
                }
            }
        }

        /// <summary>
        /// Uses a BlockDesigner for every IBlockRegion and starts all blocks as NotSelected;
        /// existing keys make Add throw, so it is meant to run once.
        /// </summary>
        private void loadGlyphs()
        {
            foreach (IComponent component in this._host.Container.Components)
            {
                var blockRegion = component as IBlockRegion;
                if (blockRegion != null)
                {
                    var blockDesigner = this._host.GetDesigner(blockRegion) as BlockDesigner;
                    GlyphCollection glyphs = blockDesigner.GetGlyphs(GlyphSelectionType.NotSelected);

                    this._blockGlyphs.Add(blockRegion, new GlyphSelectionItem
                    {
                        Glyphs = glyphs,
                        SelctionType = GlyphSelectionType.NotSelected
                    });
                }
            }
        }

        /// <summary>
        /// A non-null cursor from the glyph means a hit; that cursor is applied to the overlay at
        /// once.
        /// </summary>
        private bool hitTestGyph(Glyph glyph, Point point)
        {
            Cursor cursor = glyph.GetHitTest(point);
            if (cursor != null)
            {
                Cursor = cursor;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates the selection to match the band, gathering the glyph bounds of blocks whose
        /// state changed into one region and repainting that region synchronously.
        /// </summary>
        private void applySelection()
        {

            if (this.SelectionService != null)
            {
                using (Region region = new Region(System.Drawing.Rectangle.Empty))
                {
                    foreach (IComponent component in this._host.Container.Components)
                    {
                        var compositeBlockRegion = component as CompositeBlockRegion;
                        if (compositeBlockRegion != null)
                        {
                            // Composite blocks are tested against the container's bounding
                            // rectangle of their engine block, which is only available from a
                            // DesignComponentContainer.
                            var container = this._host.Container as DesignComponentContainer;
                            if (container != null)
                            {
                                var containerRect = container.GetBlockBoundingRectangle(compositeBlockRegion.EngineBlock);
                                applySelection(containerRect, compositeBlockRegion, region);
                            }
                        }
                        else
                        {
                            var blockRegion = component as IBlockRegion;
                            if (blockRegion != null)
                            {
                                applySelection(blockRegion.BlockOffsetScaledBounds, blockRegion, region);
                            }
                        }
                    }
                    // Repainted at once, while no rubber band is on screen. Mono repaints the whole
                    // control for an empty region, so that is skipped.
                    using (Graphics graphics = this.CreateGraphics())
                    {
                        if (!region.IsEmpty(graphics))
                        {
                            this.Invalidate(region);
                            this.Update();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A block counts as inside only when wholly contained: a block at (10,10,20,20) is added
        /// by a band (0,0,40,40) but removed from the selection by (0,0,25,40).
        /// </summary>
        private void applySelection(Rectangle blockRectangle, IBlockRegion region, Region updateRegion)
        {
            bool selected = this.SelectionService.GetComponentSelected(region);
            if (this._previousFrameRectangle.Contains(blockRectangle))
            {
                if (!selected)
                {
                    this.SelectionService.SetSelectedComponents(new[] {region}, SelectionTypes.Add);
                    updateRegion.Union(getBlockUpdateRegion(region));
                }
            }
            else if (selected)
            {
                this.SelectionService.SetSelectedComponents(new IComponent[] {region}, SelectionTypes.Remove);
                updateRegion.Union(getBlockUpdateRegion(region));
            }
        }

        /// <summary>
        /// Returns the union of the block's Selected-state glyph bounds, used for both add and
        /// remove; it is empty when the block has no BlockDesigner.
        /// </summary>
        private Region getBlockUpdateRegion(IBlockRegion blockRegion)
        {
            Region result = new Region(System.Drawing.Rectangle.Empty);
            var blockDesigner = this._host.GetDesigner(blockRegion) as BlockDesigner;
            if (blockDesigner != null)
            {
                GlyphCollection glyphs = blockDesigner.GetGlyphs(GlyphSelectionType.Selected);
                foreach (Glyph glyph in glyphs)
                {
                    result.Union(glyph.Bounds);
                }
            }
            return result;
        }

        /// <summary>
        /// Hit-tests against the offset scaled bounds but ranks by unscaled BlockBounds area,
        /// returning the smallest; blocks of 100x50 (5000) and 20x10 (200) both under the point
        /// give the 20x10 block.
        /// </summary>
        private IComponent getComponentAtPoint(Point point)
        {
            var blocks = new List<IBlockRegion>();
            foreach (IComponent component in _host.Container.Components)
            {
                var blockRegion = component as IBlockRegion;
                if (blockRegion != null)
                {
                    if (blockRegion.BlockOffsetScaledBounds.Contains(point))
                    {
                        blocks.Add(blockRegion);
                    }
                }
            }

            // Null means no block lies under the point.
            if (blocks.Count == 0)
            {
                return null;
            }

            blocks.Sort((block1, block2) =>
                {
                    return block1.BlockBounds.Width * block1.BlockBounds.Height - block2.BlockBounds.Width * block2.BlockBounds.Height;
                });
            return blocks[0];
        }

        /// <summary>
        /// Makes width and height positive while keeping the same area: a drag from (50,40) to
        /// (20,10) gives (50,40,-30,-30), which becomes (20,10,30,30).
        /// </summary>
        private void normalizeRect(ref Rectangle rect)
        {
            Rectangle rect2 = new Rectangle(rect.Location, rect.Size);

            if (rect.Left > rect.Right)
            {
                rect2.Width = -rect.Width;
                rect2.X = rect.Right;
            }
            if (rect.Top > rect.Bottom)
            {
                rect2.Height = -rect.Height;
                rect2.Y = rect.Bottom;
            }

            rect = rect2;
        }

        #endregion Private Methods
    }
}
