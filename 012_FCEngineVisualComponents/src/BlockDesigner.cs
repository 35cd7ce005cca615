/*
 * Design-time designer for one block region: it builds the adorner glyphs (edge borders, grab
 * handles and a body glyph) for the block's selection state. It also supplies the clamping
 * functions that the move and resize behaviours call, which keep the block inside its parent block
 * and around its child blocks. Initialize must run first, because every other member reads the
 * block and style it stores. Limits come from an outer rectangle (the parent block) and an inner
 * rectangle (the union of the child blocks), both taken from the site's DesignComponentContainer;
 * when either is empty the matching limit is -1 and is ignored. Service requests are forwarded to
 * the block's site.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal class BlockDesigner : IDesigner, IServiceProvider
    {
        /// <summary>
        /// Absolute floor for width and height, applied after the parent and child limits; being
        /// static, it is shared by every designer instance.
        /// </summary>
        protected static Size _minimumBlockSize = new Size(1, 1);
        /// <summary>
        /// Colours, sizes and overlaps for the not-selected, selected and primary-selected states,
        /// looked up once in Initialize from the engine block's type.
        /// </summary>
        protected BlockRegionStyle _blockRegionStyle;
        /// <summary>
        /// Both behaviours stay null until their property is first read; after that, one instance
        /// is reused by every glyph this designer builds.
        /// </summary>
        protected Behavior _moveBehavior;
        protected Behavior _resizeBehavior;
        protected IBlockRegion _block;

        # region Properties
        /// <summary>
        /// The base rules allow moving and sizing on all four sides, so GetGlyphs reaches its
        /// no-resize branch only when an override drops every sizeable flag.
        /// </summary>
        public virtual SelectionRules SelectionRules
        {
            get
            {
                return SelectionRules.Moveable | SelectionRules.TopSizeable | SelectionRules.BottomSizeable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
            }
        }

        public virtual IBlockRegion Block
        {
            get
            {
                return _block;
            }
        }
        
        /// <summary>
        /// Virtual so a derived designer can supply its own resize behaviour while still sharing
        /// the lazy field.
        /// </summary>
        internal virtual Behavior ResizeBehavior
        {
            get
            {
                if (_resizeBehavior == null)
                    _resizeBehavior = new ResizeBehavior(this);
                return _resizeBehavior;
            }
        }

        internal Behavior MoveBehavior
        {
            get
            {
                if (_moveBehavior == null)
                    _moveBehavior = new MoveBehavior(this);
                return _moveBehavior;
            }
        }

        #endregion
        # region Methods
        public virtual void Initialize(IComponent component)
        {
            // A component that is not an IBlockRegion also yields null here, so both a null
            // argument and a wrong type throw ArgumentNullException.
            _block = component as IBlockRegion;

            if (_block == null)
                throw new ArgumentNullException("component");

            // The style depends only on the engine block's type, so blocks of the same type get
            // the same look.
            _blockRegionStyle = GlyphStyleSource.Instace.GetBlockRegionStyle(_block.EngineBlock.Type);
        }

        /// <summary>
        /// Returns a new collection on every call, built from the block's current offset-scaled
        /// bounds, so the glyphs follow the block after each move or resize.
        /// </summary>
        public virtual GlyphCollection GetGlyphs(GlyphSelectionType selectionType)
        {
            GlyphCollection glyphs = new GlyphCollection();
            Rectangle primaryBlockBounds = _block.BlockOffsetScaledBounds;

            bool isPrimarySelected = selectionType == GlyphSelectionType.SelectedPrimary;

            SelectionRules selectionRules = SelectionRules;

            // Reached only when no side is sizeable: plain borders in the not-selected style plus
            // the body glyph, all wired to MoveBehavior, whatever the selection state.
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
                // An unselected block gets thin movable borders and no grab handles; the rules
                // passed are just Moveable, so the borders show the move cursor.
                case GlyphSelectionType.NotSelected:
                    {
                        glyphs.Add(new NoResizeSelectionBorderGlyph(primaryBlockBounds, SelectionRules.Moveable, SelectionBorderGlyphType.Top, MoveBehavior, _blockRegionStyle.NotSelectedStyle));
                        glyphs.Add(new NoResizeSelectionBorderGlyph(primaryBlockBounds, SelectionRules.Moveable, SelectionBorderGlyphType.Bottom, MoveBehavior, _blockRegionStyle.NotSelectedStyle));

                        glyphs.Add(new NoResizeSelectionBorderGlyph(primaryBlockBounds, SelectionRules.Moveable, SelectionBorderGlyphType.Left, MoveBehavior, _blockRegionStyle.NotSelectedStyle));
                        glyphs.Add(new NoResizeSelectionBorderGlyph(primaryBlockBounds, SelectionRules.Moveable, SelectionBorderGlyphType.Right, MoveBehavior, _blockRegionStyle.NotSelectedStyle));
                    }
                    break;
                default:
                    {
                        // Both selected states share this path; isPrimarySelected only lets the
                        // glyphs pick the primary or secondary style.
                        addSelectionGlyphs(glyphs, primaryBlockBounds, selectionRules, isPrimarySelected);
                    }
                    break;
            }
            // The body glyph is added after the edge glyphs and covers the whole block with
            // MoveBehavior, so dragging anywhere inside the block moves it.
            glyphs.Add(new BodyGlyph(primaryBlockBounds, MoveBehavior));
            return glyphs;
        }
        # endregion

        # region IDesigner Members

        public IComponent Component
        {
            get
            {
                return _block;
            }
        }

        public DesignerVerbCollection Verbs
        {
            get
            {
                return null;
            }
        }


        public void DoDefaultAction()
        {
        }

        # endregion
        # region IDisposable Members

        public void Dispose()
        {
        }

        # endregion
        # region IServiceProvider Members

        /// <summary>
        /// The designer has no services of its own; the block must be sited, since every lookup
        /// goes through its Site.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return _block.Site.GetService(serviceType);
        }

        # endregion

        # region Methods

        /// <summary>
        /// Keeps the whole block inside the outer rectangle. For example, with the parent area
        /// spanning 3..99 and a block 20 wide, a supposed X of 90 gives 90+20 = 110 &gt; 99, so 79
        /// is returned. The right edge is checked first and returns immediately.
        /// </summary>
        internal virtual int GetAllowedXForMove(int supposedX)
        {
            Rectangle parentRectangle = GetOuterRectangle();

            if (parentRectangle != Rectangle.Empty)
            {
                if (supposedX + _block.BlockOffsetScaledBounds.Width > parentRectangle.Right)
                    return parentRectangle.Right - _block.BlockOffsetScaledBounds.Width;

                if (supposedX < parentRectangle.Left)
                    return parentRectangle.Left;

            }
            return supposedX;
        }

        /// <summary>
        /// Clamps a new left edge during resize between the parent's left edge and the children's
        /// left edge. For example, outer left 3 and inner left 40: 0 gives 3, 50 gives 40, and 20
        /// passes unchanged.
        /// </summary>
        internal virtual int GetAllowedXForResize(int supposedX)
        {
            int minX = GetMinX();
            int maxX = GetMaxX();

            if (minX != -1 && supposedX < minX)
                return minX;

            if (maxX != -1 && supposedX > maxX)
                return maxX;

            return supposedX;
        }

        /// <summary>
        /// Vertical twin of GetAllowedXForMove, checking the bottom edge before the top edge.
        /// </summary>
        internal virtual int GetAllowedYForMove(int supposedY)
        {
            Rectangle parentRectangle = GetOuterRectangle();

            if (parentRectangle != Rectangle.Empty)
            {
                if (supposedY + _block.BlockOffsetScaledBounds.Height > parentRectangle.Bottom)
                    return parentRectangle.Bottom - _block.BlockOffsetScaledBounds.Height;
                if (supposedY < parentRectangle.Top)
                    return parentRectangle.Top;
            }

            return supposedY;
        }

        /// <summary>
        /// Clamps a new top edge between the parent's top edge and the children's top edge.
        /// </summary>
        internal virtual int GetAllowedYForResize(int supposedY)
        {
            int minY = GetMinY();
            int maxY = GetMaxY();

            if (minY != -1 && supposedY < minY)
                return minY;

            if (maxY != -1 && supposedY > maxY)
                return maxY;

            return supposedY;
        }


        /// <summary>
        /// The maximum is checked before the minimum, so when the parent limit is smaller than the
        /// child limit, the parent limit wins; the absolute floor is applied last.
        /// </summary>
        internal virtual int GetAllowedWidth(int supposedWidth)
        {
            int maxWidth = GetMaxWidth();
            int minWidth = GetMinWidth();

            if (maxWidth != -1 && supposedWidth > maxWidth)
                return maxWidth;

            if (minWidth != -1 && supposedWidth < minWidth)
                return minWidth;

            if (supposedWidth < _minimumBlockSize.Width)
                return _minimumBlockSize.Width;

            return supposedWidth;
        }

        /// <summary>
        /// Same order as GetAllowedWidth, applied to the vertical limits.
        /// </summary>
        internal virtual int GetAllowedHeight(int supposedHeight)
        {
            int maxHeight = GetMaxHeight();
            int minHeight = GetMinHeight();

            if (maxHeight != -1 && supposedHeight > maxHeight)
                return maxHeight;
            if (minHeight != -1 && supposedHeight < minHeight)
                return minHeight;


            if (supposedHeight < _minimumBlockSize.Width)
                return _minimumBlockSize.Height;

            return supposedHeight;
        }

        /// <summary>
        /// Asks the host's IMenuCommandService to show the menu for ContextMenuGroupID at the given
        /// point; nothing happens if the host offers no such service.
        /// </summary>
        protected internal virtual void OnContextMenu(int x, int y)
        {
            IMenuCommandService commandService = GetService(typeof(IMenuCommandService)) as IMenuCommandService;
            if (commandService != null)
            {
                CommandID id = new ContextMenuGroupID();

                commandService.ShowContextMenu(id, x, y);
            }
        }

        /// <summary>
        /// The left edge may not leave the parent, so the minimum comes from the outer rectangle;
        /// -1 means no parent limit.
        /// </summary>
        protected int GetMinX()
        {
            Rectangle parent = GetOuterRectangle();

            if (parent != Rectangle.Empty)
                return parent.Left;
            else
                return -1; // the value which means that margin won't be taken in an account;
        }

        /// <summary>
        /// The left edge may not pass the leftmost child, so the maximum comes from the left edge
        /// of the inner rectangle.
        /// </summary>
        protected int GetMaxX()
        {
            Rectangle parent = GetInnerRectangle();

            if (parent != Rectangle.Empty)
                return parent.Left;
            else
                return -1;
        }

        protected int GetMinY()
        {
            Rectangle parent = GetOuterRectangle();

            if (parent != Rectangle.Empty)
                return parent.Top;
            else
                return -1; // the value which means that margin won't be taken in an account;
        }

        protected int GetMaxY()
        {
            Rectangle parent = GetInnerRectangle();

            if (parent != Rectangle.Empty)
                return parent.Top;
            else
                return -1;
        }

        /// <summary>
        /// The right edge may reach at most the parent's right edge. For example, outer right 99
        /// and block left 30 give a maximum width of 69.
        /// </summary>
        protected int GetMaxWidth()
        {
            Rectangle parent = GetOuterRectangle();
            if (parent != Rectangle.Empty)
                return parent.Right - _block.BlockOffsetScaledBounds.Left;
            else
                return -1;
        }

        /// <summary>
        /// The right edge must still cover every child. For example, inner right 80 and block left
        /// 30 give a minimum width of 50.
        /// </summary>
        protected int GetMinWidth()
        {
            Rectangle parent = GetInnerRectangle();

            if (parent != Rectangle.Empty)
                return parent.Right - _block.BlockOffsetScaledBounds.Left;
            else
                return -1;
        }

        protected int GetMaxHeight()
        {
            Rectangle parent = GetOuterRectangle();

            if (parent != Rectangle.Empty)
                return parent.Bottom - _block.BlockOffsetScaledBounds.Top;
            else
                return -1;
        }

        protected int GetMinHeight()
        {
            Rectangle parent = GetInnerRectangle();

            if (parent != Rectangle.Empty)
                return parent.Bottom - _block.BlockOffsetScaledBounds.Top;
            else
                return -1;
        }

        /// <summary>
        /// Returns the parent block's bounding rectangle, pulled inward. For example, a parent at
        /// (0,0,100,100) becomes (1,1,100,100) after the offset and then (3,3,96,96) after the
        /// inflate, so its right and bottom are 99.
        /// </summary>
        protected internal virtual Rectangle GetOuterRectangle()
        {
            Rectangle r = Rectangle.Empty;

            DesignComponentContainer container = _block.Site.Container as DesignComponentContainer;

            if (container != null)
            {
                // A block with no parent, or whose parent the container does not hold, leaves r
                // empty, so every parent-based limit is turned off.
                if (_block.EngineBlock.Parent != null
                    && container.Contains(_block.EngineBlock.Parent))
                {
                    r = container.GetBlockBoundingRectangle(_block.EngineBlock.Parent);
                }
            }

            if (!r.IsEmpty)
            {
                r.Offset(1, 1);
                r.Inflate(-2, -2);
            }

            return r;
        }

        /// <summary>
        /// Returns the union of all child regions' bounding rectangles, pushed outward. For
        /// example, a union at (10,10,20,20) becomes (9,9,20,20) and then (7,7,24,24), so its right
        /// and bottom are 31.
        /// </summary>
        protected internal virtual Rectangle GetInnerRectangle()
        {
            Rectangle r = Rectangle.Empty;

            DesignComponentContainer container = _block.Site.Container as DesignComponentContainer;

            if (container != null)
            {
                IComponent[] children = container.GetChildRegions(_block);

                // With no child regions, r stays empty, and every child-based limit returns -1.
                if (children.Length > 0)
                {
                    r = container.GetBlockBoundingRectangle(((IBlockRegion)children[0]).EngineBlock);

                    for (int i = 1; i < children.Length; i++)
                        r = Rectangle.Union(r, container.GetBlockBoundingRectangle(((IBlockRegion)children[i]).EngineBlock));
                }
            }

            if (!r.IsEmpty)
            {
                r.Offset(-1, -1);
                r.Inflate(2, 2);
            }

            return r;
        }

        # endregion

        #region Helpers
        /// <summary>
        /// Each border uses MoveBehavior and each grab handle uses ResizeBehavior; which handles
        /// appear depends on the sizeable flags in selectionRules.
        /// </summary>
        private void addSelectionGlyphs(GlyphCollection glyphs, Rectangle controlBounds, SelectionRules selectionRules, bool primarySelection)
        {
            glyphs.Add(new SelectionBorderGlyph(controlBounds, SelectionBorderGlyphType.Top, MoveBehavior, primarySelection, _blockRegionStyle));
            glyphs.Add(new SelectionBorderGlyph(controlBounds, SelectionBorderGlyphType.Bottom, MoveBehavior, primarySelection, _blockRegionStyle));

            glyphs.Add(new SelectionBorderGlyph(controlBounds, SelectionBorderGlyphType.Left, MoveBehavior, primarySelection, _blockRegionStyle));
            glyphs.Add(new SelectionBorderGlyph(controlBounds, SelectionBorderGlyphType.Right, MoveBehavior, primarySelection, _blockRegionStyle));


            // Corner handles are added only when both edges that meet at the corner are sizeable;
            // with the base rules, all eight handles appear.
            if ((selectionRules & SelectionRules.TopSizeable) != 0)
            {
                glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.MiddleTop, ResizeBehavior, primarySelection, _blockRegionStyle));
                if ((selectionRules & SelectionRules.LeftSizeable) != 0)
                {
                    glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.UpperLeft, ResizeBehavior, primarySelection, _blockRegionStyle));
                }

                if ((selectionRules & SelectionRules.RightSizeable) != 0)
                {
                    glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.UpperRight, ResizeBehavior, primarySelection, _blockRegionStyle));
                }
            }

            if ((selectionRules & SelectionRules.BottomSizeable) != 0)
            {
                glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.MiddleBottom, ResizeBehavior, primarySelection, _blockRegionStyle));
                if ((selectionRules & SelectionRules.LeftSizeable) != 0)
                {
                    glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.LowerLeft, ResizeBehavior, primarySelection, _blockRegionStyle));
                }

                if ((selectionRules & SelectionRules.RightSizeable) != 0)
                {
                    glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.LowerRight, ResizeBehavior, primarySelection, _blockRegionStyle));
                }
            }            if ((selectionRules & SelectionRules.LeftSizeable) != 0)
            {
                // Side handles depend on a single flag each, independent of the top and bottom
                // checks above.
                glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.MiddleLeft, ResizeBehavior, primarySelection, _blockRegionStyle));
            }

            if ((selectionRules & SelectionRules.RightSizeable) != 0)
            {
                glyphs.Add(new GrabHandleGlyph(controlBounds, GrabHandleGlyphType.MiddleRight, ResizeBehavior, primarySelection, _blockRegionStyle));
            }
        }
        # endregion
    }
}
