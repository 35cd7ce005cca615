/*
 * Keeps a block's child regions, stacked vertically in ChildRegions, in step with each other and
 * with the engine block's region. When one child's bounds change, the facing edges of its
 * neighbours move to match. Neighbours are found by using each child's Index as its position in
 * ChildRegions. Scale changes are passed down to the children. The engine region is rebuilt from
 * the children's bounds, compared with the block's current region for IsSynchronized, and staged
 * by StartUpdateEngineRegion.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Collections.ObjectModel;
using FCEngine.VisualComponents.Resources;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Describes compostite regions, that is <see cref="BlockRegion"/>s composed of other <see cref="BlockRegion"/>s.
    /// </summary>
    [Designer(typeof(CompositeBlockDesigner))]
    internal class CompositeBlockRegion : BlockRegion
    {
        // Fields
        //
        private Collection<IBlockRegion> _childRegions;

        // Constructors
        //

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeBlockRegion "/> class.
        /// </summary>
        /// <param name="engineBlock">The <see cref="IBlock">engine block</see> onto which the regions are created.</param>
        /// <param name="regionIndex">The <see cref="IRegion">engine region</see> index.</param>
        /// <param name="engine">The <see cref="IEngine"/>.</param>
        public CompositeBlockRegion(IBlock engineBlock, int regionIndex, IEngine engine)
            : base(engineBlock, regionIndex, engine)
        {
            if (engineBlock == null)
            {
                throw new ArgumentNullException("engineBlock");
            }

            // A composite needs at least two engine rectangles, so a block with one or none
            // throws, with the parameter name as the message.
            if (engineBlock.Region.Count <= 1)
            {
                throw new ArgumentException("engineBlock");
            }
            // Starts empty and is filled through ChildRegions; each child's position there must
            // equal its Index, or the neighbour lookups return the wrong region.
            _childRegions = new Collection<IBlockRegion>();
        }

        /// <summary>
        /// Gets or sets a <see cref="float"/> value representing the zoom factor of the regions.
        /// </summary>
        public override float Scale
        {
            get { return _scale; }
            set
            {
                // Runs only on a real change. The base setter handles this instance first, then
                // every child other than this one, which may itself be in ChildRegions, gets the
                // same value.
                if (_scale != value)
                {
                    base.Scale = value;
                    foreach (IBlockRegion region in ChildRegions)
                    {
                        if (region != this)
                        {
                            region.Scale = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets a <see cref="Collection{BlockRegion}"/> representing the regions of the block holding the region represented by this instance.
        /// </summary>
        public Collection<IBlockRegion> ChildRegions
        {
            get { return _childRegions; }
        }

        public override bool IsSynchronized
        {
            get
            {
                // Any child bounds edit not yet pushed to the engine makes this rebuilt region
                // differ, so the property reads false until the engine region catches up.
                IRegion newEngineRegion = getNewEngineRegion();
                bool result = _engineBlock.Region.IsEqual(newEngineRegion);

                return result;
            }
        }

        /// <summary>
        /// Updates the <see cref="BlockRegion.BlockOffsetScaledBounds"/> with the given rectangle.
        /// </summary>
        /// <param name="rectangle"></param>
        public override void UpdateFromScaledOffsetRectangle(Rectangle rectangle)
        {
            if (_blockOffsetScaledBounds != rectangle)
            {
                base.UpdateFromScaledOffsetRectangle(rectangle);
                IBlockRegion previousRegion, nextRegion;
                previousRegion = getPreviousRegion(this);
                nextRegion = getNextRegion(this);
                // The previous child keeps its left, top and right, but its bottom moves to this
                // region's new top; the next child's top follows this region's bottom. Example:
                // this becomes (0,50)-(200,120); previous (0,10)-(200,60) becomes (0,10)-(200,50),
                // and next (0,130)-(200,300) becomes (0,120)-(200,300).
                if (previousRegion != null)
                {
                    Rectangle previousRegionRect = previousRegion.BlockOffsetScaledBounds;
                    previousRegion.UpdateFromScaledOffsetRectangle(
                        Rectangle.FromLTRB(
                        previousRegionRect.Left,
                        previousRegion.BlockOffsetScaledBounds.Top,
                        previousRegion.BlockOffsetScaledBounds.Right,
                        this.BlockOffsetScaledBounds.Top));
                }

                if (nextRegion != null)
                {
                    Rectangle nextRegionRect = nextRegion.BlockOffsetScaledBounds;
                    nextRegion.UpdateFromScaledOffsetRectangle(
                        Rectangle.FromLTRB(
                        nextRegionRect.Left,
                        this.BlockOffsetScaledBounds.Bottom,
                        nextRegion.BlockOffsetScaledBounds.Right,
                        nextRegion.BlockOffsetScaledBounds.Bottom));
                }
            }
        }

        public override void StartUpdateEngineRegion()
        {
            IRegion newEngineRegion = getNewEngineRegion();
            // Stages a change only when the rebuilt region differs; when equal, the backup and
            // candidate fields keep their earlier values.
            if (!_engineBlock.Region.IsEqual(newEngineRegion))
            {
                _backupedEngineRegion = _engineBlock.Region;
                _candidateEngineRegion = newEngineRegion;
            }
        }
        private IRegion getNewEngineRegion()
        {
            IRegion newEngineRegion;
            IBlockRegion previousRegion;

            newEngineRegion = Engine.CreateRegion();

            // Each rectangle takes its top from the previous child's bottom, so the rectangles
            // abut. Example: children (0,0)-(100,40) and (0,45)-(100,90) give (0,0)-(100,40) and
            // (0,40)-(100,90); the first child keeps its own top.
            foreach (IBlockRegion region in ChildRegions)
            {
                previousRegion = getPreviousRegion(region);
                newEngineRegion.AddRect(
                    region.BlockBounds.Left,
                    (previousRegion != null) ? previousRegion.BlockBounds.Bottom : region.BlockBounds.Top,
                    region.BlockBounds.Right,
                    region.BlockBounds.Bottom);
            }
            return newEngineRegion;
        }

        private IBlockRegion getNextRegion(IBlockRegion region)
        {
            // Returns null for the last child, and for any child when the collection is empty,
            // since Count - 1 is then -1.
            if (region.Index < (ChildRegions.Count - 1))
            {
                return ChildRegions[region.Index + 1];
            }

            return null;
        }

        private IBlockRegion getPreviousRegion(IBlockRegion region)
        {
            // Index 0 has no predecessor; like getNextRegion, this indexes ChildRegions directly
            // by the child's Index rather than searching.
            if (region.Index > 0)
            {
                return ChildRegions[region.Index - 1];
            }

            return null;
        }
    }
}
