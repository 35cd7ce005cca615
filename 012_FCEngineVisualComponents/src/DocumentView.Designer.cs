namespace FCEngine.VisualComponents
{
	partial class DocumentView
	{
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this._splitContainer = new System.Windows.Forms.SplitContainer();
			this._formView = new FormView();
			this._imageView = new ImageView();
			this.rootComponent = new System.Windows.Forms.FlowLayoutPanel();
			this._splitContainer.Panel1.SuspendLayout();
			this._splitContainer.Panel2.SuspendLayout();
			this._splitContainer.SuspendLayout();
			this._imageView.SuspendLayout();
			this.SuspendLayout();
			// 
			// _splitContainer
			// 
			this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._splitContainer.Location = new System.Drawing.Point(0, 0);
			this._splitContainer.Name = "_splitContainer";
			this._splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// _splitContainer.Panel1
			// 
			this._splitContainer.Panel1.Controls.Add(this._formView);
			// 
			// _splitContainer.Panel2
			// 
			this._splitContainer.Panel2.Controls.Add(this._imageView);
			this._splitContainer.Size = new System.Drawing.Size(561, 504);
			this._splitContainer.SplitterDistance = 261;
			this._splitContainer.TabIndex = 3;
			this._splitContainer.TabStop = false;
			// 
			// _formView
			// 
			this._formView.BackColor = System.Drawing.SystemColors.Window;
			this._formView.Dock = System.Windows.Forms.DockStyle.Fill;
			this._formView.Document = null;
			this._formView.Location = new System.Drawing.Point(0, 0);
			this._formView.Name = "_formView";
			this._formView.Size = new System.Drawing.Size(561, 261);
			this._formView.TabIndex = 0;
			this._formView.UndoDone += new System.EventHandler<System.EventArgs>(this.formView_UndoRedoDone);
			this._formView.RedoDone += new System.EventHandler<System.EventArgs>(this.formView_UndoRedoDone);
			// 
			// _imageView
			// 
			this._imageView.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this._imageView.Controls.Add(this.rootComponent);
			this._imageView.Dock = System.Windows.Forms.DockStyle.Fill;
			this._imageView.Document = null;
			this._imageView.Location = new System.Drawing.Point(0, 0);
			this._imageView.Margin = new System.Windows.Forms.Padding(0);
			this._imageView.Name = "_imageView";
			this._imageView.SelectedBlocks = new IBlock[0];
			this._imageView.Size = new System.Drawing.Size(561, 239);
			this._imageView.TabIndex = 0;
			// 
			// rootComponent
			// 
			this.rootComponent.AutoScroll = true;
			this.rootComponent.AutoSize = true;
			this.rootComponent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.rootComponent.Location = new System.Drawing.Point(0, 0);
			this.rootComponent.MaximumSize = new System.Drawing.Size(572, 0);
			this.rootComponent.MinimumSize = new System.Drawing.Size(572, 0);
			this.rootComponent.Name = "rootComponent";
			this.rootComponent.Size = new System.Drawing.Size(572, 0);
			this.rootComponent.TabIndex = 0;
			this.rootComponent.Visible = false;
			// 
			// DocumentView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._splitContainer);
			this.Name = "DocumentView";
			this.Size = new System.Drawing.Size(561, 504);
			this._splitContainer.Panel1.ResumeLayout(false);
			this._splitContainer.Panel2.ResumeLayout(false);
			this._splitContainer.ResumeLayout(false);
			this._imageView.ResumeLayout(false);
			this._imageView.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.SplitContainer _splitContainer;
		private FormView _formView;
		private ImageView _imageView;
		private System.Windows.Forms.FlowLayoutPanel rootComponent;
	}
}
