/*
 * Turns a left-button drag on the selection overlay into a drag-and-drop move of the selected
 * block regions. OnMouseDown records the press point, and OnMouseMove starts the drag once the
 * pointer travels half the system drag size. startDragOperation keeps the movable regions, splits
 * them into top-level regions and their children, and passes them to the overlay's DoDragDrop.
 * During OnDragOver one shared move vector, limited by each region's designer, moves every region.
 * After DoDragDrop returns, the new engine regions are committed or rolled back together in one
 * undo group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Drawing;
using System.ComponentModel.Design;

namespace FCEngine.VisualComponents
{
    internal sealed class MoveBehavior : Behavior
    {
        /// <summary>
        /// Overlay that runs the drag, converts points and redraws glyphs; null when the service
        /// does not return a SelectionUIOverlay.
        /// </summary>
        private SelectionUIOverlay _overlay;
        /// <summary>
        /// Client point of the left-button press; Point.Empty means no press is recorded, and it is
        /// reset on mouse up and after every drag.
        /// </summary>
        private Point _initialDragPoint;
        private IServiceProvider _serviceProvider;
        /// <summary>
        /// Distance from the primary region's top-left corner to the press point, set when a drag
        /// starts and subtracted from each drag-over point so the region keeps the same grip under
        /// the cursor.
        /// </summary>
        private Point _intialOffsetPoint;

        public MoveBehavior(IServiceProvider serviceProvider)
            : base()
        {
            _serviceProvider = serviceProvider;
            init(serviceProvider);
        }

        #region Overrides of Behavior
        /// <summary>
        /// Called when the user presses any mouse button, stores the location that 
        /// reports to the hit test info. Also stores special information if the 
        /// user is double-clicking.
        /// </summary>
        /// <param name="g">The glyph the user has pressed the mouse button on.</param>
        /// <param name="button">The mouse button that was pressed.</param>
        /// <param name="mouseLoc">The location in client coordinates where the cursor currently is.</param>
        /// <returns>true if the message should be passed on, false otherwise.</returns>
        public override bool OnMouseDown(Glyph g, MouseButtons button, Point mouseLoc)
        {
            if (button == MouseButtons.Left)
            {
                _initialDragPoint = mouseLoc;
            }
            return false; // don't tell parents
        }

        /// <summary>
        /// Called when the user moves the mouse over the glyph, as captured by the selection UI service.
        /// </summary>
        /// <param name="g">The glyph to use for adjustment.</param>
        /// <param name="mouseLoc">The current mouse location that should be used to update the location of the glyph.</param>
        /// <param name="button">The button clicked for this event.</param>
        /// <returns>true if the message should be passed on, false otherwise.</returns>
        public override bool OnMouseMove(Glyph g, MouseButtons button, Point mouseLoc)
        {
            if (button == MouseButtons.Left)
            {
                // A press exactly at (0,0) looks the same as no press, so the current position
                // becomes the start point.
                if (_initialDragPoint == Point.Empty)
                {
                    _initialDragPoint = mouseLoc;
                }

                Size d = new Size(Math.Abs(mouseLoc.X - _initialDragPoint.X), Math.Abs(mouseLoc.Y - _initialDragPoint.Y));

                // Either axis alone can start the drag; with a 4x4 DragSize, a 2-pixel move
                // horizontally or vertically is enough.
                if (d.Width >= (SystemInformation.DragSize.Width / 2) || d.Height >= (SystemInformation.DragSize.Height / 2))
                {
                    // The overlay's screen location offset by the client mouse position gives the
                    // start point handed to the drag.
                    Point p = _overlay.LocationOnScreen;
                    p.Offset(mouseLoc.X, mouseLoc.Y);

                    startDragOperation(p);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called when the user releases the mouse button pressed, releases the designer lock
        /// and updates the designer with a new bounds rectangle for the component in question.
        /// </summary>
        /// <param name="g">The glyph to use for adjustment.</param>
        /// <param name="button">The button clicked for this event.</param>
        /// <returns>true if the message should be passed on, false otherwise.</returns>
        public override bool OnMouseUp(Glyph g, MouseButtons button)
        {
            _initialDragPoint = Point.Empty;
            return false;
        }

        /// <summary>
        /// Called while the dragged components are over the overlay, moves them to the current mouse position.
        /// </summary>
        /// <param name="g">The glyph to use for adjustment.</param>
        /// <param name="e">The drag event arguments.</param>
        public override void OnDragOver(Glyph g, DragEventArgs e)
        {
            // DragEventArgs reports screen coordinates, so they are converted to overlay client
            // coordinates before any position math.
            Point dragOverlayPoint = _overlay.PointToClient(new Point(e.X, e.Y));

            IDesignerHost host = (IDesignerHost)_serviceProvider.GetService(typeof(IDesignerHost));
            if (host != null)
            {
                // Drag data of any other type is ignored and nothing moves.
                MoveStructure dragData = e.Data.GetData(typeof(MoveStructure)) as MoveStructure;
                if (dragData != null)
                {
                    // The vector is computed from all dragged components but applied to top-level
                    // regions and their children separately, so children follow their parents by
                    // the same amount.
                    MoveVector vector = calculateMoveVector(dragData.DraggedComponents, dragOverlayPoint);
                    applyMoveVector(vector, dragData.TopLevelDraggedComponents);
                    applyMoveVector(vector, dragData.ChildComponents);
                }
            }
            base.OnDragOver(g, e);
        }
        #endregion

        void init(IServiceProvider serviceProvider)
        {
            _overlay = serviceProvider.GetService(typeof(ISelectionUIOverlayService)) as SelectionUIOverlay;
            if (_overlay != null)
            {
                _initialDragPoint = Point.Empty;
            }
        }

        private void startDragOperation(Point initialMouseLocation)
        {
            var service = (ISelectionService)_serviceProvider.GetService(typeof(ISelectionService));
            var host = (IDesignerHost)_serviceProvider.GetService(typeof(IDesignerHost));

            var primaryRegion = service.PrimarySelection as IBlockRegion;
            // Without a designer host, or with a primary selection that is not a block region, no
            // drag starts.
            if (service == null || host == null || primaryRegion == null) return;

            List<IBlockRegion> draggableComponents = new List<IBlockRegion>();
            foreach (System.ComponentModel.IComponent o in service.GetSelectedComponents())
            {
                var ibr = o as IBlockRegion;
                if (ibr != null)
                {
                    // don't drag locked components
                    var designer = host.GetDesigner(ibr) as BlockDesigner;
                    // Only regions whose BlockDesigner reports SelectionRules.Moveable are
                    // dragged; others, and components with no BlockDesigner, stay put even when
                    // selected.
                    if (designer != null && (designer.SelectionRules & SelectionRules.Moveable) != 0)
                    {
                        draggableComponents.Add(ibr);
                    }
                }
            }

            // If the primary selection itself cannot move, nothing is dragged, because the move
            // vector is derived from the primary region.
            if (!draggableComponents.Contains(primaryRegion)) return;

            // Example: a press at (120,80) on a primary region at (100,50) stores (20,30); a later
            // drag-over at (200,150) then asks the designer for (180,120).
            _intialOffsetPoint = new Point(
                _initialDragPoint.X - primaryRegion.BlockOffsetScaledBounds.X,
                _initialDragPoint.Y - primaryRegion.BlockOffsetScaledBounds.Y);

            if (draggableComponents.Count > 0)
            {
                var p = initialMouseLocation;

                try
                {
                    var dragComponents = draggableComponents.ToArray();
                    // getParentsOnlyBlockRegionsList writes nulls into dragComponents for regions
                    // that are children of other selected regions, and that same array becomes
                    // DraggedComponents.
                    var topLevelDraggedComponents
                        = getParentsOnlyBlockRegionsList(dragComponents).ToArray();
                    var childComps = getChildRegions(topLevelDraggedComponents);

                    var components = new MoveStructure
                    {
                        DraggedComponents = dragComponents,
                        TopLevelDraggedComponents = topLevelDraggedComponents,
                        ChildComponents = childComps
                    };

                    _overlay.DoDragDrop(components, p);

                    // Runs once DoDragDrop returns, to validate and commit the positions set
                    // during the drag-over steps.
                    onMoveCompleted(components);
                }
                finally
                {
                    // Cleared even if the drag throws, so the next mouse move needs a fresh press
                    // to measure from.
                    _initialDragPoint = Point.Empty;
                }
            }
        }

        private void onMoveCompleted(MoveStructure components)
        {
            // With no undo service the regions are still updated, only without grouping.
            var undoRedoService = (IUndoRedoService)_serviceProvider.GetService(typeof(IUndoRedoService));
            if (undoRedoService != null)
            {
                undoRedoService.BeginUndoGroup();
            }

            // Top-level regions come first, then children; with 2 top-level regions and 3 children
            // the array has 5 entries and the children start at index 2.
            int resultLength = components.TopLevelDraggedComponents.Length + components.ChildComponents.Length;
            var resultComponents = new System.ComponentModel.IComponent[resultLength];
            components.TopLevelDraggedComponents.CopyTo(resultComponents, 0);
            components.ChildComponents.CopyTo(resultComponents, components.TopLevelDraggedComponents.Length);
            updateEngineRegion(resultComponents);

            if (undoRedoService != null)
            {
                undoRedoService.EndUndoGroup();
            }
        }

        /// <summary>
        /// Update the engine region of the provided components
        /// </summary>
        /// <param name="components"></param>
        private void updateEngineRegion(System.ComponentModel.IComponent[] components)
        {
            var updatedRegions = new List<IBlockRegion>();
            try
            {
                foreach (var comp in components)
                {
                    var region = comp as IBlockRegion;
                    if (region != null)
                    {
                        // A region is added to updatedRegions only after StartUpdateEngineRegion
                        // succeeds, so a COMException cancels just the regions already started.
                        region.StartUpdateEngineRegion();
                        updatedRegions.Add(region);
                    }
                }
            }
            catch(System.Runtime.InteropServices.COMException)
            {
                cancelUpdateEngineRegion(updatedRegions);
                return;
            }

            // All-or-nothing: one invalid region cancels the update for every started region, so a
            // group move is not partly committed.
            if (allRegionsValid(updatedRegions))
            {
                commitUpdateEngineRegion(updatedRegions);
            }
            else
            {
                cancelUpdateEngineRegion(updatedRegions);
            }
        }

        private bool allRegionsValid(IEnumerable<IBlockRegion> regions)
        {
            foreach (var r in regions)
            {
                if (!r.IsCurrentEngineRegionValid())
                    return false;
            }
            return true;
        }

        private void cancelUpdateEngineRegion(IEnumerable<IBlockRegion> regions)
        {
            foreach (var region in regions)
            {
                // After cancelling, the region's position is reloaded from its engine region and
                // its glyphs redrawn, which reverts the visual move made during the drag.
                region.CancelUpdateEngineRegion();
                region.UpdateFromEngineRegion();
                _overlay.UpdateBlockRegionGlyphs(region);
            }
        }

        private void commitUpdateEngineRegion(IEnumerable<IBlockRegion> regions)
        {
            foreach (var region in regions)
            {
                region.EndUpdateEngineRegion();
                // need to extra refresh glyphs in case just move glyph, not encounter "OnRegionMoving" event
                _overlay.UpdateBlockRegionGlyphs(region);
            }
        }

        private System.ComponentModel.IComponent[] getChildRegions(IBlockRegion[] blockRegions)
        {
            var host = (IDesignerHost)_serviceProvider.GetService(typeof(IDesignerHost));
            if (host != null)
            {
                var dcc = host.Container as DesignComponentContainer;
                if (dcc != null)
                {
                    return dcc.GetChildRegions(blockRegions);
                }
            }
            // An empty array rather than null when no host or DesignComponentContainer is
            // available, so callers can iterate without checks.
            return new List<System.ComponentModel.IComponent>().ToArray();
        }

        private void applyMoveVector(MoveVector moveVector, IEnumerable<System.ComponentModel.IComponent> regions)
        {
            foreach (var comp in regions)
            {
                var blockRegion = comp as IBlockRegion;
                if (blockRegion != null)
                {
                    var newPoint = moveVector.ApplyVector(
                        blockRegion.BlockOffsetScaledBounds.Location);

                    // Regions already at the target are skipped, so a zero vector triggers no Move
                    // calls or glyph redraws.
                    if (blockRegion.BlockOffsetScaledBounds.Location != newPoint)
                    {
                        blockRegion.Move(newPoint);
                        // update glyph, when move glyph
                        _overlay.UpdateBlockRegionGlyphs(blockRegion);
                    }
                }
            }
        }

        /// <summary>
        /// Sets to null, in the given array, every entry that is a child of another entry, then
        /// returns the non-null remainder in order. Example: for [A, B, C] where B is a child of A,
        /// B's slot becomes null and the result is [A, C].
        /// </summary>
        List<IBlockRegion> getParentsOnlyBlockRegionsList(System.ComponentModel.IComponent[] components)
        {
            for (int i = 0; i < components.Length; i++)
            {
                var blockRegion = components[i] as IBlockRegion;
                if (blockRegion != null)
                {
                    var childRegions = getChildRegions(new IBlockRegion[] { blockRegion });

                    foreach (var c in childRegions)
                    {
                        for (int j = 0; j < components.Length; j++)
                        {
                            if (components[j] == c)
                            {
                                components[j] = null;
                                break;
                            }
                        }
                    }
                }
            }

            var topLevel = new List<IBlockRegion>();
            for (int i = 0; i < components.Length; i++)
            {
                var blockRegion = components[i] as IBlockRegion;
                if (blockRegion != null)
                {
                    topLevel.Add(blockRegion);
                }
            }
            return topLevel;
        }

        /// <summary>
        /// Takes a set of points and returns a re-calculated points that have kept within the client area
        /// </summary>
        /// <param name="components">component set want to move</param>
        /// <param name="overlayPoint">overlay mouse position want to move destination</param>
        private MoveVector calculateMoveVector(IEnumerable<System.ComponentModel.IComponent> components, Point overlayPoint)
        {
            var service = (ISelectionService)_serviceProvider.GetService(typeof(ISelectionService));
            var host = (IDesignerHost)_serviceProvider.GetService(typeof(IDesignerHost));
            if (service == null || host == null)
            {
                return MoveVector.EmptyVector;
            }

            MoveVector moveVector = MoveVector.EmptyVector;

            // Without a primary block region the empty vector is returned and no region moves.
            var primaryRegion = service.PrimarySelection as IBlockRegion;
            if (primaryRegion != null)
            {
                var designer = host.GetDesigner(primaryRegion) as BlockDesigner;
                // The primary region's target is the drop point minus the grip offset, limited by
                // its designer; the vector runs from its current location to that allowed point.
                int newX = designer.GetAllowedXForMove(overlayPoint.X - _intialOffsetPoint.X);
                int newY = designer.GetAllowedYForMove(overlayPoint.Y - _intialOffsetPoint.Y);
                moveVector = new MoveVector(primaryRegion.BlockOffsetScaledBounds.Location, new Point(newX, newY));

                foreach (System.ComponentModel.IComponent c in components)
                {
                    if (primaryRegion != c)
                    {
                        var otherRegion = c as IBlockRegion;
                        if (otherRegion != null)
                        {
                            designer = host.GetDesigner(c) as BlockDesigner;
                            if (designer != null)
                            {
                                // Each other region asks its own designer where it may go under
                                // the current vector; the resulting per-region delta can only
                                // shrink the vector, so the whole group stops at the tightest
                                // limit.
                                newX = designer.GetAllowedXForMove(otherRegion.BlockOffsetScaledBounds.X + moveVector.xDelta);
                                newY = designer.GetAllowedYForMove(otherRegion.BlockOffsetScaledBounds.Y + moveVector.yDelta);
                                Size comLimit = new Size(
                                    newX - otherRegion.BlockOffsetScaledBounds.X,
                                    newY - otherRegion.BlockOffsetScaledBounds.Y);
                                moveVector.ApplyNewDeltaLimit(comLimit);
                            }
                        }
                    }
                }
            }
            return moveVector;
        }

        /// <summary>
        /// A displacement stored as start and end points; ApplyNewDeltaLimit only shortens it per
        /// axis, never lengthening or reversing it.
        /// </summary>
        class MoveVector
        {
            private Point _startPoint;
            private Point _endPoint;

            /// <summary>
            /// Shared zero-length vector returned when no move can be computed.
            /// </summary>
            public static readonly MoveVector EmptyVector = new MoveVector(Point.Empty, Point.Empty);

            public int xDelta
            {
                get { return _endPoint.X - _startPoint.X; }
            }

            public int yDelta
            {
                get { return _endPoint.Y - _startPoint.Y; }
            }

            public MoveVector(Point startPoint, Point endPoint)
            {
                _startPoint = startPoint;
                _endPoint = endPoint;
            }

            public Point ApplyVector(Point point)
            {
                // Apply Point.
                point.Offset(_endPoint.X - _startPoint.X, _endPoint.Y - _startPoint.Y);
                return point;
            }

            public void ApplyNewDeltaLimit(Size deltaLimit)
            {
                int x = applyAxisLimit(_startPoint.X, _endPoint.X, deltaLimit.Width);
                int y = applyAxisLimit(_startPoint.Y, _endPoint.Y, deltaLimit.Height);
                _endPoint = new Point(x, y);
            }

            private int applyAxisLimit(int startValue, int endValue, int newDeltaValue)
            {
                // Example with start 100 and end 130: a limit of -5 gives 100 (opposite direction,
                // no move), 12 gives 112, 0 gives 100, and 40 leaves 130.
                int delta = endValue - startValue;
                if ((newDeltaValue > 0 && delta < 0) || (newDeltaValue < 0 && delta > 0))
                {
                    return startValue;
                }
                if (Math.Abs(delta) > Math.Abs(newDeltaValue))
                {
                    return startValue + newDeltaValue;
                }
                return endValue;
            }
        }

        /// <summary>
        /// Payload carried by the drag; OnDragOver reacts only to data of this type.
        /// </summary>
        class MoveStructure
        {
            public System.ComponentModel.IComponent[] ChildComponents { get; set; }

            public System.ComponentModel.IComponent[] TopLevelDraggedComponents { get; set; }

            public System.ComponentModel.IComponent[] DraggedComponents { get; set; }
        }
    }

}
