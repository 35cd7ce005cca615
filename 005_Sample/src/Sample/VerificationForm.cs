/*
 * Hosts a VerificationView that fills the window and verifies a batch, or only the given documents
 * in it, with the supplied engine. The second constructor stores the batch and documents. The Load
 * handler passes them to StartVerification, and the view's completion event shows a message and
 * closes the form. Closing while verification is still running asks whether to save, discard or
 * stay. Minimizing or restoring the form hides or shows the owner window along with it.
 */
using System;
using System.Windows.Forms;
using FCEngine;
using FCEngine.VisualComponents;

namespace Sample
{
    /// <summary>
    /// Shows verification window.
    /// </summary>
	public class VerificationForm : Form
	{
        private System.ComponentModel.IContainer components;
        private FCEngine.VisualComponents.VerificationView _verificationView;
        private IBatch _batch;
        private IIntsCollection _documents;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._verificationView = new VerificationView();
            this.SuspendLayout();
            // 
            // _verificationView
            // 
            this._verificationView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._verificationView.Location = new System.Drawing.Point(0, 0);
            this._verificationView.Name = "_verificationView";
            this._verificationView.Size = new System.Drawing.Size(1070, 553);
            this._verificationView.SplitterDistance = 218;
            this._verificationView.TabIndex = 0;
            this._verificationView.VerificationCompleted += new System.EventHandler<FCEngine.VisualComponents.VerificationCompletedEventArgs>(this.verificationView_VerificationCompleted);
            // 
            // VerificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1070, 553);
            this.Controls.Add(this._verificationView);
            this.Name = "VerificationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verification Form";
            this.Load += new System.EventHandler(this.VerificationForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VerificationForm_FormClosing);
            this.Resize += new System.EventHandler(this.VerificationForm_Resize);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Initializes VerificationForm.
        /// </summary>
		public VerificationForm ()
		{
            InitializeComponent ();
		}

        /// <summary>
        /// Initializes VerificationForm with FlexiCapture Engine instance and verification parameters.
        /// </summary>
        /// <param name="owner">Owner form.</param>
        /// <param name="batch">Batch to verify.</param>
        /// <param name="documentsForVerification">Documents to verify. Can be null.</param>
        /// <param name="engine">FlexiCapture Engine instance.</param>
		public VerificationForm (Form owner, IBatch batch, IIntsCollection documentsForVerification, IEngine engine) : this()
		{
            Owner = owner;

            // The owner is assigned before these checks, so it stays set even when a null argument
            // throws.
            if (batch == null)
            {
                throw new ArgumentNullException("batch");
            }
            if (engine == null)
            {
                throw new ArgumentNullException("engine");
            }

            _batch = batch;
            // May be null; it is passed unchanged to StartVerification when the form loads.
            _documents = documentsForVerification;

            // Set here so the view already has the engine when the Load handler starts
            // verification.
            _verificationView.Engine = engine;
		}

        private void verificationView_VerificationCompleted(object sender, VerificationCompletedEventArgs e)
        {
            // The event's NothingToVerify flag picks which notice is shown; in both cases the form
            // then closes.
            string message = e.NothingToVerify ? Localizer.NothingToVerify : Localizer.VerificationCompleted;
            MessageBox.Show(message, Localizer.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

            Close();
        }

		private void VerificationForm_Load (object sender, EventArgs e)
		{
			// A failure to start is only reported in a message box, and the form stays open.
			try {
				_verificationView.StartVerification(_batch, _documents);
			} catch (Exception ex) {
				MessageBox.Show(string.Format(Localizer.UnexpectedError, ex.Message), Localizer.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        private void VerificationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_verificationView.IsVerifying)
            {
                DialogResult result = MessageBox.Show(Localizer.VerificationSaveChanges, Localizer.ApplicationCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes and No both let the close go ahead and show the owner again, which the
                // Resize handler may have hidden; only Yes saves the view's changes first.
                if (result != DialogResult.Cancel)
                {
                    // Show main window
                    if (Owner != null)
                    {
                        Owner.Show();
                    }
                }
                if (result == DialogResult.Yes)
                {
                    _verificationView.SaveChanges();
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel keeps the form open and leaves verification running.
                    e.Cancel = true;
                }
            }
        }

        private void VerificationForm_Resize(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                // Keeps the owner hidden while this form is minimized and visible otherwise, so
                // both windows minimize and restore together.
                if (WindowState == FormWindowState.Minimized)
                {
                    Owner.Hide();
                }
                else
                {
                    Owner.Show();
                }
            }
        }
	}
}
