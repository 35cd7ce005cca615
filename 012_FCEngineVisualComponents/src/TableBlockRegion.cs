/*
 * Block region that, through the Designer attribute, is edited with TableBlockDesigner and
 * otherwise adds nothing to BlockRegion.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace FCEngine.VisualComponents
{
	[Designer(typeof(TableBlockDesigner))]
	internal class TableBlockRegion : BlockRegion
	{

        # region Constructors
        public TableBlockRegion(IBlock engineBlock, IEngine engine)
			: base(engineBlock, engine)
		{
		}
        #endregion
	}
}
