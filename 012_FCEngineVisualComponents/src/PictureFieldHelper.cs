/*
 * Helpers that read page images through the engine: find a field's page from its first block,
 * union block rectangles into one bound, and crop a page's black-and-white picture to a rectangle.
 */
using System.Drawing;

namespace FCEngine.VisualComponents
{
    internal static class PictureFieldHelper
    {
        public static IPage GetPageFromField(IField field)
        {
            if (field == null)
            {
                return null;
            }

            // A field with no blocks has no page to report.
            if (field.Blocks.Count == 0)
            {
                return null;
            }

            return field.Blocks.Item(0).Page;
        }
        public static Rectangle GetBoundsFromBlocks(IBlocksCollection blocks)
        {
            if (blocks.Count == 0)
            {
                return Rectangle.Empty;
            }

            Rectangle result = getBoundsFromBlock(blocks.Item(0));

            // Starting at 0 unions block 0 with itself, which leaves the result unchanged.
            for (int i = 0; i < blocks.Count; i++)
            {
                result = Rectangle.Union(result, getBoundsFromBlock(blocks.Item(i)));
            }

            return result;
        }
        public static Image GetImageClipedByBounds(IPage page, Rectangle rect)
        {
            // An empty rectangle, such as GetBoundsFromBlocks returns for no blocks, makes the
            // Bitmap constructor throw.
            Bitmap croppedImage = new Bitmap(rect.Width, rect.Height);

            using (Graphics croppedImageGraphics = System.Drawing.Graphics.FromImage(croppedImage))
            {
                using (Image pageImage = GetImageFromPage(page))
                {
                    // The source rectangle is drawn at the origin at the same size, so the pixels
                    // are copied one to one.
                    croppedImageGraphics.DrawImage(pageImage, new Rectangle(0, 0, rect.Width, rect.Height), rect, GraphicsUnit.Pixel);
                }
            }

            return croppedImage;
        }
        public static Image GetImageFromPage(IPage page)
        {
            Image result = null;

            IHandle handle = page.Image.BlackWhiteImage.GetPicture(null, 0);
            try
            {
                result = Image.FromHbitmap(handle.Handle);
            }
            finally
            {
                // The engine handle is closed even when FromHbitmap throws.
                handle.CloseHandle();
            }

            return result;
        }

        private static Rectangle getBoundsFromBlock(IBlock block)
        {
            // Only the region's rectangle at index 0 is used, passed as left, top, right and
            // bottom.
            return Rectangle.FromLTRB(block.Region[0], block.Region.get_Top(0), block.Region.get_Right(0), block.Region.get_Bottom(0));
        }
    }
}
