/*
 * Declares two enums of glyph kinds: SelectionBorderGlyphType with four sides and a body, and
 * GrabHandleGlyphType with four corners and four side midpoints.
 */
using FCEngine.VisualComponents.UndoRedoFramework;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal enum SelectionBorderGlyphType
    {
        Top,
        Bottom,
        Left,
        Right,
        Body,
    }

    internal enum GrabHandleGlyphType
    {
        UpperLeft,
        UpperRight,
        LowerLeft,
        LowerRight,
        MiddleTop,
        MiddleBottom,
        MiddleLeft,
        MiddleRight,
    }
}
