/*
 * Shows one page image inside a one-pixel silver frame and keeps a list of block regions
 * positioned relative to the control. Initialize gets the page's color image, copies it into a
 * GDI+ bitmap, releases any COM wrappers, sizes the control to the bitmap and swaps it into the
 * picture box. Each added block, and every block again whenever the control moves, gets the
 * control's Location as its offset. Enumerating the control yields the blocks in insertion order.
 * Painting the picture box raises PicturePaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FCEngine.VisualComponents {
	/// <summary>
	/// Page image control
	/// </summary>
	internal class PageImageControl : UserControl, IEnumerable<IBlockRegion> {
		#region Public events

		/// <summary>
		/// Occurs when the picture is painted.
		/// </summary>
		public event EventHandler PicturePaint;

		#endregion
		
		#region Private fields

		private IPage _page;
		private Size _originalSize;
		private System.ComponentModel.IContainer components;
		private PictureBox _pictureBox;
		private Panel panel;

		#endregion
				
		#region Public properties

		/// <summary>
		/// Page this control visualizes
		/// </summary>
		public IPage Page {
			get {
				return _page;
			}
		}

		/// <summary>
		/// Original size of the page image.
		/// </summary>
		public Size OriginalSize {
			get {
				return _originalSize;
			}
		}
		#endregion
		
		#region Constructors

		public PageImageControl() {
			InitializeComponent();
		}

		#endregion
		#region Public methods

		/// <summary>
		/// Initializes the control
		/// </summary>
		/// <param name="page">Page to visualize</param>
		public void Initialize(IPage page) {
			_page = page;
			IImageDocument imageDocument = page.Image;
			IImage image = imageDocument.ColorImage;
			Image img = getImage(image);
			// The wrappers are released once the bitmap has been produced; the Image returned by
			// getImage no longer needs them.
			if (Marshal.IsComObject(image)) Marshal.ReleaseComObject(image);
			if (Marshal.IsComObject(imageDocument)) Marshal.ReleaseComObject(imageDocument);

			// The control takes the image's pixel size, frame included, so the docked picture box
			// is two pixels smaller and stretches the image to fit. For example, a 430x463 image
			// is shown at 428x461 inside the one-pixel padding.
			Size = img.Size;
			_originalSize = img.Size;

			// The previous bitmap is disposed before it is replaced, so calling Initialize again
			// releases the old image.
			if (_pictureBox.Image != null) {
				_pictureBox.Image.Dispose();
			}
			_pictureBox.Image = img;
		}

		public void AddBlock(IBlockRegion block) {
			_blocksList.Add(block);
			UpdateBlockOffset(block);
		}

		/// <summary>
		/// Paints the page as the control shows it (its frame and the stretched image) at its
		/// bounds, on the graphics of the overlay laid over it.
		/// </summary>
		public void DrawPage(Graphics graphics) {
			using (Brush frame = new SolidBrush(panel.BackColor)) {
				graphics.FillRectangle(frame, Bounds);
			}
			// Mirrors the on-screen layout. For example, a control at (10,20) sized 430x463 draws
			// the image into the rectangle (11,21,428,461).
			graphics.DrawImage(_pictureBox.Image, new Rectangle(Left + panel.Padding.Left, Top + panel.Padding.Top,
				Width - panel.Padding.Horizontal, Height - panel.Padding.Vertical));
		}

		#endregion
		#region IEnumerable<IBlockRegion> Members

		public IEnumerator<IBlockRegion> GetEnumerator() {
			return _blocksList.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		#endregion
		#region Protected methods
		protected override void OnPaintBackground(PaintEventArgs e) {
			//Overriden for performance reasons
			//User doesn't see the background anyway
		}

		protected override void OnLocationChanged(EventArgs e) {
			foreach (IBlockRegion blockRegion in _blocksList) {
				UpdateBlockOffset(blockRegion);
			}
			// Block offsets are updated before the base raises LocationChanged, so handlers
			// already see the shifted blocks.
			base.OnLocationChanged(e);
		}
		
		#endregion
		#region Private methods

		private Image getImage(IImage image) {
			Image img = null;
			// FromHbitmap copies the native bitmap, so the handle is closed in finally whether the
			// conversion succeeds or throws.
			IHandle hndl = image.GetPicture(null, 0);
			try {
				img = Image.FromHbitmap(hndl.Handle);
			} finally {
				hndl.CloseHandle();
			}
			return img;
		}

		private void UpdateBlockOffset(IBlockRegion block) {
			block.SetOffset(Location);
		}
		#endregion

		private void pictureBox_Paint(object sender, PaintEventArgs e) {
			if (PicturePaint != null) {
				// The event is raised with a null sender and empty args, so handlers cannot tell
				// which control painted.
				PicturePaint(null, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Holds the blocks in insertion order. Only AddBlock adds to this list, and nothing in
		/// this class removes entries.
		/// </summary>
		private List<IBlockRegion> _blocksList = new List<IBlockRegion>();

		/// <summary>
		/// The displayed bitmap is disposed here along with the components container.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (_pictureBox.Image != null) {
					_pictureBox.Image.Dispose();
				}
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this._pictureBox = new PictureBox();
			this.panel = new Panel();
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pictureBox
			// 
			this._pictureBox.BackColor = SystemColors.Window;
			this._pictureBox.Dock = DockStyle.Fill;
			this._pictureBox.Location = new Point(1, 1);
			this._pictureBox.Name = "_pictureBox";
			this._pictureBox.Size = new Size(428, 461);
			this._pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this._pictureBox.TabIndex = 0;
			this._pictureBox.TabStop = false;
			this._pictureBox.Paint += new PaintEventHandler(this.pictureBox_Paint);
			// 
			// panel
			// 
			this.panel.BackColor = Color.Silver;
			this.panel.Controls.Add(this._pictureBox);
			this.panel.Dock = DockStyle.Fill;
			this.panel.Location = new Point(0, 0);
			this.panel.Margin = new Padding(0);
			this.panel.Name = "panel";
			this.panel.Padding = new Padding(1);
			this.panel.Size = new Size(430, 463);
			this.panel.TabIndex = 1;
			// 
			// PageImageControl
			// 
			this.Controls.Add(this.panel);
			this.DoubleBuffered = true;
			this.Name = "PageImageControl";
			this.Size = new Size(430, 463);
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
	
}
