/*
 * Holds the sizes and brush used to draw selection outlines, fills part of them from a
 * SelectionStyle, and derives Offset from the handle size, border size and overlap.
 */
namespace FCEngine.VisualComponents
{
    using System.Drawing;

    /// <summary>
    /// Визуальный стиль контуров выделения.
    /// </summary>
    internal class SelectionGlyphsStyle : IGlyphsStyle
    {
        /// <summary>
        /// Размер.
        /// </summary>
        public int HandleSize
        {
            get;
            set;
        }

        public int BorderSize
        {
            get;
            set;
        }

        public int HitAreaSize
        {
            get;
            set;
        }

        public int OverLap
        {
            get;
            set;
        }

        public int Offset
        {
            // Integer arithmetic: HandleSize 7, BorderSize 2 and OverLap 1 give (7 - 2) / 2 - 1 =
            // 2 - 1 = 1, since 5 / 2 truncates to 2.
            get { return (HandleSize - BorderSize) / 2 - OverLap; }
        }

        /// <summary>
        /// Свойство кисти.
        /// </summary>
        public Brush Brush
        {
            get;
            set;
        }
        
        /// <summary>
        /// Copies only the handle size, border size and brush, so HitAreaSize and OverLap keep
        /// their current values.
        /// </summary>
        public void UpdateFromSelectionStyle(SelectionStyle selectionStyle)
        {
            this.HandleSize = selectionStyle.HandleSize;
            this.BorderSize = selectionStyle.BorderSize;
            this.Brush = selectionStyle.Brush;
        }
    }
}
