using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Pairs a <see cref="Control"/> with a rectangle and a calculated distance.
    /// </summary>
    internal class RectangledControl
    {
        #region Fields (3) 

        private Rectangle _rectangle;

        private Control _control;

        private long _calculatedDistance;

        #endregion Fields 

        #region Properties (3) 

        /// <summary>
        /// Rectangle is a struct, so the getter returns a copy; to change the bounds, assign a
        /// whole new Rectangle.
        /// </summary>
        public Rectangle Rectangle
        {
            get { return _rectangle; }
            set { _rectangle = value; }
        }

        public Control Control
        {
            get { return _control; }
            set { _control = value; }
        }

        public long CalculatedDistance
        {
            get { return _calculatedDistance; }
            set { _calculatedDistance = value; }
        }

        #endregion Properties 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="RectangledControl"/> class.
        /// </summary>
        public RectangledControl(Rectangle rectangle, Control control)
        {
            _rectangle = rectangle;
            _control = control;
            // Zero until a caller sets it, so an unset distance looks the same as a computed zero.
            _calculatedDistance = 0L;
        }

        #endregion Constructors 
    }
}
