/*
 * User control that stacks a name label and a description label in a flow layout panel, with their
 * layout and default texts loaded from the control's resources. The Label and Description
 * properties read and write those label texts directly and keep no copies.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal class FieldDescriptionControl : UserControl
    {


        private Label _descriptionLabel;
        private FlowLayoutPanel _flowLayoutPanel;
        private Label _nameLabel;
        public FieldDescriptionControl() : base()
        {
            InitializeComponent();
        }
        public string Description
        {
            get
            {
                return this._descriptionLabel.Text;
            }

            set
            {
                this._descriptionLabel.Text = value;
            }
        }
        public string Label
        {
            get
            {
                return this._nameLabel.Text;
            }

            set
            {
                this._nameLabel.Text = value;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the component container
            // throws.
            try
            {
                if ((disposing && (components != null)))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldDescriptionControl));
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._nameLabel = new System.Windows.Forms.Label();
            this._descriptionLabel = new System.Windows.Forms.Label();
            this._flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            //_flowLayoutPanel
            //
            this._flowLayoutPanel.Controls.Add(this._nameLabel);
            this._flowLayoutPanel.Controls.Add(this._descriptionLabel);
            resources.ApplyResources(this._flowLayoutPanel, "_flowLayoutPanel");
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            //
            //_nameLabel
            //
            resources.ApplyResources(this._nameLabel, "_nameLabel");
            this._nameLabel.Name = "_nameLabel";
            //
            //_descriptionLabel
            //
            resources.ApplyResources(this._descriptionLabel, "_descriptionLabel");
            this._descriptionLabel.Name = "_descriptionLabel";
            //
            //$this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._flowLayoutPanel);
            this.Name = "FieldDescriptionControl";
            this._flowLayoutPanel.ResumeLayout(false);
            this._flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
