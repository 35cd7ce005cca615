/*
 * A BlockRegion for a block with exactly one rectangle, differing only in being tied to
 * PageBlockDesigner at design time.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace FCEngine.VisualComponents
{
    [Designer(typeof(PageBlockDesigner))]
    internal class PageBlockRegion : BlockRegion
    {
        #region Constructors

        public PageBlockRegion(IBlock engineBlock, IEngine engine)
            : base(engineBlock, engine)
        {
            
        }

        #endregion
    }
}
