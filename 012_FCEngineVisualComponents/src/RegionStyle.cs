/*
 * Public read-only view of a block's three selection styles, each wrapped in a SelectionStyle
 * built from the internal BlockRegionStyle; its SelectedStyle becomes OrdinarySelectionStyle.
 */
namespace FCEngine.VisualComponents
{
    public class RegionStyle
    {
        public SelectionStyle PrimarySelectionStyle { get; private set; }
        public SelectionStyle OrdinarySelectionStyle { get; private set; }
        public SelectionStyle NotSelectedStyle { get; private set; }


        internal RegionStyle(BlockRegionStyle blockRegionStyle)
        {
            PrimarySelectionStyle = new SelectionStyle(blockRegionStyle.PrimarySelectionStyle);
            OrdinarySelectionStyle = new SelectionStyle(blockRegionStyle.SelectedStyle);
            NotSelectedStyle = new SelectionStyle(blockRegionStyle.NotSelectedStyle);
        }
    }
}
