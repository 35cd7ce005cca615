/*
 * Builds a tool strip with eight image buttons and exposes each through a read-only property so
 * outside code can attach handlers. The buttons move between fields and between unconfident
 * fields, confirm or defer a field, and undo or redo. InitializeComponent creates the buttons and
 * three separators and assigns images from the project resources. It then applies the localized
 * settings from the resource manager and adds the items in display order, grouped by the
 * separators.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents {
	internal class ContextVerificationToolStrip : ToolStrip {

		private System.ComponentModel.IContainer components;
		private ToolStripButton _confirmFieldToolStripButton;
		private ToolStripButton _deferFieldToolStripButton;
		private ToolStripButton _nextFieldToolStripButton;
		private ToolStripButton _nextUnconfidentToolStripButton;
		private ToolStripButton _previousFieldToolStripButton;
		private ToolStripButton _previousUnconfidentToolStripButton;
		private ToolStripButton _redoToolStripButton;
		private ToolStripButton _undoToolStripButton;
		private ToolStripSeparator ToolStripSeparator1;
		private ToolStripSeparator ToolStripSeparator2;
		private ToolStripSeparator ToolStripSeparator3;

		#region " Public interface "

		public ToolStripButton ConfirmField {
			get { return this._confirmFieldToolStripButton; }
		}

		public ToolStripButton NextField {
			get { return this._nextFieldToolStripButton; }
		}

		public ToolStripButton NextUnconfident {
			get { return this._nextUnconfidentToolStripButton; }
		}

		/// <summary>
		/// PostponeField returns the button held in the defer field.
		/// </summary>
		public ToolStripButton PostponeField {
			get { return this._deferFieldToolStripButton; }
		}

		public ToolStripButton PreviousField {
			get { return this._previousFieldToolStripButton; }
		}

		public ToolStripButton PreviousUnconfident {
			get { return this._previousUnconfidentToolStripButton; }
		}

		public ToolStripButton Redo {
			get { return this._redoToolStripButton; }
		}

		public ToolStripButton Undo {
			get { return this._undoToolStripButton; }
		}

		#endregion

		#region " Constructors "

		public ContextVerificationToolStrip() {
			InitializeComponent();
		}

		/// <summary>
		/// The strip adds itself to the container before initializing, so disposing the container
		/// also disposes this strip.
		/// </summary>
		public ContextVerificationToolStrip(System.ComponentModel.IContainer container) {
			container.Add(this);
			InitializeComponent();
		}

		#endregion

		#region " Protected methods "

		/// <summary>
		/// The base disposal runs in finally, so it still happens if disposing components throws.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		#endregion

		#region " Private code "

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextVerificationToolStrip));
			this.ToolStripSeparator1 = new ToolStripSeparator();
			this.ToolStripSeparator2 = new ToolStripSeparator();
			this.ToolStripSeparator3 = new ToolStripSeparator();
			this._previousUnconfidentToolStripButton = new ToolStripButton();
			this._nextUnconfidentToolStripButton = new ToolStripButton();
			this._previousFieldToolStripButton = new ToolStripButton();
			this._nextFieldToolStripButton = new ToolStripButton();
			this._confirmFieldToolStripButton = new ToolStripButton();
			this._deferFieldToolStripButton = new ToolStripButton();
			this._undoToolStripButton = new ToolStripButton();
			this._redoToolStripButton = new ToolStripButton();
			this.SuspendLayout();
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			resources.ApplyResources(this.ToolStripSeparator1, "ToolStripSeparator1");
			// 
			// ToolStripSeparator2
			// 
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			resources.ApplyResources(this.ToolStripSeparator2, "ToolStripSeparator2");
			// 
			// ToolStripSeparator3
			// 
			this.ToolStripSeparator3.Name = "ToolStripSeparator3";
			resources.ApplyResources(this.ToolStripSeparator3, "ToolStripSeparator3");
			// 
			// _previousUnconfidentToolStripButton
			// 
			this._previousUnconfidentToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this._previousUnconfidentToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.PrevUnconf;
			resources.ApplyResources(this._previousUnconfidentToolStripButton, "_previousUnconfidentToolStripButton");
			this._previousUnconfidentToolStripButton.Name = "_previousUnconfidentToolStripButton";
			// 
			// _nextUnconfidentToolStripButton
			// 
			this._nextUnconfidentToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this._nextUnconfidentToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.NextUnconf;
			resources.ApplyResources(this._nextUnconfidentToolStripButton, "_nextUnconfidentToolStripButton");
			this._nextUnconfidentToolStripButton.Name = "_nextUnconfidentToolStripButton";
			// 
			// _previousFieldToolStripButton
			// 
			this._previousFieldToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this._previousFieldToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.PrevPage_context;
			resources.ApplyResources(this._previousFieldToolStripButton, "_previousFieldToolStripButton");
			this._previousFieldToolStripButton.Name = "_previousFieldToolStripButton";
			// 
			// _nextFieldToolStripButton
			// 
			this._nextFieldToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this._nextFieldToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.NextPage_context;
			resources.ApplyResources(this._nextFieldToolStripButton, "_nextFieldToolStripButton");
			this._nextFieldToolStripButton.Name = "_nextFieldToolStripButton";
			// 
			// _confirmFieldToolStripButton
			// 
			this._confirmFieldToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.ConfirmField;
			resources.ApplyResources(this._confirmFieldToolStripButton, "_confirmFieldToolStripButton");
			this._confirmFieldToolStripButton.Name = "_confirmFieldToolStripButton";
			// 
			// _deferFieldToolStripButton
			// 
			this._deferFieldToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.DeferField;
			resources.ApplyResources(this._deferFieldToolStripButton, "_deferFieldToolStripButton");
			this._deferFieldToolStripButton.Name = "_deferFieldToolStripButton";
			// 
			// _undoToolStripButton
			// 
			this._undoToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this._undoToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.Undo;
			resources.ApplyResources(this._undoToolStripButton, "_undoToolStripButton");
			this._undoToolStripButton.Name = "_undoToolStripButton";
			// 
			// _redoToolStripButton
			// 
			this._redoToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this._redoToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.Redo;
			resources.ApplyResources(this._redoToolStripButton, "_redoToolStripButton");
			this._redoToolStripButton.Name = "_redoToolStripButton";
			// 
			// ContextVerificationToolStrip
			// 
			this.ImageScalingSize = new Size(24, 24);
			this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { 
				this._previousFieldToolStripButton,
				this._nextFieldToolStripButton,
				this.ToolStripSeparator1,
				this._confirmFieldToolStripButton,
				this._deferFieldToolStripButton,
				this.ToolStripSeparator2,
				this._previousUnconfidentToolStripButton,
				this._nextUnconfidentToolStripButton,
				this.ToolStripSeparator3,
				this._undoToolStripButton,
				this._redoToolStripButton
			});
			this.ResumeLayout(false);
		}

		#endregion
	}
}
