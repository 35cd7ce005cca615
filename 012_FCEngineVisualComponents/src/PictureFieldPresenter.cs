using System;
using System.Drawing;
using System.Windows.Forms;

using FCEngine;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// This control displays a picture contained in a PDF document field.
    /// </summary>
    internal class PictureFieldPresenter : FieldPresenterBase
    {
        #region Constructors and destructors

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="field">PDF field to be previewed.</param>
        /// <param name="document">Document containing the field.</param>
        /// <param name="undoRedo">Object to be used as a repository for undo events.</param>
        /// <param name="engine">Engine application object used to process field values.</param>
        public PictureFieldPresenter(IField field, IDocument document, IUndoable undoRedo, IEngine engine)
        {
            // The state stays Updating until every property, including Field, has been assigned;
            // only then does the presenter switch to Editing.
            _presenterState = PresenterState.Updating;

            InitializeComponent();

            _pictureBoxFieldValue.Click += new System.EventHandler(pictureBoxFieldValue_Click);

            Engine = engine;
            Document = document;
            UndoRedoStack = undoRedo;
            Field = field;

            _presenterState = PresenterState.Editing;
        }

        /// <summary>
        /// Disposes all resources allocated internally.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component designer

        private System.ComponentModel.IContainer components;
        private PictureBox _pictureBoxFieldValue;

        private void InitializeComponent()
        {
            this._pictureBoxFieldValue = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxFieldValue)).BeginInit();
            this.SuspendLayout();
            // 
            // _pictureBoxFieldValue
            // 
            this._pictureBoxFieldValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pictureBoxFieldValue.Location = new System.Drawing.Point(5, 5);
            this._pictureBoxFieldValue.Name = "_pictureBoxFieldValue";
            this._pictureBoxFieldValue.Size = new System.Drawing.Size(103, 159);
            this._pictureBoxFieldValue.TabIndex = 1;
            this._pictureBoxFieldValue.TabStop = false;
            // 
            // PictureFieldPresenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pictureBoxFieldValue);
            this.MinimumSize = new System.Drawing.Size(0, 150);
            this.Name = "PictureFieldPresenter";
            this.Size = new System.Drawing.Size(113, 169);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxFieldValue)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Overriden members of FieldPresenterBase

        public override bool NeedUpdate
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the picture box.
        /// </summary>
        public override System.Windows.Forms.Control ContentControl
        {
            get { return _pictureBoxFieldValue; }
        }

        /// <summary>
        /// Updates the control with the field value.
        /// </summary>
        public override void UpdateContent()
        {
            _presenterState = PresenterState.Updating;

            // The finally block restores Editing even if SetupControls throws, so a failed refresh
            // does not leave the presenter in Updating.
            try
            {
                SetupControls();
            }
            finally
            {
                _presenterState = PresenterState.Editing;
            }
        }

        #endregion

        #region General methods

        /// <summary>
        /// Sets up the control with the field value.
        /// </summary>
        protected override void SetupControls()
        {
            IPage page = PictureFieldHelper.GetPageFromField(Field);
            // When the field has no page, the image is left unchanged.
            if (page != null)
            {
				Rectangle rect = PictureFieldHelper.GetBoundsFromBlocks(Field.Blocks);
                Image image = PictureFieldHelper.GetImageClipedByBounds(page, rect);

                // Zoom is used when the clip is larger than the panel in either dimension. For
                // example, a 200x100 clip in a 113x169 panel is zoomed to fit because it is too
                // wide. A clip that fits in both dimensions is shown at actual size in Normal
                // mode.
                if ((image.Width > this.Width) || (image.Height > this.Height))
                {
                    _pictureBoxFieldValue.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                {
                    _pictureBoxFieldValue.SizeMode = PictureBoxSizeMode.Normal;
                }
                _pictureBoxFieldValue.Image = image;
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Handles the Click event of _pictureBoxFieldValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pictureBoxFieldValue_Click(object sender, System.EventArgs e)
        {
            this.Focus();

            // OnSelected is raised only if the presenter reports focus after the focus request.
            if (this.ContainsFocus)
            {
                OnSelected(e);
            }
        }

        #endregion
    }
}
