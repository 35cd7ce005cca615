/*
 * Keeps one rectangle of an engine block in two coordinate systems: BlockBounds in engine units
 * and BlockOffsetScaledBounds in view units, where view = floor(engine × Scale / 100) + Offset.
 * View edits arrive through Move and UpdateFromScaledOffsetRectangle and are turned back into
 * engine units by removing the offset and dividing by the scale. UpdateFromEngineRegion pulls
 * changes the other way. Writes to the engine are staged: StartUpdateEngineRegion builds a
 * candidate region, IsCurrentEngineRegionValid checks it against the parent and children found in
 * the site container, and EndUpdateEngineRegion commits it or CancelUpdateEngineRegion drops it.
 */
using System;
using System.Collections.Generic;
using FCEngine.VisualComponents;
using FCEngine;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// The Designer attribute ties this component to BlockDesigner at design time. Instances can
    /// sit in a site container, which Dispose and findCurrentRegionOf rely on.
    /// </summary>
    [Designer(typeof(BlockDesigner))]
    internal class BlockRegion : IBlockRegion
    {
        #region Protected Fields

        protected IBlock _engineBlock;
        protected IEngine _engine;
        protected ISite _site;

        /// <summary>
        /// Engine-space rectangle, taken either from the engine block's rectangle at _regionIndex
        /// or from the last view edit.
        /// </summary>
        protected Rectangle _blockBounds;
        protected Size _minimumSize;
        protected Point _blockOffset;
        /// <summary>
        /// View-space rectangle. Its location is the scaled BlockBounds location plus _blockOffset,
        /// its size is the scaled size, and each component is floored.
        /// </summary>
        protected Rectangle _blockOffsetScaledBounds;

        /// <summary>
        /// Zoom in percent: 100 means one view unit per engine unit, and 200 doubles every
        /// coordinate. It is also the divisor in the view-to-engine conversions.
        /// </summary>
        protected float _scale = 100;

        protected int _regionIndex;

        /// <summary>
        /// The block's live region, saved when StartUpdateEngineRegion finds a difference and
        /// cleared again by EndUpdateEngineRegion.
        /// </summary>
        protected IRegion _backupedEngineRegion;
        /// <summary>
        /// Pending region not yet written to the engine block. It is null when no update is staged,
        /// and then CurrentEngineRegion falls back to the live region.
        /// </summary>
        protected IRegion _candidateEngineRegion;

        #endregion

        #region Public Events

        /// <summary>
        /// Raised only by EndUpdateEngineRegion, after a candidate region that differs from the
        /// live one has been assigned to the engine block.
        /// </summary>
        public event EventHandler EngineRegionChanged;
        /// <summary>
        /// Raised from Dispose() after the region has been removed from its site container; never
        /// raised from the finalizer.
        /// </summary>
        public event EventHandler Disposed;

        #endregion

        #region Public Properties

        public IEngine Engine
        {
            get
            {
                return _engine;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("Engine");

                _engine = value;
            }
        }

        public IBlock EngineBlock
        {
            get
            {
                return _engineBlock;
            }
        }

        public Rectangle BlockBounds
        {
            get
            {
                return _blockBounds;
            }
        }

        public Rectangle BlockOffsetScaledBounds
        {
            get
            {
                return _blockOffsetScaledBounds;
            }
        }

        public Size MinimumSize
        {
            get
            {
                return _minimumSize;
            }
            set
            {
                _minimumSize = value;
            }
        }

        public Point Offset
        {
            get
            {
                return _blockOffset;
            }
        }

        public ISite Site
        {
            get
            {
                return _site;
            }
            set
            {
                _site = value;
            }
        }

        public virtual float Scale
        {
            get
            {
                return _scale;
            }
            set
            {
                _scale = value;
                // Rescaling recomputes only the view rectangle from BlockBounds; the engine bounds
                // stay as they are.
                OnScaleChanged();
            }
        }

        public int Index
        {
            get
            {
                return _regionIndex;
            }
        }

        public virtual bool IsSynchronized
        {
            get
            {
                // Only a block made of exactly one rectangle can match, so a block with several
                // rectangles always reports false here.
                if (EngineBlock.Region.Count != 1)
                    return false;

                Rectangle engineBlockBounds =
                    Rectangle.FromLTRB(EngineBlock.Region[0], EngineBlock.Region.get_Top(0),
                    EngineBlock.Region.get_Right(0), EngineBlock.Region.get_Bottom(0));

                return engineBlockBounds == BlockBounds;
            }
        }

        public IRegion CurrentEngineRegion
        {
            get
            {
                if (_candidateEngineRegion == null)
                    return EngineBlock.Region;
                else
                    return _candidateEngineRegion;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Wraps rectangle regionIndex of a block that may hold several rectangles. The index is
        /// stored and reused later by UpdateFromEngineRegion.
        /// </summary>
        public BlockRegion(IBlock engineBlock, int regionIndex, IEngine engine)
        {
            if (engineBlock == null)
                throw new ArgumentNullException("engineBlock");
            if (engine == null)
                throw new ArgumentNullException("engine");

            _engine = engine;
            _regionIndex = regionIndex;
            _engineBlock = engineBlock;

            // The region indexer supplies the left edge; top, right and bottom come from the
            // matching accessors for the same index.
            _blockBounds =
                Rectangle.FromLTRB(engineBlock.Region[regionIndex], engineBlock.Region.get_Top(regionIndex),
                                                            engineBlock.Region.get_Right(regionIndex), engineBlock.Region.get_Bottom(regionIndex));

            // View bounds start equal to engine bounds, which matches Scale 100 and a zero offset.
            _blockOffsetScaledBounds = _blockBounds;
            _minimumSize = new Size(5, 5);
        }

        /// <summary>
        /// Single-rectangle form: it throws ArgumentException unless the block's region has exactly
        /// one rectangle, and then always uses index 0.
        /// </summary>
        public BlockRegion(IBlock engineBlock, IEngine engine)
        {
            if (engineBlock == null)
                throw new ArgumentNullException("engineBlock");
            if (engineBlock.Region.Count != 1)
                throw new ArgumentException("engineBlock");
            if (engine == null)
                throw new ArgumentNullException("engine");

            _regionIndex = 0;
            _engine = engine;
            _engineBlock = engineBlock;

            _blockBounds =
                Rectangle.FromLTRB(engineBlock.Region[_regionIndex], engineBlock.Region.get_Top(_regionIndex),
                engineBlock.Region.get_Right(_regionIndex), engineBlock.Region.get_Bottom(_regionIndex));

            _blockOffsetScaledBounds = _blockBounds;
        }

        #endregion

        #region Destructor

        /// <summary>
        /// The finalizer calls Dispose(false), which does no work. Container removal and the
        /// Disposed event therefore happen only through Dispose().
        /// </summary>
        ~BlockRegion()
        {
            Dispose(false);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Stores the view offset and moves the view rectangle, leaving its size to the caller.
        /// Example: BlockBounds at (30,45), Scale 150 and offset (10,20) give floor(45) and
        /// floor(67.5), which is (45,67); adding the offset gives (55,87).
        /// </summary>
        public virtual void SetOffset(Point point)
        {
            _blockOffset = point;

            Point zoomedLocation = new Point(
                (int)Math.Floor(BlockBounds.X * _scale / 100f),
                (int)Math.Floor(BlockBounds.Y * _scale / 100f));

            zoomedLocation.Offset(point);
            _blockOffsetScaledBounds.Location = zoomedLocation;
        }

        /// <summary>
        /// An equal rectangle is ignored. Otherwise the view rectangle is converted to engine
        /// bounds, and then both rectangles are stored as they are. The view rectangle is therefore
        /// not re-snapped to the floored engine bounds.
        /// </summary>
        public virtual void UpdateFromScaledOffsetRectangle(Rectangle rectangle)
        {
            if (_blockOffsetScaledBounds != rectangle)
            {
                Rectangle blockNewRegnBounds = GetBlockBoundsFromScaledOffsetRectangle(rectangle);

                RectangleToRegion(blockNewRegnBounds);
                _blockOffsetScaledBounds = rectangle;
                _blockBounds = blockNewRegnBounds;
            }
        }

        /// <summary>
        /// Moves the view rectangle to point with its size unchanged and recomputes the engine
        /// bounds through GetMoveLocationInfo. Passing the current location does nothing.
        /// </summary>
        public virtual void Move(Point point)
        {
            if (_blockOffsetScaledBounds.Location != point)
            {
                LocationInfo locationInfo = GetMoveLocationInfo(point);

                _blockOffsetScaledBounds = locationInfo.OffsetScaledBounds;

                _blockBounds = locationInfo.Bounds;
            }
        }

        /// <summary>
        /// Re-reads rectangle _regionIndex from the engine block. The view location and size are
        /// recomputed only when it differs from BlockBounds.
        /// </summary>
        public virtual void UpdateFromEngineRegion()
        {
            Rectangle newBounds =
                Rectangle.FromLTRB(_engineBlock.Region[_regionIndex], _engineBlock.Region.get_Top(_regionIndex),
                    _engineBlock.Region.get_Right(_regionIndex), _engineBlock.Region.get_Bottom(_regionIndex));

            if (_blockBounds != newBounds)
            {
                _blockBounds = newBounds;

                SetOffset(_blockOffset);

                _blockOffsetScaledBounds.Size = new Size(
                    (int)Math.Floor(_blockBounds.Width * _scale / 100f),
                    (int)Math.Floor(_blockBounds.Height * _scale / 100f));
            }
        }

        /// <summary>
        /// Stages the current BlockBounds as a one-rectangle candidate. If it equals the live
        /// region, nothing is staged and EndUpdateEngineRegion then changes nothing.
        /// </summary>
        public virtual void StartUpdateEngineRegion()
        {
            IRegion region = RectangleToRegion(BlockBounds);

            if (_engineBlock.Region.IsEqual(region) == false)
            {
                _backupedEngineRegion = _engineBlock.Region;
                _candidateEngineRegion = region;
            }
        }

        public void EndUpdateEngineRegion()
        {
            _backupedEngineRegion = null;

            // The candidate is compared again because the block's region may have changed between
            // Start and End. The event fires only when an assignment actually happens.
            if (_candidateEngineRegion != null && _engineBlock.Region.IsEqual(_candidateEngineRegion) == false)
            {
                _engineBlock.Region = _candidateEngineRegion;
                _candidateEngineRegion = null;

                OnEngineRegionChanged(EventArgs.Empty);
            }
            else
                _candidateEngineRegion = null;
        }

        /// <summary>
        /// Drops the staged region. The engine block was never written, so there is nothing to
        /// restore.
        /// </summary>
        public void CancelUpdateEngineRegion()
        {
            _candidateEngineRegion = null;
        }

        public virtual bool IsCurrentEngineRegionValid()
        {
            return IsRegionValid(CurrentEngineRegion);
        }

        #endregion

        #region Public Methods Impl

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Only the disposing path acts. Under a lock on this instance, it removes the region from
        /// its site's container and then raises Disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                lock (this)
                {
                    if (Site != null && Site.Container != null)
                        Site.Container.Remove(this);

                    if (Disposed != null)
                        Disposed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Converts a new view location back to engine space. Example with Scale 200, offset
        /// (10,20), point (70,100) and view width 41: x = 35 - 5 = 30, y = 50 - 10 = 40, and right
        /// = 30 + 20.5, floored to 50. That gives engine bounds at (30,40) with width 20, while the
        /// view rectangle keeps width 41.
        /// </summary>
        protected LocationInfo GetMoveLocationInfo(Point point)
        {
            Rectangle newBlockNewScaledBounds = _blockOffsetScaledBounds;
            newBlockNewScaledBounds.Location = point;

            RectangleF newBlockBounds = new RectangleF(
                new PointF(point.X * 100f / _scale, point.Y * 100f / _scale),
                new SizeF(newBlockNewScaledBounds.Width * 100f / _scale, newBlockNewScaledBounds.Height * 100f / _scale));

            // The offset is in view units, so it is divided by the scale before being subtracted.
            newBlockBounds.Offset(-_blockOffset.X * 100f / _scale, -_blockOffset.Y * 100f / _scale);

            Rectangle testBounds = FloorRectangleF(newBlockBounds);
            IRegion region = RectangleToRegion(testBounds);

            return new LocationInfo(region, newBlockNewScaledBounds, testBounds);
        }

        /// <summary>
        /// The same conversion as GetMoveLocationInfo, applied to a whole view rectangle including
        /// its size.
        /// </summary>
        protected Rectangle GetBlockBoundsFromScaledOffsetRectangle(Rectangle rectangle)
        {
            RectangleF newBlockBounds = new RectangleF(
                new PointF(rectangle.X * 100f / _scale, rectangle.Y * 100f / _scale),
                new SizeF(rectangle.Width * 100f / _scale, rectangle.Height * 100f / _scale));
            newBlockBounds.Offset(-_blockOffset.X * 100f / _scale, -_blockOffset.Y * 100f / _scale);

            return FloorRectangleF(newBlockBounds);
        }

        /// <summary>
        /// Each edge is floored on its own rather than the size, so the resulting width or height
        /// can differ by one from the floored fractional size.
        /// </summary>
        private Rectangle FloorRectangleF(RectangleF rect)
        {
            return Rectangle.FromLTRB((int)Math.Floor(rect.Left), (int)Math.Floor(rect.Top),
                (int)Math.Floor(rect.Right), (int)Math.Floor(rect.Bottom));
        }

        /// <summary>
        /// A region is valid when it lies inside the parent block's current region and contains
        /// every child's current region. Blocks with no region in the container are skipped.
        /// </summary>
        protected bool IsRegionValid(IRegion region)
        {
            if (EngineBlock.Parent != null)
            {
                IRegion parentRegion = findCurrentRegionOf(EngineBlock.Parent);
                if (parentRegion != null && parentRegion.IsRegionInRegion(region) == false)
                    return false;
            }

            IBlocks children = EngineBlock.Children;
            if (children != null)
                for (int i = 0; i < children.Count; i++)
                {
                    IRegion childRegion = findCurrentRegionOf(children.Item(i));

                    if (childRegion != null && region.IsRegionInRegion(childRegion) == false)
                        return false;
                }

            return true;
        }

        /// <summary>
        /// Returns the CurrentEngineRegion of the first block region the container lists for the
        /// block, so staged edits of neighbours are taken into account. Site must be set, because
        /// Site.Container is read without a check. A container of another type, or no entry, yields
        /// null.
        /// </summary>
        private IRegion findCurrentRegionOf(IBlock block)
        {
            DesignComponentContainer container = Site.Container as DesignComponentContainer;

            if (container != null)
                foreach (IBlockRegion blockRegion in container.GetBlockRegions(block))
                    return blockRegion.CurrentEngineRegion;

            return null;
        }

        /// <summary>
        /// Builds a new engine region holding just this one rectangle, given by its left, top,
        /// right and bottom edges.
        /// </summary>
        protected IRegion RectangleToRegion(Rectangle rect)
        {
            IRegion region = Engine.CreateRegion();
            region.AddRect(rect.Left, rect.Top, rect.Right, rect.Bottom);
            return region;
        }

        #endregion

        #region Protected Methods When Event Raised

        protected virtual void OnEngineRegionChanged(EventArgs e)
        {
            if (EngineRegionChanged != null)
                EngineRegionChanged(this, e);
        }

        #endregion

        #region Events Handling

        /// <summary>
        /// Recomputes the view location through SetOffset and the view size by flooring BlockBounds
        /// times the scale. For example, width 33 at Scale 50 becomes 16.
        /// </summary>
        protected virtual void OnScaleChanged()
        {
            SetOffset(_blockOffset);

            _blockOffsetScaledBounds.Size = new Size(
                        (int)Math.Floor(BlockBounds.Width * _scale / 100f),
                        (int)Math.Floor(BlockBounds.Height * _scale / 100f));
        }

        #endregion

        #region Nested Classes

        /// <summary>
        /// Result of GetMoveLocationInfo: the one-rectangle engine region for the new bounds, the
        /// new view rectangle, and the floored engine bounds.
        /// </summary>
        protected class LocationInfo
        {
            public LocationInfo(IRegion region, Rectangle offsetScaledBounds, Rectangle bounds)
            {
                Region = region;
                OffsetScaledBounds = offsetScaledBounds;
                Bounds = bounds;
            }

            public IRegion Region { get; set; }

            public Rectangle OffsetScaledBounds { get; set; }

            public Rectangle Bounds { get; set; }
        }

        #endregion
    }
}
