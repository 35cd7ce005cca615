using System;
using System.Drawing;

namespace FCEngine.VisualComponents
{
    internal static class DrawHelper
    {
        public static void DrawNoResizeHandle(Graphics graphics, Rectangle bounds, bool isPrimary, Glyph glyph) { throw new NotImplementedException(); }
    }
}
