using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sample
{
    /// <summary>
    /// A small window over its owner that shows what a long operation is doing and how far it got.
    /// Cancel, where offered, makes the next ShowProgress throw OperationCanceledException.
    /// </summary>
    public class ProgressBarForm : Form
    {
        private readonly Label messageLabel = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Button cancelButton = new Button();
        private bool canceled;

        public ProgressBarForm(Form owner)
            : this(owner, true)
        {
        }

        public ProgressBarForm(Form owner, bool canCancel)
        {
            Owner = owner;
            Text = owner.Text;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(360, canCancel ? 100 : 70);
            Location = new Point(owner.Left + (owner.Width - Width) / 2, owner.Top + (owner.Height - Height) / 2);

            messageLabel.SetBounds(12, 10, 336, 20);
            progressBar.SetBounds(12, 36, 336, 20);
            cancelButton.SetBounds(273, 66, 75, 24);
            cancelButton.Text = "Cancel";
            cancelButton.Visible = canCancel;
            cancelButton.Click += delegate { canceled = true; cancelButton.Enabled = false; };
            Controls.AddRange(new Control[] { messageLabel, progressBar, cancelButton });

            Show();
            Refresh();
        }

        public void ShowMessage(string message)
        {
            messageLabel.Text = message;
            Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the percentage and handles pending clicks; throws once Cancel was pressed.
        /// </summary>
        public void ShowProgress(int percent)
        {
            progressBar.Value = Math.Max(0, Math.Min(100, percent));
            Refresh();
            Application.DoEvents();
            if (canceled)
            {
                throw new OperationCanceledException();
            }
        }

        public void EndProgress()
        {
            Close();
            Dispose();
        }
    }
}
