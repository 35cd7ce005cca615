/*
 * Designer for page blocks. SelectionRules.Locked keeps the page from being moved or resized.
 * GetGlyphs always returns four non-primary border glyphs, one for each side of the scaled block
 * bounds, drawn with the page style.
 */
using System.ComponentModel.Design;
using System.Windows.Forms.Design.Behavior;

namespace FCEngine.VisualComponents
{
    class PageBlockDesigner : BlockDesigner
    {


        public override System.Windows.Forms.Design.SelectionRules SelectionRules
        {
            get
            {
                return System.Windows.Forms.Design.SelectionRules.Locked;
            }
            
        }

        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);

            // Assigned after base.Initialize, replacing any style set there, with the page style,
            // whose sizes are all zero.
            _blockRegionStyle = GlyphStyleSource.Instace.GetBlockRegionStyle(BlockTypeEnum.Page);
        }

        public override GlyphCollection GetGlyphs(GlyphSelectionType selectionType)
        {
            GlyphCollection glyphs = new GlyphCollection();

            var bounds = Block.BlockOffsetScaledBounds;


           
            glyphs.Add(new TableCellBorderGlyph(bounds, SelectionBorderGlyphType.Top, false, _blockRegionStyle));
            glyphs.Add(new TableCellBorderGlyph(bounds, SelectionBorderGlyphType.Bottom, false, _blockRegionStyle));
            glyphs.Add(new TableCellBorderGlyph(bounds, SelectionBorderGlyphType.Left, false, _blockRegionStyle));
            glyphs.Add(new TableCellBorderGlyph(bounds, SelectionBorderGlyphType.Right, false, _blockRegionStyle));

                    
            return glyphs;
        }


    }
 
}
