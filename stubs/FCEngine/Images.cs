// The engine's stand-in (see README): pages and their images, read through System.Drawing (one
// page per frame of an image file).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace FCEngine
{
    public class Page : IPage
    {
        private static int lastId;
        private readonly ImageDocument image;

        internal Page(Bitmap bitmap, string originalImagePath, int index)
        {
            Bitmap = bitmap;
            OriginalImagePath = originalImagePath;
            Index = index;
            ID = System.Threading.Interlocked.Increment(ref lastId);
            image = new ImageDocument(bitmap);
        }

        internal Bitmap Bitmap { get; private set; }

        public int ID { get; private set; }

        public int Index { get; internal set; }

        public string OriginalImagePath { get; private set; }

        public IImageDocument Image
        {
            get { return image; }
        }

        public IImageDocument ReadOnlyImage
        {
            get { return image; }
        }

        /// <summary>
        /// Every frame of an image file, or of the bytes of one; the format is found from the bytes.
        /// </summary>
        internal static List<Page> Load(string path, Stream data)
        {
            return Load(path, data, path);
        }

        internal static List<Page> Load(string path, Stream data, string originalImagePath)
        {
            List<Page> pages = new List<Page>();
            try
            {
                using (System.Drawing.Image file = data == null ? System.Drawing.Image.FromFile(EngineError.LocalPath(path)) : System.Drawing.Image.FromStream(data))
                {
                    int frames = file.GetFrameCount(FrameDimension.Page);
                    for (int i = 0; i < frames; i++)
                    {
                        file.SelectActiveFrame(FrameDimension.Page, i);
                        pages.Add(new Page(new Bitmap(file), originalImagePath, i));
                    }
                }
            }
            catch (Exception e)
            {
                throw EngineError.Fail("Can't open image file " + path + ": " + e.Message);
            }
            return pages;
        }

        public bool IsAnalyzed { get { return false; } }
        public ISectionDefinition SectionDefinition { get { return null; } }
        public IFieldValue KeyValue { get { return null; } }
        public IBlocks Blocks { get { return null; } }
    }

    public class Pages : ItemList<IPage>, IPages
    {
        internal Pages(IEnumerable<Page> pages)
            : base(pages)
        {
        }

        public void MoveByID(int ID, int Position) { throw new NotImplementedException(); }
        public void DeleteByID(int ID) { throw new NotImplementedException(); }
        public void Attach(IPage Page, int Position) { throw new NotImplementedException(); }
    }

    public class ImageDocument : IImageDocument
    {
        private readonly PageImage image;
        private PageImage preview;
        private PageImage blackWhite;

        internal ImageDocument(Bitmap bitmap)
        {
            image = new PageImage(bitmap);
        }

        /// <summary>
        /// The page made 150 pixels wide, for thumbnails.
        /// </summary>
        public IImage PreviewImage
        {
            get
            {
                lock (image)
                {
                    if (preview == null)
                    {
                        Bitmap bitmap = image.Bitmap;
                        lock (bitmap)
                        {
                            preview = new PageImage(new Bitmap(bitmap, 150, Math.Max(1, bitmap.Height * 150 / bitmap.Width)));
                        }
                    }
                    return preview;
                }
            }
        }

        public IImage ColorImage
        {
            get { return image; }
        }

        public IImage BlackWhiteImage
        {
            get
            {
                lock (image)
                {
                    if (blackWhite == null)
                    {
                        blackWhite = new PageImage(FCEngine.BlackWhite.Convert(image.Bitmap));
                    }
                    return blackWhite;
                }
            }
        }
    }

    public class PageImage : IImage
    {
        private readonly Bitmap bitmap;

        internal PageImage(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        internal Bitmap Bitmap
        {
            get { return bitmap; }
        }

        /// <summary>
        /// A bitmap handle of the whole page: every caller passes no rectangle.
        /// </summary>
        public IHandle GetPicture(IRectangle Rect, int Mode)
        {
            lock (bitmap)
            {
                return new PictureHandle(bitmap.GetHbitmap());
            }
        }
    }

    public class PictureHandle : IHandle
    {
        internal PictureHandle(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }

        /// <summary>
        /// Mono has no DeleteObject for the handle: it is only dropped.
        /// </summary>
        public void CloseHandle()
        {
            Handle = IntPtr.Zero;
        }
    }
}
