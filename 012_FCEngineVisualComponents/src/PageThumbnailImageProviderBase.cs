/*
 * Turns page images into cached thumbnails. On a page's first request with creation allowed, it
 * reads the page's preview image, or failing that its black-and-white or colour image. That image
 * is converted into a bitmap and shrunk to fit the largest supported box, and the result is kept
 * per page until disposal. A page whose image is missing gets a resource image instead, and any
 * request that ends without a thumbnail returns the subclass's default image. The selected
 * ThumbnailSize maps by its numeric value onto the five supported square sizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using FCEngine.VisualComponents.Resources;
using FCEngine.VisualComponents.Resources.Helpers;

namespace FCEngine.VisualComponents
{
    internal abstract class PageThumbnailImageProviderBase : DisposableObject, IPageThumbnailImageProvider
    {
        /// <summary>
        /// Indexed by the ThumbnailSize value: 0 is 64 x 64, rising by 16 up to 4 as 128 x 128.
        /// Cached thumbnails are built at the last entry.
        /// </summary>
        private static Size[] _thumbnailSizes = new Size[]
        {  
            new Size(64, 64),
            new Size(80, 80),
            new Size(96, 96),
            new Size(112, 112),
            new Size(128, 128),
        };

        private ThumbnailSize _currentThumbnailSize;
        /// <summary>
        /// Owns every cached image; null values stand for pages that had no image to use.
        /// </summary>
        private Dictionary<IPage, Image> _currentThumbnailDictionary;

        public ThumbnailSize CurrentThumbnailSize
        {
            get { return _currentThumbnailSize; }
            set { _currentThumbnailSize = value; }
        }

        public Size GetSizeOfCurrentThumbnail()
        {
            return getSize(this.CurrentThumbnailSize);
        }

        protected abstract Image GetDefaultThumbnailImage();

        protected PageThumbnailImageProviderBase()
        {
            _currentThumbnailDictionary = new Dictionary<IPage, Image>();
        }

        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    if (_currentThumbnailDictionary != null)
                    {
                        // Cached images are disposed only on the disposing path; the dictionary is
                        // dropped either way.
                        foreach (KeyValuePair<IPage, Image> pair in _currentThumbnailDictionary)
                        {
                            if (pair.Value != null)
                            {
                                pair.Value.Dispose();
                            }
                        }
                    }
                }
                _currentThumbnailDictionary = null;
            }

            base.Dispose(disposing);
        }

        protected virtual Image CreateThumbnailFromImage(Size thumbnailSize, Image sourceImage)
        {
            thumbnailSize = adjustThumbnailSize(thumbnailSize, sourceImage);

            return sourceImage.GetThumbnailImage(thumbnailSize.Width, thumbnailSize.Height, null, IntPtr.Zero);
        }

        /// <summary>
        /// Shrinks the box's shorter side to match the image's aspect ratio. For a 128 x 128 box, a
        /// 1000 x 500 image gives 128 x 64 and a 600 x 800 image gives 96 x 128; a square image
        /// keeps the box.
        /// </summary>
        protected Size adjustThumbnailSize(Size originalThumbnailSize, Image thumbnailImage)
        {
            if (thumbnailImage.Width > thumbnailImage.Height)
            {
                originalThumbnailSize.Height = (int)(originalThumbnailSize.Height * (((float)thumbnailImage.Height) / (float)thumbnailImage.Width));
            }
            else
            {
                originalThumbnailSize.Width = (int)(originalThumbnailSize.Width * (((float)thumbnailImage.Width) / (float)thumbnailImage.Height));
            }

            return originalThumbnailSize;
        }

        /// <summary>
        /// A null thumbnail (cached, not created, or from a page without a preview) returns the
        /// default image. A created thumbnail is cached by page and owned by this provider, which
        /// disposes it.
        /// </summary>
        public Image GetThumbnailImage(IPage page, bool createThumbnailIfMissing)
        {
            Image result = null;

            // When creation is not allowed, a missing page leaves result null, so the default is
            // returned and nothing is cached.
            if (!_currentThumbnailDictionary.TryGetValue(page, out result) && createThumbnailIfMissing)
            { // thumbnail image not found
                Image pagePreview = getPagePreviewImage(page);
                // A null preview from a document without any image is cached as null.
                if (pagePreview != null)
                {
                    using (pagePreview)
                    {
                        // The preview is disposed once the thumbnail exists.
                        result = CreateThumbnailFromImage(_thumbnailSizes[_thumbnailSizes.Length - 1], pagePreview);
                    }
                }
                _currentThumbnailDictionary.Add(page, result);
            }

            if (result == null)
            {
                // The default image is not put in the cache, so this provider does not dispose it.
                result = GetDefaultThumbnailImage();
            }

            return result;
        }

        private Image getPagePreviewImage(IPage page)
        {
            IImageDocument imageDocument = null;

            // A missing image file, or no image document at all, yields the resource image, which
            // is then thumbnailed like a preview.
            try
            {
                imageDocument = page.ReadOnlyImage;
            }
            catch (System.IO.FileNotFoundException)
            {
                return Resources.Resources.thumbnails_bloked2_32;
            }
            
            if (imageDocument == null)
            {
                return Resources.Resources.thumbnails_bloked2_32;
            }

            Image resultImage = getPagePreviewImage(imageDocument);
            // Releases the image document as a COM object, when it is one, once the preview has
            // been read.
            if (System.Runtime.InteropServices.Marshal.IsComObject(imageDocument)) System.Runtime.InteropServices.Marshal.ReleaseComObject(imageDocument);
            return resultImage;
        }

        private Image getPagePreviewImage(IImageDocument imageDocument)
        {
            Image resultImage = null;

            // Falls back from the preview to the black-and-white image and then to the colour
            // image; the result is null when none exists.
            IImage previewImage = imageDocument.PreviewImage;
            if (previewImage == null)
            {
                previewImage = imageDocument.BlackWhiteImage;
                if (previewImage == null)
                {
                    previewImage = imageDocument.ColorImage;
                }
            }

            if (previewImage != null)
            {
                resultImage = getImage(previewImage);
                if (System.Runtime.InteropServices.Marshal.IsComObject(previewImage)) System.Runtime.InteropServices.Marshal.ReleaseComObject(previewImage);
            }

            return resultImage;
        }

        private Image getImage(IImage image)
        {
            Image resultImage = null;

            // The picture handle is closed in the finally, even when building the bitmap fails.
            IHandle handle = image.GetPicture(null, 0);

            try
            {
                resultImage = Image.FromHbitmap(handle.Handle);
            }
            finally
            {
                handle.CloseHandle();
            }

            return resultImage;
        }

        private static Size getSize(ThumbnailSize value)
        {
            // The enum's numeric value is the array index: 2 returns 96 x 96, and a value outside
            // 0 to 4 throws ArgumentException.
            int index = (int)value;
            if (index >= 0 && index < _thumbnailSizes.Length)
            {
                return _thumbnailSizes[(int)value];
            }
            else
            {
                throw new ArgumentException(String.Format(Localizer.Error_ThumbnailSizeNotSupported, value.ToString()));
            }
        }
    }
}
