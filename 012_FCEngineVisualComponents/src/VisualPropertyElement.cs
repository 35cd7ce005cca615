using System.Drawing;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// A colour of the verification interface with the brush and the pen that paint it.
    /// </summary>
    internal class VisualPropertyElement
    {
        public VisualPropertyElement(Color color)
        {
            Color = color;
            Brush = new SolidBrush(color);
            Pen = new Pen(color);
        }

        public Color Color { get; private set; }

        public Brush Brush { get; private set; }

        public Pen Pen { get; private set; }
    }
}
