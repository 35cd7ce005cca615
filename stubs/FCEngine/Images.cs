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
            Frame = index;
            ID = System.Threading.Interlocked.Increment(ref lastId);
            image = new ImageDocument(bitmap);
        }

        internal Bitmap Bitmap { get; private set; }

        /// <summary>
        /// The frame of the image file it was read from, and the copy of that file in its batch's
        /// folder, or null.
        /// </summary>
        internal int Frame { get; private set; }
        internal string ImageFile;

        /// <summary>
        /// The document that holds the page; the definition it was matched to, if any.
        /// </summary>
        internal Document Document;
        internal DocumentDefinition MatchedDefinition;

        /// <summary>
        /// True once recognized.
        /// </summary>
        public bool IsAnalyzed { get; internal set; }

        /// <summary>
        /// The section of the definition the page was matched to; null when it matched none.
        /// </summary>
        public ISectionDefinition SectionDefinition
        {
            get { return MatchedDefinition == null ? null : MatchedDefinition.Section; }
        }

        /// <summary>
        /// The blocks of the document's fields on this page, a group's or table's block before
        /// the blocks it holds.
        /// </summary>
        public IBlocks Blocks
        {
            get
            {
                List<IBlock> blocks = new List<IBlock>();
                if (Document != null)
                {
                    foreach (Field field in Document.AllFields())
                    {
                        foreach (IBlock block in (BlocksCollection)field.Blocks)
                        {
                            if (block.Page == this)
                            {
                                blocks.Add(block);
                            }
                        }
                    }
                }
                return new BlocksCollection(blocks);
            }
        }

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

        /// <summary>
        /// The stand-in's definitions have no page key.
        /// </summary>
        public IFieldValue KeyValue { get { return null; } }
    }

    /// <summary>
    /// A document's pages, in order; each page's Index is its place. A change of the pages is
    /// saved in the batch at once.
    /// </summary>
    public class Pages : ItemList<IPage>, IPages
    {
        private readonly Document document;

        internal Pages(Document document, IEnumerable<Page> pages)
            : base(pages)
        {
            this.document = document;
            foreach (Page page in items)
            {
                page.Document = document;
            }
            renumber();
        }

        private void renumber()
        {
            for (int i = 0; i < items.Count; i++)
            {
                ((Page)items[i]).Index = i;
            }
        }

        private Page find(int id)
        {
            Page page = (Page)items.Find(item => item.ID == id);
            if (page == null)
            {
                throw EngineError.Fail("Document " + document.Title + " has no page " + id + ".");
            }
            return page;
        }

        /// <summary>
        /// Position: the page's index afterwards.
        /// </summary>
        public void MoveByID(int ID, int Position)
        {
            Page page = find(ID);
            items.Remove(page);
            items.Insert(Math.Max(0, Math.Min(Position, items.Count)), page);
            renumber();
            document.SaveBatch();
        }

        /// <summary>
        /// A document left with no pages is dropped from its batch.
        /// </summary>
        public void DeleteByID(int ID)
        {
            Remove(find(ID));
            document.SaveBatch();
        }

        /// <summary>
        /// Moves a page of another document of the same batch here, to index Position.
        /// </summary>
        public void Attach(IPage Page, int Position)
        {
            Page page = (Page)Page;
            Document source = page.Document;
            if (source == document || source == null || source.Batch != document.Batch)
            {
                throw EngineError.Fail("Can't attach page " + page.ID + " to document " + document.Title + ": it is not from another document of its batch.");
            }
            ((Pages)source.Pages).Remove(page);
            items.Insert(Math.Max(0, Math.Min(Position, items.Count)), page);
            page.Document = document;
            renumber();
            document.SaveBatch();
        }

        /// <summary>
        /// The document's recognition results go with a page that holds any of its blocks.
        /// </summary>
        internal void Remove(Page page)
        {
            if (page.Blocks.Count > 0)
            {
                document.DeleteRecognitionResults();
            }
            items.Remove(page);
            page.Document = null;
            renumber();
            if (items.Count == 0 && document.Batch != null)
            {
                document.Batch.Drop(document);
            }
        }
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
        /// A bitmap handle of the whole image, or of the rectangle of it when one is given.
        /// </summary>
        public IHandle GetPicture(IRectangle Rect, int Mode)
        {
            lock (bitmap)
            {
                if (Rect == null)
                {
                    return new PictureHandle(bitmap.GetHbitmap());
                }
                Rectangle rect = Rectangle.FromLTRB(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
                rect.Intersect(new Rectangle(Point.Empty, bitmap.Size));
                if (rect.Width <= 0 || rect.Height <= 0)
                {
                    throw EngineError.Fail("Can't take picture (" + Rect.Left + ", " + Rect.Top + ", " + Rect.Right + ", " + Rect.Bottom + "): it is outside the image.");
                }
                using (Bitmap crop = bitmap.Clone(rect, PixelFormat.Format24bppRgb))
                {
                    return new PictureHandle(crop.GetHbitmap());
                }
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
