using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Provides logic that allows to select controls
    /// </summary>
    internal interface ISelectionUIOverlayService
    {
        /// <summary>
        /// Occurs when selection starts
        /// </summary>
        event EventHandler<SelectionStartedEventArgs> SelectionStarted;
        /// <summary>
        /// Occurs when selection completed
        /// </summary>
        event EventHandler SelectionCompleted;

        /// <summary>
        /// Converts the location of a System.Windows.Forms.Control from client coordinates to screen coordinates.
        /// </summary>
        Point LocationOnScreen { get;}

        /// <summary>
        /// Starts drag operation
        /// </summary>
        /// <param name="component">object with dragga data</param>
        /// <param name="dragStartPoint">start point of dragging operation</param>
        void DoDragDrop(object component, Point dragStartPoint);
        /// <summary>
        /// Draw a rectangle by using the System.Windows.Forms.ControlPaint.
        /// </summary>
        /// <param name="rectangle">An object that represents the rectangle. Drawing is performed using the XOR function. For more information, see System.Windows.Forms.ControlPaint.DrawReversibleFrame(Rectangle, Color, Color, FrameStyle)</param>
        /// <param name="backColor">The color of the region inside the rectangle.</param>
        /// <param name="style">One of the System.Windows.Forms.FrameStyle values that specifies whether to draw a dashed or solid shape.</param>
        void DrawReversableFrame(Rectangle rectangle, Color backColor, FrameStyle style);
    }
}
