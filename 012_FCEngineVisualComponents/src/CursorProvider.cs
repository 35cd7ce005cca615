using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Makes the cursors of a page drag: the dragged thumbnail with the pointer of the drag
    /// effect over it at the mouse point, which is the cursor's hot spot.
    /// </summary>
    internal static class CursorProvider
    {
        /// <summary>
        /// The cursor is built as a cursor file in memory, which Windows and Mono's X11 driver
        /// both read (a cursor handle can't be turned into an icon under X11). The X11 driver
        /// takes only widths that are a multiple of 8.
        /// </summary>
        public static Cursor CreateCursor(DragDropEffects effect, Rectangle controlRect, Bitmap bitmap, int x, int y)
        {
            int size = System.Math.Min(248, (System.Math.Max(bitmap.Width, bitmap.Height) + 7) / 8 * 8);
            using (Bitmap image = new Bitmap(size, size, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.Clear(Color.Transparent);
                    graphics.DrawImage(bitmap, controlRect, controlRect, GraphicsUnit.Pixel);
                    Rectangle pointer = new Rectangle(x, y, SystemInformation.CursorSize.Width, SystemInformation.CursorSize.Height);
                    (effect == DragDropEffects.None ? Cursors.No : Cursors.Default).Draw(graphics, pointer);
                    if (effect == DragDropEffects.Copy)
                    {
                        Rectangle plus = new Rectangle(x + 12, y + 16, 10, 10);
                        graphics.FillRectangle(Brushes.White, plus);
                        graphics.DrawRectangle(Pens.Black, plus);
                        graphics.DrawLine(Pens.Black, plus.Left + 2, plus.Top + 5, plus.Right - 2, plus.Top + 5);
                        graphics.DrawLine(Pens.Black, plus.Left + 5, plus.Top + 2, plus.Left + 5, plus.Bottom - 2);
                    }
                }
                return new Cursor(new MemoryStream(toCursorFile(image, x, y)));
            }
        }

        /// <summary>
        /// A .cur file of one 32-bit image: the colors bottom-up, then the mask of the transparent
        /// pixels.
        /// </summary>
        private static byte[] toCursorFile(Bitmap image, int x, int y)
        {
            int width = image.Width;
            int height = image.Height;
            int maskStride = (width + 31) / 32 * 4;
            int imageSize = 40 + width * height * 4 + maskStride * height;
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write((short)0);
                writer.Write((short)2);
                writer.Write((short)1);
                writer.Write((byte)width);
                writer.Write((byte)height);
                writer.Write((short)0);
                writer.Write((short)x);
                writer.Write((short)y);
                writer.Write(imageSize);
                writer.Write(22);

                writer.Write(40);
                writer.Write(width);
                writer.Write(height * 2);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(0);
                writer.Write(imageSize - 40);
                writer.Write(new byte[16]);
                for (int row = height - 1; row >= 0; row--)
                {
                    for (int column = 0; column < width; column++)
                    {
                        writer.Write(image.GetPixel(column, row).ToArgb());
                    }
                }
                for (int row = height - 1; row >= 0; row--)
                {
                    byte[] mask = new byte[maskStride];
                    for (int column = 0; column < width; column++)
                    {
                        if (image.GetPixel(column, row).A < 128)
                        {
                            mask[column / 8] |= (byte)(0x80 >> (column % 8));
                        }
                    }
                    writer.Write(mask);
                }
                writer.Flush();
                return stream.ToArray();
            }
        }
    }
}
