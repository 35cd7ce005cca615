/*
 * Builds a tool strip of seven buttons in four groups split by three separators and exposes each
 * button read-only. InitializeComponent creates the items, sets their images, and applies the
 * localized properties stored under each button's name before adding the items in display order.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents {
	/// <summary>
	/// Strip of group verification buttons: group navigation, confirm and postpone all, toggle of
	/// the selected characters, and undo/redo. The strip attaches no handlers; the control wires
	/// each exposed button to its command.
	/// </summary>
	internal class GroupVerificationToolStrip : ToolStrip {

		private ToolStripButton _previousPageToolStripButton;
		private ToolStripButton _nextPageToolStripButton;
		private ToolStripButton _confirmScreenToolStripButton;
		private ToolStripButton _postponeAllToolStripButton;
		private ToolStripButton _toggleCharacterToolStripButton;
		private ToolStripButton _undoToolStripButton;
		private ToolStripButton _redoToolStripButton;
		private ToolStripSeparator ToolStripSeparator1;
		private ToolStripSeparator ToolStripSeparator2;
		private ToolStripSeparator ToolStripSeparator3;

		/// <summary>
		/// The button properties return null until this has run.
		/// </summary>
		public GroupVerificationToolStrip() {
			InitializeComponent();
		}

		public ToolStripButton ConfirmScreen {
			get { return this._confirmScreenToolStripButton; }
		}

		public ToolStripButton NextPage {
			get { return this._nextPageToolStripButton; }
		}

		public ToolStripButton PostponeAll {
			get { return this._postponeAllToolStripButton; }
		}

		public ToolStripButton PreviousPage {
			get { return this._previousPageToolStripButton; }
		}

		public ToolStripButton Redo {
			get { return this._redoToolStripButton; }
		}

		public ToolStripButton ToggleCharacter {
			get { return this._toggleCharacterToolStripButton; }
		}

		public ToolStripButton Undo {
			get { return this._undoToolStripButton; }
		}

		/// <summary>
		/// Tells the debugger to step over this setup code.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupVerificationToolStrip));
			this.ToolStripSeparator1 = new ToolStripSeparator();
			this.ToolStripSeparator2 = new ToolStripSeparator();
			this.ToolStripSeparator3 = new ToolStripSeparator();
			this._previousPageToolStripButton = new ToolStripButton();
			this._nextPageToolStripButton = new ToolStripButton();
			this._confirmScreenToolStripButton = new ToolStripButton();
			this._postponeAllToolStripButton = new ToolStripButton();
			this._toggleCharacterToolStripButton = new ToolStripButton();
			this._undoToolStripButton = new ToolStripButton();
			this._redoToolStripButton = new ToolStripButton();
			this.SuspendLayout();
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator3.Name = "ToolStripSeparator3";
			// 
			// _previousPageToolStripButton
			// 
			this._previousPageToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this._previousPageToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.PrevPage_group;
			resources.ApplyResources(this._previousPageToolStripButton, "_previousPageToolStripButton");
			this._previousPageToolStripButton.Name = "_previousPageToolStripButton";
			// 
			// _nextPageToolStripButton
			// 
			this._nextPageToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this._nextPageToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.NextPage_group;
			resources.ApplyResources(this._nextPageToolStripButton, "_nextPageToolStripButton");
			this._nextPageToolStripButton.Name = "_nextPageToolStripButton";
			// 
			// _confirmScreenToolStripButton
			// 
			this._confirmScreenToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.ConfirmAll_group;
			resources.ApplyResources(this._confirmScreenToolStripButton, "_confirmScreenToolStripButton");
			this._confirmScreenToolStripButton.Name = "_confirmScreenToolStripButton";
			// 
			// _postponeAllToolStripButton
			// 
			this._postponeAllToolStripButton.Image = global::FCEngine.VisualComponents.Resources.Resources.DeferField;
			resources.ApplyResources(this._postponeAllToolStripButton, "_postponeAllToolStripButton");
			this._postponeAllToolStripButton.Name = "_postponeAllToolStripButton";
			// 
			// _toggleCharacterToolStripButton
			// 
			this._toggleCharacterToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this._toggleCharacterToolStripButton, "_toggleCharacterToolStripButton");
			this._toggleCharacterToolStripButton.Name = "_toggleCharacterToolStripButton";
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
			// GroupVerificationToolStrip
			// 
			this.ImageScalingSize = new Size(24, 24);
			this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._previousPageToolStripButton,
				this._nextPageToolStripButton,
				this.ToolStripSeparator1,
				this._confirmScreenToolStripButton,
				this._postponeAllToolStripButton,
				this.ToolStripSeparator2,
				this._toggleCharacterToolStripButton,
				this.ToolStripSeparator3,
				this._undoToolStripButton,
				this._redoToolStripButton
			});
			this.ResumeLayout(false);
		}
	}
}
