/*
 * Binds WinForms controls and tool strip items to one Execute event and keeps their Enabled state
 * in step with the command's own. Registering an item hooks its Click to a shared handler and
 * copies the current Enabled value onto it. Changing Enabled pushes the new value to every
 * registered item and then raises EnabledChanged. ForceCanExecute lets CanExecute handlers decide
 * the Enabled value, starting from true. ForceExecute runs that check first, so Execute fires only
 * if the command stays enabled. Unregistering, UnregisterAll and Dispose detach the Click handler,
 * clear the lists and re-enable the items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace FCEngine.VisualComponents {
	/// <summary>
	/// Class respresents generic ICommand
	/// </summary>
	internal class Command : DisposableObject, ICommand {
		
		#region Events

		/// <summary>
		/// Raised when checking if Command can be executed.
		/// </summary>
		public event EventHandler<CanExecuteEventArgs> CanExecute;

		/// <summary>
		/// Raised when Command Enabled property changed.
		/// </summary>
		public event EventHandler<EventArgs> EnabledChanged;

		/// <summary>
		/// Raised when executing the command.
		/// </summary>
		public event EventHandler<EventArgs> Execute;

		#endregion
		
		#region Protected fields

		/// <summary>
		/// Registered controls and tool strip items, walked by processEnabledChanged and
		/// unregisterAllCore.
		/// </summary>
		protected Collection<Control> _controls;
		protected bool _enabled;
		protected Collection<ToolStripItem> _toolStripItems;
		#endregion
		
		#region Constructors 
		
		public Command() {
			_controls = new Collection<Control>();
			_toolStripItems = new Collection<ToolStripItem>();
			_enabled = true;
		}
		
		#endregion
		#region Properties
		public bool Enabled {
			get {
				return _enabled;
			}
			set {
				// Assigning the current value does nothing, so neither the items nor
				// EnabledChanged listeners are touched.
				if (_enabled != value) {
					_enabled = value;
					OnEnabledChanged(EventArgs.Empty);
				}
			}
		}

		#endregion
		#region Public methods
		public void ForceCanExecute() {
			OnCanExecute(new CanExecuteEventArgs());
		}

		/// <summary>
		/// If a CanExecute handler sets CanExecute to false, the command and all its items become
		/// disabled and Execute is not raised.
		/// </summary>
		public void ForceExecute() {
			ForceCanExecute();
			if (Enabled) {
				OnExecute(this, EventArgs.Empty);
			}
		}

		public void RegisterExecutingObject(Control o) {
			o.Click += executingObjectClick;
			_controls.Add(o);
			
			// we only raise this event when the value changes, so we need to do this to initialize the control
			o.Enabled = Enabled;
		}

		public void RegisterExecutingObject(ToolStripItem o) {
			o.Click += executingObjectClick;
			_toolStripItems.Add(o);
			
			// we only raise this event when the value changes, so we need to do this to initialize the control
			o.Enabled = Enabled;
		}
		
		public void UnregisterAll() {
			unregisterAllCore(true);
		}

		public void UnregisterExecutingObject(Control o) {
			o.Click -= executingObjectClick;
			_controls.Remove(o);
			// The object is re-enabled after removal so that this command does not leave it
			// disabled.
			o.Enabled = true;
		}

		public void UnregisterExecutingObject(ToolStripItem o) {
			o.Click -= executingObjectClick;
			_toolStripItems.Remove(o);
			o.Enabled = true;
		}

		#endregion		
		#region Protected methods

		protected void OnCanExecute(CanExecuteEventArgs e) {
			if (CanExecute != null) {
				CanExecute(this, e);
			}
			// With no handlers, e.CanExecute keeps its default of true, so the command becomes
			// enabled. With several handlers, the last value written wins.
			Enabled = e.CanExecute;
		}		
		
		protected void OnEnabledChanged(EventArgs e) {
			processEnabledChanged();
			if (EnabledChanged != null) {
				EnabledChanged(this, e);
			}
		}

		/// <summary>
		/// The sender is the clicked control or item when called from executingObjectClick, and the
		/// command itself when called from ForceExecute.
		/// </summary>
		protected void OnExecute(object sender, EventArgs e) {
			if (Execute != null) {
				Execute(sender, e);
			}
		}
		
		protected override void Dispose(bool disposing) {
			// Items are re-enabled only when disposing is true. Otherwise only the Click handlers
			// are detached and the lists cleared.
			unregisterAllCore(disposing);			
			base.Dispose(disposing);
		}
		
		#endregion
		#region Private methods
		
		private void executingObjectClick(object sender, EventArgs e) {
			OnExecute(sender, e);
		}
		
		private void processEnabledChanged() {		
			foreach (Control c in _controls) {
				c.Enabled = Enabled;				
			}

			foreach (ToolStripItem i in _toolStripItems) {
				i.Enabled = Enabled;				
			}
		}
		
		private void unregisterAllCore(bool disposing) {
			foreach (Control c in _controls) {
				c.Click -= executingObjectClick;
				if (disposing) {				
					c.Enabled = true;
				}
			}			
			foreach (ToolStripItem i in _toolStripItems) {
				i.Click -= executingObjectClick;
				if (disposing) {				
					i.Enabled = true;
				}
			}
			_controls.Clear();
			_toolStripItems.Clear();
		}
		
		#endregion
	}

	internal class CanExecuteEventArgs : EventArgs {
		public bool CanExecute {
			get {
				return _canExecute;
			}
			set {
				_canExecute = value;
			}
		}
		/// <summary>
		/// Defaults to true, so the command is enabled unless a handler explicitly sets it to
		/// false.
		/// </summary>
		private bool _canExecute = true;
	}
}
