/*
 * Hands a ProcessCallback built on this form to the trainer from the Shown handler, then turns
 * each report into a list line or a bar value. Messages pass through unchanged, while warnings and
 * errors get a prefix, and each line is added at the end and scrolled into view. An exception from
 * training becomes an error line instead of leaving the handler. The finally block then re-enables
 * closeButton, whose DialogResult of OK ends a dialog opened with ShowDialog when pressed.
 */
using FCEngine;
using System;
using System.Windows.Forms;

namespace Sample
{
    /// <summary>
    /// Runs the invoice trainer as soon as it is shown and lists the trainer's messages, warnings
    /// and errors with its progress. Training runs on the UI thread, so every report repaints at
    /// once; Close is enabled when training ends.
    /// </summary>
    public class TrainingProcessDialog : Form
    {
        IInvoiceTrainer trainer;

        private System.Windows.Forms.ListBox messagesListBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button closeButton;

        public TrainingProcessDialog(IInvoiceTrainer _trainer)
        {
            InitializeComponent();
            trainer = _trainer;
        }

        private void TrainingProcessDialog_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The callback must stay alive while the trainer may call it: it does so only
                // during this call.
                ProcessCallback callback = new ProcessCallback(this);
                // Returns only when training is over, which is why the finally block can enable
                // Close right after it.
                trainer.SubmitForTraining(callback);
            }
            catch (Exception ex)
            {
                TraceError(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                closeButton.Enabled = true;
            }
        }

        public void TraceMessage(string text)
        {
            trace(text);
        }

        public void TraceWarning(string text)
        {
            trace("Warning: " + text);
        }

        public void TraceError(string text)
        {
            trace("Error: " + text);
        }

        /// <summary>
        /// percentage: 0..100.
        /// </summary>
        public void SetProgress(int percentage)
        {
            // Clamped because ProgressBar.Value throws outside its range, which is the default
            // 0..100 here: 120 becomes 100 and -5 becomes 0.
            progressBar.Value = Math.Max(0, Math.Min(100, percentage));
            progressBar.Refresh();
        }

        private void trace(string text)
        {
            messagesListBox.Items.Add(text);
            messagesListBox.TopIndex = messagesListBox.Items.Count - 1;
            messagesListBox.Refresh();
        }

        private void InitializeComponent()
        {
            this.messagesListBox = new System.Windows.Forms.ListBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messagesListBox
            // 
            this.messagesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.messagesListBox.HorizontalScrollbar = true;
            this.messagesListBox.Location = new System.Drawing.Point(12, 12);
            this.messagesListBox.Name = "messagesListBox";
            this.messagesListBox.Size = new System.Drawing.Size(477, 186);
            this.messagesListBox.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 204);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(396, 23);
            this.progressBar.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Enabled = false;
            this.closeButton.Location = new System.Drawing.Point(414, 204);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // TrainingProcessDialog
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 239);
            this.ControlBox = false;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.messagesListBox);
            this.Name = "TrainingProcessDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Training";
            this.Shown += new System.EventHandler(this.TrainingProcessDialog_Shown);
            this.ResumeLayout(false);

        }
    }
}
