// The engine's stand-in (see README): what the training wizard takes besides its batch: the
// predefined languages, image files opened page by page, and black-and-white images.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace FCEngine
{
    /// <summary>
    /// The languages a document type may be given; tesseract reads them all with its own data.
    /// </summary>
    public class Languages : ItemList<ILanguage>, IPredefinedLanguages
    {
        internal static readonly Languages All = new Languages(new string[] { "English", "French", "German", "Italian", "Spanish", "Russian" });

        private Languages(string[] names)
            : base(Array.ConvertAll<string, ILanguage>(names, name => new PredefinedLanguage(name)))
        {
        }

        /// <summary>
        /// null when there is no language of that name.
        /// </summary>
        public ILanguage FindLanguage(string InternalName)
        {
            return items.Find(language => language.InternalName == InternalName);
        }

        internal static void Check(string name)
        {
            if (All.FindLanguage(name) == null)
            {
                throw EngineError.Fail("Unknown language '" + name + "'.");
            }
        }
    }

    public class PredefinedLanguage : ILanguage
    {
        internal PredefinedLanguage(string name)
        {
            InternalName = name;
        }

        public string InternalName { get; private set; }

        public LanguageCategoryEnum LanguageCategory
        {
            get { return LanguageCategoryEnum.LC_CoreLanguage; }
        }

        /// <summary>
        /// This stub throws NotImplementedException here, unlike the engine, whose method gives the
        /// language as an ISimpleLanguage.
        /// </summary>
        public ISimpleLanguage AsSimpleLanguage() { throw new NotImplementedException(); }
    }

    public class ImageProcessingTools : IImageProcessingTools
    {
        public IImageFile OpenImageFile(string FilePath)
        {
            return new ImageFile(Page.Load(FilePath, null));
        }
    }

    public class ImageFile : IImageFile
    {
        private readonly List<Page> pages;

        internal ImageFile(List<Page> pages)
        {
            this.pages = pages;
        }

        public int PagesCount
        {
            get { return pages.Count; }
        }

        public IImage OpenImagePage(int PageIndex)
        {
            if (PageIndex < 0 || PageIndex >= pages.Count)
            {
                throw EngineError.Fail("The image file has no page " + PageIndex + ".");
            }
            return pages[PageIndex].Image.ColorImage;
        }

        /// <summary>
        /// Close does nothing in this stub, while the engine's image file releases the file it
        /// opened.
        /// </summary>
        public void Close()
        {
        }
    }

    static class BlackWhite
    {
        /// <summary>
        /// Each pixel black or white, as its brightness is under or over half.
        /// </summary>
        public static Bitmap Convert(Bitmap colour)
        {
            Rectangle all = new Rectangle(Point.Empty, colour.Size);
            Bitmap result;
            lock (colour)
            {
                result = colour.Clone(all, PixelFormat.Format24bppRgb);
            }
            BitmapData data = result.LockBits(all, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte[] bytes = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
            for (int y = 0; y < data.Height; y++)
            {
                for (int i = y * data.Stride; i < y * data.Stride + 3 * data.Width; i += 3)
                {
                    byte value = bytes[i] * 114 + bytes[i + 1] * 587 + bytes[i + 2] * 299 < 128000 ? (byte)0 : (byte)255;
                    bytes[i] = bytes[i + 1] = bytes[i + 2] = value;
                }
            }
            Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
            result.UnlockBits(data);
            return result;
        }
    }
}
