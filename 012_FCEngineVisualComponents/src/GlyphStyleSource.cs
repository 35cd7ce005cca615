/*
 * Supplies the glyph styles used to draw block borders and handles in the designer, one
 * BlockRegionStyle per block type. A single lazily created instance fills a brush table in its
 * constructor. GetBlockRegionStyle builds a style the first time a type is requested and caches
 * it, so later calls for that type return the same object. Most types get the default geometry
 * recoloured with their brush; tables and pages get their own geometry, and any other type falls
 * back to the dark gray default.
 */
using System.Collections.Generic;
using System.Drawing;

namespace FCEngine.VisualComponents
{
    class GlyphStyleSource
    {
        private BlockRegionStyle _defaultStyle;
        private static GlyphStyleSource _instace;

        /// <summary>
        /// Created on first access and reused after that; because the constructor is private, this
        /// property is the only way to get an instance.
        /// </summary>
        public static GlyphStyleSource Instace
        {
            get
            {
                if(_instace == null)
                {
                    _instace = new GlyphStyleSource();
                }
                return _instace;
            }
        }
        

        /// <summary>
        /// For brushes only
        /// </summary>
        private Dictionary<BlockTypeEnum, Brush> _brushesDictionary = new Dictionary<BlockTypeEnum, Brush>();

        /// <summary>
        /// For styles
        /// </summary>
        private Dictionary<BlockTypeEnum, BlockRegionStyle> _stylesDictionary = new Dictionary<BlockTypeEnum, BlockRegionStyle>();

        private GlyphStyleSource()
        {
            // Must run before any style is built, because getStyleForField reads brushes from this
            // dictionary.
            fillBrushesDictionary();

            _defaultStyle = createDefaultStyle();
        }

        public BlockRegionStyle GetBlockRegionStyle(BlockTypeEnum blockType)
        {
            BlockRegionStyle style;

            // On a miss the style is built once, and that same instance is then returned to every
            // caller, so changing its members changes the look of that block type everywhere.
            if (!_stylesDictionary.TryGetValue(blockType, out style))
            {
                // here we create style and place it to dictionaty for future usage
                style = getStyleForField(blockType);
                _stylesDictionary.Add(blockType, style);
            }

            return style;
        }

        private void fillBrushesDictionary()
        {
            _brushesDictionary[BlockTypeEnum.Email] = Brushes.DeepPink;
            _brushesDictionary[BlockTypeEnum.Field] = Brushes.Lime;
            _brushesDictionary[BlockTypeEnum.Frame] = Brushes.DodgerBlue;
            _brushesDictionary[BlockTypeEnum.Group] = Brushes.Fuchsia;

            _brushesDictionary[BlockTypeEnum.Label] = Brushes.Red;
            _brushesDictionary[BlockTypeEnum.OrdinaryTable] = Brushes.CadetBlue;
            _brushesDictionary[BlockTypeEnum.Picture] = Brushes.Blue;
            _brushesDictionary[BlockTypeEnum.SourceTable] = Brushes.Lime;
            _brushesDictionary[BlockTypeEnum.TemplateFile] = Brushes.DarkMagenta;
            _brushesDictionary[BlockTypeEnum.Table] = Brushes.Blue;
            _brushesDictionary[BlockTypeEnum.TextArea] = Brushes.Green;
                        
        }

        private BlockRegionStyle getStyleForField(BlockTypeEnum blockType)
        {
            // Every type in the first case group has an entry in the brush dictionary, so the
            // lookup finds it; Table and Page never reach that lookup.
            switch (blockType)
            {
                case BlockTypeEnum.Field:
                case BlockTypeEnum.TextArea:
                case BlockTypeEnum.TemplateFile:
                case BlockTypeEnum.Picture:                
                case BlockTypeEnum.Frame:
                case BlockTypeEnum.Email:
                case BlockTypeEnum.Group:
                case BlockTypeEnum.Label:
                case BlockTypeEnum.OrdinaryTable:
                case BlockTypeEnum.SourceTable:
                    return createFromDefaultStyle(_brushesDictionary[blockType]);

                case BlockTypeEnum.Table:
                    return createTableBlockStyle();

                case BlockTypeEnum.Page:
                    return createPageBlockStyle();

                default:
                    return createDefaultStyle();
            }
        }

        /// <summary>
        /// All three states share hit area 3 and overlap 2. Unselected blocks draw a 1-pixel border
        /// with 5-pixel handles; the primary selection draws a 2-pixel border and other selected
        /// blocks a 1-pixel border, both with 7-pixel handles.
        /// </summary>
        private BlockRegionStyle createDefaultStyle()
        {
            var blockStyle = new NotSelectedGlyphsStyle();
            blockStyle.HandleSize = 5;
            blockStyle.HitAreaSize = 3;
            blockStyle.BorderSize = 1;
            blockStyle.OverLap = 2;
            blockStyle.Brush = Brushes.DarkGray;

            var primaryStyle = new PrimarySelectionGlyphsStyle();
            primaryStyle.Brush = Brushes.DarkGray;
            primaryStyle.BorderSize = 2;
            primaryStyle.HitAreaSize = 3;
            primaryStyle.OverLap = 2;
            primaryStyle.HandleSize = 7;

            var ordinaryStyle = new SelectionGlyphsStyle();
            ordinaryStyle.Brush = Brushes.DarkGray;
            ordinaryStyle.BorderSize = 1;
            ordinaryStyle.HitAreaSize = 3;
            ordinaryStyle.OverLap = 2;
            ordinaryStyle.HandleSize = 7;


            return new BlockRegionStyle(primaryStyle, ordinaryStyle, blockStyle);
        }

        /// <summary>
        /// Builds a fresh default style on every call, so recolouring it does not touch any other
        /// type's style; Email, for example, ends up DeepPink in all three states with the default
        /// sizes.
        /// </summary>
        private BlockRegionStyle createFromDefaultStyle(Brush brush)
        {
            var style = createDefaultStyle();

            style.PrimarySelectionStyle.Brush = 
                style.SelectedStyle.Brush = style.NotSelectedStyle.Brush = brush;

            return style;
        }

        /// <summary>
        /// Tables draw blue borders with no handles and no overlap; the primary selection stands
        /// out with a 4-pixel border against 1 pixel in the other states.
        /// </summary>
        private BlockRegionStyle createTableBlockStyle()
        {
            var blockStyle = new NotSelectedGlyphsStyle();
            blockStyle.HandleSize = 0;
            blockStyle.HitAreaSize = 3;
            blockStyle.BorderSize = 1;
            blockStyle.OverLap = 0;
            blockStyle.Brush = Brushes.Blue;

            var primaryStyle = new PrimarySelectionGlyphsStyle();
            primaryStyle.Brush = Brushes.Blue;
            primaryStyle.BorderSize = 4;
            primaryStyle.HitAreaSize = 3;
            primaryStyle.OverLap = 0;
            primaryStyle.HandleSize = 0;

            var ordinaryStyle = new SelectionGlyphsStyle();

            ordinaryStyle.Brush = Brushes.Blue;
            ordinaryStyle.BorderSize = 1;
            ordinaryStyle.HitAreaSize = 3;
            ordinaryStyle.OverLap = 0;
            ordinaryStyle.HandleSize = 0;

            return new BlockRegionStyle(primaryStyle, ordinaryStyle, blockStyle);
        }

        /// <summary>
        /// Every size is zero, so a page gets no border width, handles or hit area in any state.
        /// </summary>
        private BlockRegionStyle createPageBlockStyle()
        {
            var blockStyle = new NotSelectedGlyphsStyle();
            blockStyle.HandleSize = 0;
            blockStyle.HitAreaSize = 0;
            blockStyle.BorderSize = 0;
            blockStyle.OverLap = 0;
            blockStyle.Brush = Brushes.Gray;

            var primaryStyle = new PrimarySelectionGlyphsStyle();
            primaryStyle.Brush = Brushes.Gray;
            primaryStyle.BorderSize = 0;
            primaryStyle.HitAreaSize = 0;
            primaryStyle.OverLap = 0;
            primaryStyle.HandleSize = 0;

            var ordinaryStyle = new SelectionGlyphsStyle();

            ordinaryStyle.Brush = Brushes.Gray;
            ordinaryStyle.BorderSize = 0;
            ordinaryStyle.HitAreaSize = 0;
            ordinaryStyle.OverLap = 0;
            ordinaryStyle.HandleSize = 0;

            return new BlockRegionStyle(primaryStyle, ordinaryStyle, blockStyle);
        }
    }
}
