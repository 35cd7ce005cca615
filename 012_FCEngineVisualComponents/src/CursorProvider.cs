using System;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal static class CursorProvider
    {
        public static Cursor CreateCursor(DragDropEffects effect, Rectangle controlRect, Icon icon, Bitmap bitmap, int x, int y) { throw new NotImplementedException(); }
    }
}
