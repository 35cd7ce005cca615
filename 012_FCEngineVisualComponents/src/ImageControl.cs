using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Verification = FCEngine.VisualComponents;
using FCEngine.VisualComponents.Resources;

namespace FCEngine.VisualComponents {
    /// <summary>
    /// Contol to display image and rectangle of <see cref="Rectangle"/>.
    /// </summary>
    internal partial class ImageControl : UserControl {
        // ------------------------------------------------------------------------------------------------
        // Private constants.
        // ------------------------------------------------------------------------------------------------

        static private readonly LinkedList<UInt32> ZOOM_VALUES = new LinkedList<UInt32>(new UInt32[] { 40, 50, 75, 100, 150, 200, 250, 300, 400 });

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public ImageControl() {
            _imageOriginal = null;

            _blocks = new Verification.BlockCollectionBase();
            _autoApplyChanges = true;

            // Zooming starts at 100 percent and steps through the list neighbours, so zoom is
            // always between 40 and 400. The value passed to Find must be in ZOOM_VALUES, or the
            // node is null and ScaleInPercents throws.
            _currentZoomValue = ZOOM_VALUES.Find(100);

            InitializeComponent();
            // not to have large empty field by default
            this.mainPictureBox.Width = 10;
            this.mainPictureBox.Height = 10;
        }

        // ------------------------------------------------------------------------------------------------
        // Public properties.
        // ------------------------------------------------------------------------------------------------

        /// <summary>
        /// Gets or sets value indicating whether image will be redrawed after setting it or collection of <see cref="Blocks"/>.
        /// </summary>
        /// <remarks>Value can be <c>true</c> booth form designer as well as from code.</remarks>
        public bool AutoApplyChanges {
            get {
                return _autoApplyChanges;
            }
            set {
                _autoApplyChanges = value;
            }
        }

        /// <summary>
        /// Gets or sets <see cref="IBlocksCollection">collection of rectangle</see> to display.
        /// </summary>
        public Verification.BlockCollectionBase Blocks {
            get {
                return _blocks;
            }
            set {
                // Setting the same collection again does nothing, so handlers are never subscribed
                // twice and no redraw happens.
                if (!Object.ReferenceEquals(_blocks, value)) {
                    if (_blocks != null) {
                        _blocks.CollectionChanged -= OnBlockCollectionChanged;
                        _blocks.BlockSelectionChanged -= OnBlockSelectionChanged;
                    }

                    _blocks = value;

                    // Redraw happens before the new collection is subscribed. A null collection is
                    // allowed; DrawBlocks then draws the bare image.
                    if (AutoApplyChanges) {
                        this.RedrawImage();
                    }

                    if (_blocks != null) {
                        _blocks.CollectionChanged += OnBlockCollectionChanged;
                        _blocks.BlockSelectionChanged += OnBlockSelectionChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets image to display.
        /// </summary>
        public Image Image {
            get {
                return _imageOriginal;
            }
            set {
                // Indexed images are replaced by a converted copy, so the getter may return a
                // different instance from the one that was set.
                _imageOriginal = this.PreprocessImage(value);
                if (AutoApplyChanges) {
                    this.RedrawImage();
                }
            }
        }

        /// <summary>
        /// Gets value indicating whether all data is filled to display image.
        /// </summary>
        public bool IsFilled {
            get {
                return (this.Image != null);
            }
        }

        // ------------------------------------------------------------------------------------------------
        // Public methods.
        // ------------------------------------------------------------------------------------------------

        /// <summary>
        /// Gets <see cref="UInt32"/> value that represents scale of displayed image.
        /// </summary>
        public UInt32 ScaleInPercents {
            get {
                return _currentZoomValue.Value;
            }
        }

        /// <summary>
        /// Gets value indicating whether scale vase can be zoomed in.
        /// </summary>
        public bool CanZoomIn {
            get {
                return _currentZoomValue.Next != null;
            }
        }

        /// <summary>
        /// Gets value indicating whether scale vase can be zoomed out.
        /// </summary>
        public bool CanZoomOut {
            get {
                return _currentZoomValue.Previous != null;
            }
        }

        /// <summary>
        /// Zooms image in.
        /// </summary>
        public void ZoomIn() {
            if (this.CanZoomIn) {
                _currentZoomValue = _currentZoomValue.Next;

                this.RedrawImage();
            }
        }

        /// <summary>
        /// Zooms image out.
        /// </summary>
        public void ZoomOut() {
            if (this.CanZoomOut) {
                _currentZoomValue = _currentZoomValue.Previous;

                this.RedrawImage();
            }
        }

        /// <summary>
        /// Redraws image with bounded graphics.
        /// </summary>
        public void RedrawImage() {
            // With no image the picture box is cleared and blocks are not drawn.
            if (!this.IsFilled) {
                mainPictureBox.Image = null;
                return;
            }

            try {
                this.SuspendLayout();

                // Highlights are drawn on a clone, so _imageOriginal stays unmarked.
                // DeleteBlockFromImage copies its pixels back to erase a block.
                Image image = (Image)_imageOriginal.Clone();

                mainPictureBox.Image = image;
                mainPictureBox.Size = image.Size;

                // ScaleImage switches to StretchImage and resizes the box. Drawing stays in
                // original image pixels, and the zoom happens only on display.
                this.ScaleImage();

                this.DrawBlocks();
            }
            finally {
                // In finally so layout is resumed even if cloning or drawing throws.
                this.ResumeLayout(true);
            }
        }

        // ------------------------------------------------------------------------------------------------
        // Private methods.
        // ------------------------------------------------------------------------------------------------

        /// <summary>
        /// Clears bounded rectangle on image.
        /// </summary>
        /// <param name="block">Identifier of item to clear bounded rectangle from.</param>
        private void DeleteBlockFromImage(VerificationBlock block) {
            if (this.mainPictureBox.Image != null) {
                using (Graphics graphics = Graphics.FromImage(this.mainPictureBox.Image)) {
                    // Copying the original pixels over the block rectangle removes both the fill
                    // and the border, which lie inside that rectangle.
                    graphics.DrawImage(_imageOriginal, block.Rectangle, block.Rectangle, GraphicsUnit.Pixel);
                }

                Rectangle rectToUpdate = block.Rectangle;
                {
                    // The width comes from the pen that DrawBlockOnImage sets. The margin is in
                    // image pixels and is scaled with the rectangle, so the whole border area is
                    // repainted.
                    int borderWidth = (int)VerificationVisualProperties.ImageControlBlockBorder.Pen.Width;
                    rectToUpdate.Inflate(borderWidth, borderWidth);
                    this.mainPictureBox.Invalidate(this.ScaleValue(rectToUpdate));
                }
            }
        }

        /// <summary>
        /// Draws rectangle on image.
        /// </summary>
        /// <param name="block">Block to make bounded rectangle for.</param>
        private void DrawBlockOnImage(VerificationBlock block) {
            if (this.mainPictureBox.Image == null) {
                return;
            }
            using (Graphics graphics = Graphics.FromImage(this.mainPictureBox.Image)) {
                this.DrawBlockOnImage(block, graphics);
            }
            // Block rectangles are in image pixels, but the box shows the stretched image, so the
            // area is converted to the displayed scale.
            this.mainPictureBox.Invalidate(this.ScaleValue(block.Rectangle));
        }

        /// <summary>
        /// Draws rectangle on image.
        /// </summary>
        /// <param name="block">Block to make bounded rectangle for.</param>
        /// <param name="graphics"><see cref="Graphics"/> to use to manage image.</param>
        private void DrawBlockOnImage(VerificationBlock block, Graphics graphics) {
            // Empty rectangles are neither drawn nor scrolled to.
            if (block.Rectangle != Rectangle.Empty) {
                graphics.FillRectangle(VerificationVisualProperties.ImageControlBlockBackground.Brush, block.Rectangle);

                Pen pen = VerificationVisualProperties.ImageControlBlockBorder.Pen;
                pen.Width = VerificationVisualProperties.ImageControlBlockBorderWidth;
                // The pen stroke is centred on the line, so the outline is inset by half the pen
                // width to keep it inside the block. With width 4 and block (10,10,100,50), the
                // outline is (12,12,96,46) and the stroke covers x 10..110.
                graphics.DrawRectangle(
                    pen,
                    new Rectangle(
                        block.Rectangle.X + (int)pen.Width / 2,
                        block.Rectangle.Y + (int)pen.Width / 2,
                        block.Rectangle.Width - (int)pen.Width,
                        block.Rectangle.Height - (int)pen.Width));

                // Every drawn block scrolls the panel, so after DrawBlocks the view rests on the
                // last selected block in collection order.
                this.ScrollToBlockRectangle(block.Rectangle);
            }
        }

        /// <summary>
        /// Draws all available selected blocks on image.
        /// </summary>
        private void DrawBlocks() {
            if (this.Blocks != null && mainPictureBox.Image != null) {
                using (Graphics graphics = Graphics.FromImage(this.mainPictureBox.Image)) {
                    for (int i = 0; i < this.Blocks.Count; i++) {
                        VerificationBlock pvb = this.Blocks[i];
                        // Only selected blocks are highlighted; the rest stay as in the original
                        // image.
                        if (pvb.IsSelected) {
                            this.DrawBlockOnImage(pvb, graphics);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// <see cref="IItemCollection.CollectionChanged"/> event handler.
        /// Redraws image.
        /// </summary>
        private void OnBlockCollectionChanged(object sender, EventArgs args) {
            if (this.AutoApplyChanges) {
                this.RedrawImage();
            }
        }

        /// <summary>
        /// <see cref="BlockCollectionBase.BlockSelectionChanged"/> event handler.
        /// </summary>
        private void OnBlockSelectionChanged(object sender, BlockEventArgs args) {
            if (this.AutoApplyChanges) {
                // A selection change updates only that block instead of redrawing the whole image.
                if (args.Block.IsSelected) {
                    this.DrawBlockOnImage(args.Block);
                } else {
                    this.DeleteBlockFromImage(args.Block);
                }
            }
        }

        /// <summary>
        /// Preprocess image.
        /// </summary>
        /// <param name="image">Image to process.</param>
        /// <returns>Processed image.</returns>
        /// <remarks>If image has format <c>Indexed</c>, convert it to <c>32bppArgb</c> format.</remarks>
        private Image PreprocessImage(Image image) {
            if (image == null) {
                return null;
            }
            // Graphics.FromImage throws for indexed pixel formats, so such images are redrawn onto
            // a 32-bit ARGB bitmap before blocks are painted on them.
            if (!image.PixelFormat.ToString().Contains("Indexed")) {
                return image;
            }

            // The Bitmap(width, height) constructor creates a Format32bppArgb bitmap.
            Bitmap bitmap32bbpArgb = new Bitmap(image.Width, image.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap32bbpArgb)) {
                graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
            }
            return bitmap32bbpArgb;
        }

        /// <summary>
        /// Scales image according to <see cref="ScaleInPercents"/>.
        /// </summary>
        private void ScaleImage() {
            if (this.IsFilled) {
                Size size = _imageOriginal.Size;
                size.Width = this.ScaleValue(size.Width);
                size.Height = this.ScaleValue(size.Height);

                mainPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                mainPictureBox.Size = size;
            }
        }

        /// <summary>
        /// Makes values scaled according to <see cref="ScaleInPercents"/>.
        /// </summary>
        /// <param name="value">Value to scale.</param>
        /// <returns>Scaled value.</returns>
        /// <remarks>Value is rounded off towards the greatest integer value that is greater than or equal to a.</remarks>
        private Int32 ScaleValue(Int32 value) {
            // Rounds up, so a scaled area is never smaller than the exact value. For example, 101
            // at 75 percent is 75.75, which gives 76.
            return (int)Math.Ceiling(value * (ScaleInPercents / 100.0));
        }

        /// <summary>
        /// Makes rectangles scaled according to <see cref="ScaleInPercents"/>.
        /// </summary>
        /// <param name="value">Rectangle to scale.</param>
        /// <returns>Scaled rectangle.</returns>
        private Rectangle ScaleValue(Rectangle value) {
            // Each component is rounded separately, so the right edge can be one pixel past the
            // scaled X + Width.
            return new Rectangle(
                    this.ScaleValue(value.X),
                    this.ScaleValue(value.Y),
                    this.ScaleValue(value.Width),
                    this.ScaleValue(value.Height));
        }

        /// <summary>
        /// Scrolls panel showing bounded rectangle in the left upper corner of visible area.
        /// </summary>
        /// <param name="rect">Block to make visible.</param>
        private void ScrollToBlockRectangle(Rectangle rect) {
            // The block rectangle is converted to the displayed scale before the panel scrolls.
            this.panel.SetDisplayRectLocation(this.ScaleValue(rect));
        }

        // ------------------------------------------------------------------------------------------------
        // Private fields.
        // ------------------------------------------------------------------------------------------------

        private bool _autoApplyChanges;
        private Verification.BlockCollectionBase _blocks;
        private Image _imageOriginal;

        private LinkedListNode<UInt32> _currentZoomValue;
    }
}
