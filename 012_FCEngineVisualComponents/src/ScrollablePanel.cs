using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Panel whose display rectangle can be moved from outside.
    /// </summary>
    internal class ScrollablePanel : Panel
    {
        /// <summary>
        /// Scrolls so that the rectangle's upper left corner is the upper left corner of the
        /// visible area, as far as the scroll range allows.
        /// </summary>
        public void SetDisplayRectLocation(Rectangle rectangle)
        {
            AutoScrollPosition = rectangle.Location;
        }
    }
}
