using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Hello
{
    internal partial class HelloForm : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(Disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolTip ToolTip1;
        public virtual System.Windows.Forms.Label Description { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }


        internal virtual System.Windows.Forms.StatusBar Status { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        private System.Windows.Forms.Button _goButton;
        public virtual System.Windows.Forms.Button goButton
        {
            get { return _goButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_goButton != null)
                {
                    _goButton.Click -= Go_Click;
                }
                _goButton = value;
                if (_goButton != null)
                {
                    _goButton.Click += Go_Click;
                }
            }
        }

        private System.Windows.Forms.Button _closeButton;
        internal virtual System.Windows.Forms.Button closeButton
        {
            get { return _closeButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_closeButton != null)
                {
                    _closeButton.Click -= Close_Click;
                }
                _closeButton = value;
                if (_closeButton != null)
                {
                    _closeButton.Click += Close_Click;
                }
            }
        }

        private static HelloForm m_vb6FormDefInstance;
        private static bool m_InitializingDefInstance;



        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.goButton = new System.Windows.Forms.Button();
            this.Description = new System.Windows.Forms.Label();
            this.Status = new System.Windows.Forms.StatusBar();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //goButton
            //
            this.goButton.BackColor = System.Drawing.SystemColors.Control;
            this.goButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.goButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.goButton.Location = new System.Drawing.Point(32, 72);
            this.goButton.Name = "goButton";
            this.goButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.goButton.Size = new System.Drawing.Size(93, 27);
            this.goButton.TabIndex = 0;
            this.goButton.Text = "Go";
            //
            //Description
            //
            this.Description.BackColor = System.Drawing.SystemColors.Control;
            this.Description.Cursor = System.Windows.Forms.Cursors.Default;
            this.Description.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Description.Location = new System.Drawing.Point(8, 8);
            this.Description.Name = "Description";
            this.Description.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Description.Size = new System.Drawing.Size(264, 48);
            this.Description.TabIndex = 2;
            this.Description.Text = "In this sample we recognize some sample images with FlexiCapture Processor and export the results. Press Go to begin.";
            //
            //Status
            //
            this.Status.Location = new System.Drawing.Point(0, 106);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(272, 22);
            this.Status.TabIndex = 3;
            //
            //closeButton
            //
            this.closeButton.Location = new System.Drawing.Point(152, 72);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(93, 27);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Exit";
            //
            //HelloForm
            //
            this.AcceptButton = this.goButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(272, 128);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.goButton);
            this.Controls.Add(this.Description);
            this.Location = new System.Drawing.Point(5, 25);
            this.Name = "HelloForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hello VB.Net";
            this.ResumeLayout(false);

        }
        public static HelloForm DefInstance
        {
            get
            {
                if (m_vb6FormDefInstance == null || m_vb6FormDefInstance.IsDisposed)
                {
                    m_InitializingDefInstance = true;
                    m_vb6FormDefInstance = new HelloForm();
                    m_InitializingDefInstance = false;
                }
                return m_vb6FormDefInstance;
            }
            set
            {
                m_vb6FormDefInstance = value;
            }
        }
    }
}
