/*
 * Resizes the primary-selected block region with the mouse inside a designer. OnMouseDown claims a
 * left press only on a glyph with non-None rules and when at least one IBlockRegion is selected.
 * OnMouseMove starts the drag once the pointer has moved half the system drag size.
 * startDragOperation draws a dashed frame and runs the overlay's drag-drop, during which
 * OnDragOver recomputes a clamped rectangle and redraws the frame. A changed rectangle is applied
 * to the region, and the engine region is then updated inside an undo group, or rolled back from
 * the engine when the update fails or is invalid.
 */
namespace FCEngine.VisualComponents
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;

    /// <summary>
    /// Used to implement resize behavior for a selected block region.
    /// </summary>
    internal class ResizeBehavior : Behavior
    {
        #region Fileds

            /// <summary>
            /// Resolved lazily by CurrentBlockDesigner and set to null in the finally of each drag,
            /// so every drag looks it up again.
            /// </summary>
            protected BlockDesigner _currentBlockDesigner;
            /// <summary>
            /// The frame rectangle last drawn, in overlay client coordinates. Each drawing of it is
            /// later matched by a second call with the same rectangle to remove the frame.
            /// </summary>
            protected Rectangle _previousSizeRectangle;
            /// <summary>
            /// Point.Empty means no move has been seen yet; the first left-button move stores its
            /// location here.
            /// </summary>
            protected Point _initialDragPoint;
            protected IServiceProvider _serviceProvider;
            /// <summary>
            /// Fetched with an "as" cast, so it is null when the service is missing or is not a
            /// SelectionUIOverlay.
            /// </summary>
            protected SelectionUIOverlay _overlay;
            #endregion // Fileds

        #region Constants

            /// <summary>
            /// The restrition for minimal size of block region (width or height).
            /// </summary>
            protected static int _minSize = 5;
            #endregion // Constants

        #region Constructors

            /// <summary>
            /// Creates a instance of <see cref="ResizeBehavior"/> class.
            /// </summary>
            /// <param name="serviceProvider">The <see cref="IServiceProvider"/> instance.</param>
            internal ResizeBehavior(IServiceProvider serviceProvider)
            {
                _serviceProvider = serviceProvider;
                _overlay = _serviceProvider.GetService(typeof(ISelectionUIOverlayService)) as SelectionUIOverlay;
            }
            #endregion // Constructors

        #region Properties

            /// <summary>
            /// Looks up the designer for the primary selection only when none is cached, and
            /// returns null if either service or the selection is missing.
            /// </summary>
            protected BlockDesigner CurrentBlockDesigner
            {
                get
                {
                    if (_currentBlockDesigner == null)
                    {
                        ISelectionService selectionService = (ISelectionService)_serviceProvider.GetService(typeof(ISelectionService));
                        IDesignerHost host = (IDesignerHost)_serviceProvider.GetService(typeof(IDesignerHost));

                        if ((selectionService != null) && (host != null))
                        {
                            IBlockRegion selectedRegion = selectionService.PrimarySelection as IBlockRegion;
                            if (selectedRegion != null)
                                _currentBlockDesigner = host.GetDesigner(selectedRegion) as BlockDesigner;
                        }
                    }
                    return _currentBlockDesigner;
                }
                set
                {
                    _currentBlockDesigner = value;
                }
            }

            #endregion // Properties

        #region Methods

        /// <summary>
        /// Called when a mouse button is pressed over the glyph while this behavior is active
        /// </summary>
        public override bool OnMouseDown(Glyph g, MouseButtons button, Point mouseLoc)
        {
            // Any button other than the left one leaves the event unhandled.
            if (button != MouseButtons.Left)
                return false;

            SelectionRules rule = SelectionRules.None;

            // Only SelectionGlyphBase glyphs supply Rules; any other glyph keeps None and is
            // refused.
            SelectionGlyphBase selectionGlyph = g as SelectionGlyphBase;
            if (selectionGlyph != null)
            {
                rule = selectionGlyph.Rules;
            }

            // If the component is not resizebale, don't capture the drag.
            if (rule != SelectionRules.None)
            {
                    // Otherwise if glyph is sizeable then we need to check if primary selected component is also
                    // a resizable block region. And if it does, try to capture mouse to start dragging operation.
                    ISelectionService selectionService = (ISelectionService)_serviceProvider.GetService(typeof(ISelectionService));

                    if (selectionService == null)
                        return false;

                    // If nothing selected don't allow capturing.
                    List<IBlockRegion> selectedRegions = new List<IBlockRegion>();
                    // Any selected IBlockRegion is enough here, although the drag itself works on
                    // the primary selection.
                    foreach (object comp in selectionService.GetSelectedComponents())
                    {
                        if (comp is IBlockRegion)
                            selectedRegions.Add((IBlockRegion)comp);
                    }

                    // Returning true tells the behavior service that this behavior handled the
                    // press.
                    if (selectedRegions.Count == 0)
                        return false;
                    else
                        return true;
            }
            return false;
        }

        public override bool OnMouseMove(Glyph g, MouseButtons button, Point mouseLoc)
        {
            if (button == MouseButtons.Left)
            {
                if (_initialDragPoint == Point.Empty)
                    _initialDragPoint = mouseLoc;

                // For example, with a 4×4 drag size, a 2-pixel move along either axis from the
                // first point starts the drag.
                Size distance = new Size(Math.Abs(mouseLoc.X - _initialDragPoint.X), Math.Abs(mouseLoc.Y - _initialDragPoint.Y));

                // Only drag when Mouse has been moved for 1/2th width/height of Double-Click rectangle.
                if (distance.Width >= SystemInformation.DragSize.Width / 2 ||
                    distance.Height >= SystemInformation.DragSize.Height / 2)
                {
                    // The overlay's screen location is offset by the mouse location to give the
                    // screen point handed to the drag.
                    Point initial = _overlay.LocationOnScreen;
                    initial.Offset(mouseLoc.X, mouseLoc.Y);

                    startDragOperation(initial);
                }
            }

            return false;
        }

        /// <summary>
        /// DragEventArgs gives screen coordinates, so they are converted to overlay client space
        /// before comparing with _previousSizeRectangle.
        /// </summary>
        public override void OnDragOver(Glyph g, DragEventArgs e)
        {
            // We need mouse location to be translated to Designer Host's client.
            Point mouseLocation = _overlay.PointToClient(new Point(e.X, e.Y));

            SelectionGlyphBase selectionGlyph = g as SelectionGlyphBase;

            if (selectionGlyph != null)
            {
                Rectangle newRectangle = _previousSizeRectangle;

                // Calculate width and height offsets if dragging grip is one of the sizeable borders.
                if ((selectionGlyph.Rules & SelectionRules.LeftSizeable) != 0)
                {
                    // The right edge stays fixed. With X=100, Width=50 and an allowed x of 148,
                    // the width is max(5, 2)=5 and X becomes 145.
                    int allowedXValue = CurrentBlockDesigner.GetAllowedXForResize(mouseLocation.X);
                    int newWidth = Math.Max(_minSize, _previousSizeRectangle.Right - allowedXValue);
                    newRectangle.X = _previousSizeRectangle.Right - newWidth;
                    newRectangle.Width = newWidth;
                }

                if ((selectionGlyph.Rules & SelectionRules.TopSizeable) != 0)
                {
                    // The bottom edge stays fixed, on the same pattern as the left edge, and the
                    // height is never below _minSize.
                    int allowedYValue = CurrentBlockDesigner.GetAllowedYForResize(mouseLocation.Y);
                    int newHeight = Math.Max(_minSize, _previousSizeRectangle.Bottom - allowedYValue);
                    newRectangle.Y = _previousSizeRectangle.Bottom - newHeight;
                    newRectangle.Height = newHeight;
                }

                if ((selectionGlyph.Rules & SelectionRules.RightSizeable) != 0)
                {
                    // The left edge stays fixed. With X=100 and the mouse at x=90, the width
                    // passed to GetAllowedWidth is max(5, -10)=5.
                    newRectangle.Width = CurrentBlockDesigner.GetAllowedWidth(Math.Max(_minSize, mouseLocation.X - _previousSizeRectangle.X));
                }

                if ((selectionGlyph.Rules & SelectionRules.BottomSizeable) != 0)
                {
                    newRectangle.Height = CurrentBlockDesigner.GetAllowedHeight(Math.Max(_minSize, mouseLocation.Y - _previousSizeRectangle.Y));
                }

                // The frame is redrawn only on a real change: drawing the old rectangle again
                // removes it, and then the new one is drawn.
                if (newRectangle != _previousSizeRectangle)
                {
                    // Remove dash line around older block.
                    _overlay.DrawReversableFrame(_previousSizeRectangle, _overlay.BackColor, FrameStyle.Dashed);
                    _previousSizeRectangle = newRectangle;
                    // Draw dash line around new selecyed block.
                    _overlay.DrawReversableFrame(_previousSizeRectangle, _overlay.BackColor, FrameStyle.Dashed);
                }
            }
        }

        protected virtual void startDragOperation(Point initialMouseLocation)
        {
            ISelectionService selectionService = (ISelectionService)_serviceProvider.GetService(typeof(ISelectionService));
            IDesignerHost host = (IDesignerHost)_serviceProvider.GetService(typeof(IDesignerHost));

            if ((selectionService != null) && (host != null))
            {
                try
                {
                    IBlockRegion selectedRegion = selectionService.PrimarySelection as IBlockRegion;
                    // The designer is assigned before the null checks, so a failed lookup leaves
                    // null and the drag is skipped.
                    CurrentBlockDesigner = host.GetDesigner(selectedRegion) as BlockDesigner;

                    if (selectedRegion != null && _currentBlockDesigner != null)
                    {
                        // The drag starts from the region's current scaled, offset bounds, which
                        // OnDragOver then modifies.
                        _previousSizeRectangle = selectedRegion.BlockOffsetScaledBounds;
                        _overlay.DrawReversableFrame(_previousSizeRectangle, _overlay.BackColor, FrameStyle.Dashed);

                        _overlay.DoDragDrop(new IComponent[] { selectedRegion }, initialMouseLocation);

                        // The region is updated only if the drag changed the rectangle.
                        if (_previousSizeRectangle != selectedRegion.BlockOffsetScaledBounds)
                        {
                            selectedRegion.UpdateFromScaledOffsetRectangle(_previousSizeRectangle);
                            _overlay.UpdateBlockRegionGlyphs(selectedRegion);
                        }

                        // Runs even when nothing changed, so the engine region is revalidated
                        // after every drag.
                        onResizeCompleted(selectedRegion);
                    }
                }
                finally
                {
                    // Resets the drag origin and the cached designer, and draws
                    // _previousSizeRectangle once more to remove the last frame.
                    _initialDragPoint = Point.Empty;
                    CurrentBlockDesigner = null;
                    _overlay.DrawReversableFrame(_previousSizeRectangle, _overlay.BackColor, FrameStyle.Dashed);
                }
            }
        }

        /// <summary>
        /// Groups the engine update into one undo step when an IUndoRedoService is available;
        /// without one, the update runs ungrouped.
        /// </summary>
        protected void onResizeCompleted(IBlockRegion region)
        {
            IUndoRedoService undoRedoService = (IUndoRedoService)_serviceProvider.GetService(typeof(IUndoRedoService));
            if (undoRedoService != null)
                undoRedoService.BeginUndoGroup();

            updateEngineRegion(region);

            if (undoRedoService != null)
                undoRedoService.EndUndoGroup();
        }

        private void updateEngineRegion(IBlockRegion region)
        {
            try
            {
                // A COMException from the engine cancels the update and reloads the region from
                // the engine; no other exception type is caught here.
                region.StartUpdateEngineRegion();
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                cancelUpdateEngineRegion(region);
                return;
            }

            // Check the current state.
            if (region.IsCurrentEngineRegionValid())
            {
                region.EndUpdateEngineRegion();
                _overlay.UpdateBlockRegionGlyphs(region);
            }
            else
            {
                cancelUpdateEngineRegion(region);
            }
        }

        /// <summary>
        /// Cancels the pending update, then restores the region's bounds from the engine and
        /// refreshes its glyphs to match.
        /// </summary>
        private void cancelUpdateEngineRegion(IBlockRegion region)
        {
            region.CancelUpdateEngineRegion();
            region.UpdateFromEngineRegion();

            _overlay.UpdateBlockRegionGlyphs(region);
        }
        #endregion // Methods
    }
}
