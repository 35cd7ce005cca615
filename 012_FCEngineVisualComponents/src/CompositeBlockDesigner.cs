/*
 * Designer for one part of a composite block, whose parts sit in the region's ChildRegions list
 * and are ordered by Index. Each part's limits and borders are worked out against its previous and
 * next neighbour in that list. The resize behaviour is replaced with CompositeBlockResizeBehavior,
 * and the resize clamps are overridden so that a part keeps its MinimumSize relative to its
 * neighbours. When not selected, the top and bottom borders are drawn only where no neighbour
 * lies, using strips computed by calculateSeparatedControlBounds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms.Design;
using System.Drawing;
using System.ComponentModel;



namespace FCEngine.VisualComponents
{
    internal class CompositeBlockDesigner : BlockDesigner
    {
        # region Types

        /// <summary>
        /// Keys for the four partial border strips: upper strips sit beside the previous part,
        /// lower strips beside the next part.
        /// </summary>
        internal enum Position
        {
            UpperLeft,
            UpperRight,
            LowerLeft,
            LowerRight
        }
        # endregion

        # region Properties
        /// <summary>
        /// Resizing a composite part goes through CompositeBlockResizeBehavior, created on first
        /// access and then reused.
        /// </summary>
        internal override Behavior ResizeBehavior
        {
            get
            {
                if (_resizeBehavior == null)
                    _resizeBehavior = new CompositeBlockResizeBehavior(this);

                return _resizeBehavior;
            }
        }
        # endregion
        # region Methods
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            // Changes the overlap values on the style object looked up by the base Initialize: 0
            // when not selected, 3 for both selected states.
            _blockRegionStyle.NotSelectedStyle.OverLap = 0;
            _blockRegionStyle.PrimarySelectionStyle.OverLap = 3;
            _blockRegionStyle.SelectedStyle.OverLap = 3;
        }

        public override GlyphCollection GetGlyphs(GlyphSelectionType selectionType)
        {
            GlyphCollection glyphs = new GlyphCollection();
            Rectangle primaryBlockBounds = _block.BlockOffsetScaledBounds;

            // The strips are computed on every call, before the selection state is known.
            Dictionary<Position, Rectangle> selectionBounds = calculateSeparatedControlBounds();

            bool isPrimarySelected = selectionType == GlyphSelectionType.SelectedPrimary;

            SelectionRules selectionRules = SelectionRules;

            if ((selectionRules & SelectionRules.AllSizeable) == 0)
            {
                glyphs.Add(new NoResizeSelectionBorderGlyph(primaryBlockBounds, selectionRules | SelectionRules.Moveable, SelectionBorderGlyphType.Top, MoveBehavior, _blockRegionStyle.NotSelectedStyle));
                glyphs.Add(new NoResizeSelectionBorderGlyph(primaryBlockBounds, selectionRules | SelectionRules.Moveable, SelectionBorderGlyphType.Bottom, MoveBehavior, _blockRegionStyle.NotSelectedStyle));

                glyphs.Add(new NoResizeSelectionBorderGlyph(primaryBlockBounds, selectionRules | SelectionRules.Moveable, SelectionBorderGlyphType.Left, MoveBehavior, _blockRegionStyle.NotSelectedStyle));
                glyphs.Add(new NoResizeSelectionBorderGlyph(primaryBlockBounds, selectionRules | SelectionRules.Moveable, SelectionBorderGlyphType.Right, MoveBehavior, _blockRegionStyle.NotSelectedStyle));

                glyphs.Add(new BodyGlyph(primaryBlockBounds, MoveBehavior));
                return glyphs;
            }

            switch (selectionType)
            {
                case GlyphSelectionType.NotSelected:
                    {
                        // Unlike the base designer, the unselected state draws top and bottom
                        // borders only on the strips not covered by a neighbour.
                        addNoSelectionGlyphs(glyphs, primaryBlockBounds, selectionBounds);
                    }
                    break;
                default:
                    {
                        addSelectionGlyphs(glyphs, primaryBlockBounds, selectionRules, isPrimarySelected);
                    }
                    break;
            }
            glyphs.Add(new BodyGlyph(primaryBlockBounds, MoveBehavior));
            return glyphs;
        }

        /// <summary>
        /// Clamps the part's new left edge: it may not go left of the parent's left edge, and it
        /// must stay at least MinimumSize.Width left of the nearest right edge among its
        /// neighbours.
        /// </summary>
        internal override int GetAllowedXForResize(int supposedX)
        {
            int minX = GetMinX();

            CompositeBlockRegion region = (CompositeBlockRegion)_block;
            Rectangle previousRegion = getPreviousRegionOf(region);
            Rectangle nextRegion = getNextRegionOf(region);

            // With no neighbour on either side, the part's own right edge is the limit.
            int maxX = 0;

            if (previousRegion.IsEmpty && nextRegion.IsEmpty)
                maxX = region.BlockOffsetScaledBounds.Right;
            else if (previousRegion.IsEmpty)
                maxX = nextRegion.Right;
            else if (nextRegion.IsEmpty)
                maxX = previousRegion.Right;
            else
                maxX = Math.Min(previousRegion.Right, nextRegion.Right);

            // For example, a previous right of 200, a next right of 180 and a minimum width of 20
            // give a maximum X of 160.
            maxX -= region.MinimumSize.Width;

            if (supposedX < minX)
                return minX;

            if (supposedX > maxX)
                return maxX;

            return supposedX;
        }

        /// <summary>
        /// Only a lower limit is applied to the top edge. With a previous part, the top must stay
        /// MinimumSize.Height below that part's top and not above the parent; for example, a
        /// previous top of 50, a minimum height of 15 and a parent minimum of 40 give 65. Without a
        /// previous part or a parent, the limit is 0.
        /// </summary>
        internal override int GetAllowedYForResize(int supposedY)
        {
            int parentMinY = GetMinY();

            CompositeBlockRegion region = (CompositeBlockRegion)_block;

            Rectangle previousRegionBounds = getPreviousRegionOf(region);

            int minY = 0;
            
            if (!previousRegionBounds.IsEmpty)
            {
                minY = previousRegionBounds.Top + region.MinimumSize.Height;
                minY = Math.Max(minY, parentMinY);
            }
            else if ( parentMinY != -1)
            {
                 minY = parentMinY;
            }

            if (supposedY < minY)
            {
                return minY;
            }

            return supposedY;
        }

        /// <summary>
        /// The base result serves only as the upper limit; the lower limit makes the right edge
        /// reach at least the larger neighbour left edge plus MinimumSize.Width.
        /// </summary>
        internal override int GetAllowedWidth(int supposedWidth)
        {
            int allowedWidth = base.GetAllowedWidth(supposedWidth);

            CompositeBlockRegion region = (CompositeBlockRegion)_block;

            Rectangle previousRegion = getPreviousRegionOf(region);
            Rectangle nextRegion = getNextRegionOf(region);

            
            // An empty neighbour rectangle has Left 0, so a missing neighbour adds nothing here as
            // long as the real left edges are positive.
            int minLeft = Math.Max(previousRegion.Left, nextRegion.Left);
            // For example, a block left of 100, a previous left of 120, a next left of 90 and a
            // minimum width of 20 give minLeft 120 and a minimum width of 40.
            int minWidth = minLeft - region.BlockOffsetScaledBounds.Left + region.MinimumSize.Width;

            // The minimum is checked before the upper limit, so it wins if the two conflict.
            if (supposedWidth < minWidth)
            {
                return minWidth;
            }

            if (supposedWidth > allowedWidth)
            {
                return allowedWidth;
            }

            return supposedWidth;
        }

        /// <summary>
        /// Only an upper limit is kept: a supposed height at or below it is returned unchanged,
        /// even when the base would have raised it.
        /// </summary>
        internal override int GetAllowedHeight(int supposedHeight)
        {
            int allowedHeight = base.GetAllowedHeight(supposedHeight);

            CompositeBlockRegion region = (CompositeBlockRegion)_block;
            Rectangle nextRegion = getNextRegionOf(region);

            if (!nextRegion.IsEmpty)
            {
                // With a next part, this replaces the base limit entirely. For example, a next
                // bottom of 300, a block top of 100 and a minimum height of 25 give 175.
                allowedHeight = nextRegion.Bottom - region.BlockOffsetScaledBounds.Top - region.MinimumSize.Height;               
            }

            if ( supposedHeight > allowedHeight)
            {
                return allowedHeight;
            }

            return supposedHeight;
        }
        #endregion

        # region Helpers
        /// <summary>
        /// All four borders and the top and bottom handles are always added; the left and right
        /// handles depend on the rules, and there are no corner handles.
        /// </summary>
        private void addSelectionGlyphs(GlyphCollection glyphs, Rectangle controlBounds, SelectionRules selectionRules, bool primarySelection)
        {
            glyphs.Add(new SelectionBorderGlyph(controlBounds, SelectionBorderGlyphType.Top, MoveBehavior, primarySelection, _blockRegionStyle));
            glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.MiddleTop, ResizeBehavior, primarySelection, _blockRegionStyle));

            glyphs.Add(new SelectionBorderGlyph(controlBounds, SelectionBorderGlyphType.Bottom, MoveBehavior, primarySelection, _blockRegionStyle));
            glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.MiddleBottom, ResizeBehavior, primarySelection, _blockRegionStyle));

            glyphs.Add(new SelectionBorderGlyph(controlBounds, SelectionBorderGlyphType.Left, MoveBehavior, primarySelection, _blockRegionStyle));
            glyphs.Add(new SelectionBorderGlyph(controlBounds, SelectionBorderGlyphType.Right, MoveBehavior, primarySelection, _blockRegionStyle));

            
            if ((selectionRules & SelectionRules.LeftSizeable) != 0)
            {
                glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.MiddleLeft, ResizeBehavior, primarySelection, _blockRegionStyle));
            }

            if ((selectionRules & SelectionRules.RightSizeable) != 0)
            {
                glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.MiddleRight, ResizeBehavior, primarySelection, _blockRegionStyle));
            }
        }

        /// <summary>
        /// Empty strips are skipped; the left and right borders always use the full bounds.
        /// </summary>
        private void addNoSelectionGlyphs(GlyphCollection glyphs, Rectangle controlBounds, Dictionary<Position, Rectangle> separatedControlBounds)
        {
            if (separatedControlBounds[Position.UpperLeft] != Rectangle.Empty)
                glyphs.Add(new NoResizeSelectionBorderGlyph(separatedControlBounds[Position.UpperLeft], SelectionRules.Moveable, SelectionBorderGlyphType.Top, MoveBehavior, _blockRegionStyle.NotSelectedStyle));

            if (separatedControlBounds[Position.UpperRight] != Rectangle.Empty)
                glyphs.Add(new NoResizeSelectionBorderGlyph(separatedControlBounds[Position.UpperRight], SelectionRules.Moveable, SelectionBorderGlyphType.Top, MoveBehavior, _blockRegionStyle.NotSelectedStyle));

            if (separatedControlBounds[Position.LowerLeft] != Rectangle.Empty)
                glyphs.Add(new NoResizeSelectionBorderGlyph(separatedControlBounds[Position.LowerLeft], SelectionRules.Moveable, SelectionBorderGlyphType.Bottom, MoveBehavior, _blockRegionStyle.NotSelectedStyle));

            if (separatedControlBounds[Position.LowerRight] != Rectangle.Empty)
                glyphs.Add(new NoResizeSelectionBorderGlyph(separatedControlBounds[Position.LowerRight], SelectionRules.Moveable, SelectionBorderGlyphType.Bottom, MoveBehavior, _blockRegionStyle.NotSelectedStyle));


            glyphs.Add(new NoResizeSelectionBorderGlyph(controlBounds, SelectionRules.Moveable, SelectionBorderGlyphType.Left, MoveBehavior, _blockRegionStyle.NotSelectedStyle));
            glyphs.Add(new NoResizeSelectionBorderGlyph(controlBounds, SelectionRules.Moveable, SelectionBorderGlyphType.Right, MoveBehavior, _blockRegionStyle.NotSelectedStyle));
        }

        /// <summary>
        /// For example, with the block spanning 10..110 and the previous part spanning 30..90,
        /// UpperLeft covers 10..30 and UpperRight covers 90..110. With no previous part, UpperLeft
        /// is the whole block, giving a full top border; the next part fills the lower strips the
        /// same way.
        /// </summary>
        private Dictionary<Position, Rectangle> calculateSeparatedControlBounds()
        {
            Dictionary<Position, Rectangle> result = new Dictionary<Position, Rectangle>();
            result[Position.UpperLeft] = result[Position.UpperRight] = result[Position.LowerLeft] = result[Position.LowerRight] = Rectangle.Empty;


            Rectangle primaryBlockBounds = _block.BlockOffsetScaledBounds;

            CompositeBlockRegion region = (CompositeBlockRegion)_block;
            Rectangle previousRegionBounds = getPreviousRegionOf(region);
            Rectangle nextRegionBounds = getNextRegionOf(region);

            if (!previousRegionBounds.IsEmpty)
            {
                if (previousRegionBounds.Left > primaryBlockBounds.Left)
                    result[Position.UpperLeft] = Rectangle.FromLTRB(primaryBlockBounds.Left, primaryBlockBounds.Top, previousRegionBounds.Left, primaryBlockBounds.Bottom);

                if (previousRegionBounds.Right < primaryBlockBounds.Right)
                    result[Position.UpperRight] = Rectangle.FromLTRB(previousRegionBounds.Right, primaryBlockBounds.Top, primaryBlockBounds.Right, primaryBlockBounds.Bottom);
            }
            else
            {
                result[Position.UpperLeft] = primaryBlockBounds;
            }


            if (!nextRegionBounds.IsEmpty)
            {
                if (nextRegionBounds.Left > primaryBlockBounds.Left)
                    result[Position.LowerLeft] = Rectangle.FromLTRB(primaryBlockBounds.Left, primaryBlockBounds.Top, nextRegionBounds.Left, primaryBlockBounds.Bottom);

                if (nextRegionBounds.Right < primaryBlockBounds.Right)
                    result[Position.LowerRight] = Rectangle.FromLTRB(nextRegionBounds.Right, primaryBlockBounds.Top, primaryBlockBounds.Right, primaryBlockBounds.Bottom);
            }
            else
            {
                result[Position.LowerLeft] = primaryBlockBounds;
            }

            return result;
        }

        /// <summary>
        /// Returns the bounds of the part at Index+1, or Rectangle.Empty for the last part.
        /// </summary>
        private Rectangle getNextRegionOf(CompositeBlockRegion compositeRegion)
        {
            if (compositeRegion.Index < compositeRegion.ChildRegions.Count - 1)
            {
                return compositeRegion.ChildRegions[compositeRegion.Index + 1].BlockOffsetScaledBounds;
            }

            return Rectangle.Empty;
        }

        /// <summary>
        /// Returns the bounds of the part at Index-1, or Rectangle.Empty for the first part.
        /// </summary>
        private Rectangle getPreviousRegionOf(CompositeBlockRegion compositeRegion)
        {
            if (compositeRegion.Index > 0)
            {
                return compositeRegion.ChildRegions[compositeRegion.Index - 1].BlockOffsetScaledBounds;
            }

            return Rectangle.Empty;
        }
        #endregion
    }
}
