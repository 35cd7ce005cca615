namespace Sample
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.goButton = new System.Windows.Forms.Button();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripText = new System.Windows.Forms.ToolStripStatusLabel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.threadsNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.imagesFolderTextBox = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.documentDefinitionPathTextBox = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.restoreDefaultsButton = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.processorsGroupBox = new System.Windows.Forms.GroupBox();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.threadsNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(9, 13);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(301, 52);
			this.descriptionLabel.TabIndex = 0;
			this.descriptionLabel.Text = "This sample shows the increase in processing speed that can be achieved with ABBY" +
				"Y FlexiCapture Engine by using multiple concurrent threads on a multi-core compu" +
				"ter.";
			// 
			// goButton
			// 
			this.goButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.goButton.Location = new System.Drawing.Point(12, 377);
			this.goButton.Name = "goButton";
			this.goButton.Size = new System.Drawing.Size(114, 23);
			this.goButton.TabIndex = 0;
			this.goButton.Text = "Go";
			this.goButton.UseVisualStyleBackColor = true;
			this.goButton.Click += new System.EventHandler(this.goButton_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripText});
			this.statusStrip.Location = new System.Drawing.Point(0, 414);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(690, 22);
			this.statusStrip.TabIndex = 5;
			// 
			// toolStripText
			// 
			this.toolStripText.Name = "toolStripText";
			this.toolStripText.Size = new System.Drawing.Size(70, 17);
			this.toolStripText.Text = "Initializing...";
			// 
			// pictureBox
			// 
			this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox.Location = new System.Drawing.Point(316, 13);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(362, 387);
			this.pictureBox.TabIndex = 7;
			this.pictureBox.TabStop = false;
			this.pictureBox.SizeChanged += new System.EventHandler(this.pictureBox_SizeChanged);
			// 
			// threadsNumericUpDown
			// 
			this.threadsNumericUpDown.Location = new System.Drawing.Point(169, 168);
			this.threadsNumericUpDown.Name = "threadsNumericUpDown";
			this.threadsNumericUpDown.Size = new System.Drawing.Size(106, 20);
			this.threadsNumericUpDown.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 170);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(151, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Number of concurrent threads:";
			// 
			// imagesFolderTextBox
			// 
			this.imagesFolderTextBox.Location = new System.Drawing.Point(12, 83);
			this.imagesFolderTextBox.Name = "imagesFolderTextBox";
			this.imagesFolderTextBox.Size = new System.Drawing.Size(263, 20);
			this.imagesFolderTextBox.TabIndex = 2;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(281, 83);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(29, 20);
			this.button1.TabIndex = 3;
			this.button1.Text = "...";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 66);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(149, 13);
			this.label1.TabIndex = 13;
			this.label1.Text = "Folder with images to process:";
			// 
			// documentDefinitionPathTextBox
			// 
			this.documentDefinitionPathTextBox.Location = new System.Drawing.Point(12, 135);
			this.documentDefinitionPathTextBox.Name = "documentDefinitionPathTextBox";
			this.documentDefinitionPathTextBox.Size = new System.Drawing.Size(263, 20);
			this.documentDefinitionPathTextBox.TabIndex = 4;
			this.documentDefinitionPathTextBox.TextChanged += new System.EventHandler(this.documentDefinitionPathTextBox_TextChanged);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(281, 135);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(29, 20);
			this.button2.TabIndex = 5;
			this.button2.Text = "...";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 118);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(158, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "Document Definition (.fcdot file):";
			// 
			// restoreDefaultsButton
			// 
			this.restoreDefaultsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.restoreDefaultsButton.Location = new System.Drawing.Point(196, 377);
			this.restoreDefaultsButton.Name = "restoreDefaultsButton";
			this.restoreDefaultsButton.Size = new System.Drawing.Size(114, 23);
			this.restoreDefaultsButton.TabIndex = 1;
			this.restoreDefaultsButton.Text = "Restore defaults";
			this.restoreDefaultsButton.UseVisualStyleBackColor = true;
			this.restoreDefaultsButton.Click += new System.EventHandler(this.restoreDefaultsButton_Click);
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.ShowNewFolderButton = false;
			// 
			// processorsGroupBox
			// 
			this.processorsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.processorsGroupBox.Location = new System.Drawing.Point(12, 324);
			this.processorsGroupBox.Name = "processorsGroupBox";
			this.processorsGroupBox.Size = new System.Drawing.Size(298, 36);
			this.processorsGroupBox.TabIndex = 14;
			this.processorsGroupBox.TabStop = false;
			this.processorsGroupBox.Text = "CPU Cores Usage:";
			this.processorsGroupBox.Visible = false;
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// MainForm
			// 
			this.AcceptButton = this.goButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(690, 436);
			this.Controls.Add(this.processorsGroupBox);
			this.Controls.Add(this.restoreDefaultsButton);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.documentDefinitionPathTextBox);
			this.Controls.Add(this.imagesFolderTextBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.threadsNumericUpDown);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.goButton);
			this.Controls.Add(this.descriptionLabel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(700, 464);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Multi-Core Processing";
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.threadsNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.Button goButton;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel toolStripText;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.NumericUpDown threadsNumericUpDown;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox imagesFolderTextBox;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox documentDefinitionPathTextBox;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button restoreDefaultsButton;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.GroupBox processorsGroupBox;
		private System.Windows.Forms.Timer timer;
	}
}
