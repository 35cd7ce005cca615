/*
 * Implements IComponentChangeService as a plain relay: each On method wraps its arguments in the
 * matching event-args type and raises the corresponding event with the service as sender. The
 * service keeps no state and checks nothing. When no handler is attached, the call does nothing.
 * Callers decide the order in which Adding and Added, or Changing and Changed, are signalled,
 * because this class does not pair them.
 */
using System.ComponentModel.Design;

namespace FCEngine.VisualComponents {
	internal class ComponentChangeService : IComponentChangeService {
		#region IComponentChangeService Members

		public event ComponentEventHandler ComponentAdding;

		public event ComponentEventHandler ComponentAdded;

		public event ComponentChangingEventHandler ComponentChanging;

		public event ComponentChangedEventHandler ComponentChanged;

		public event ComponentEventHandler ComponentRemoving;

		public event ComponentEventHandler ComponentRemoved;

		public event ComponentRenameEventHandler ComponentRename;
		
		public void OnComponentChanging(object component, System.ComponentModel.MemberDescriptor member) {
			if (ComponentChanging != null) {
				// The sender is the service, not the component. Handlers find the changed
				// component and member in the event args.
				ComponentChanging(this, new ComponentChangingEventArgs(component, member));
			}
		}

		public void OnComponentChanged(object component, System.ComponentModel.MemberDescriptor member, object oldValue, object newValue) {
			if (ComponentChanged != null) {
				ComponentChanged(this, new ComponentChangedEventArgs(component, member, oldValue, newValue));
			}
		}

		public void OnComponentAdding(System.ComponentModel.IComponent component) {
			if (ComponentAdding != null) {
				ComponentAdding(this, new ComponentEventArgs(component));
			}
		}

		public void OnComponentAdded(System.ComponentModel.IComponent component) {
			if (ComponentAdded != null) {
				ComponentAdded(this, new ComponentEventArgs(component));
			}
		}

		public void OnComponentRemoving(System.ComponentModel.IComponent component) {
			if (ComponentRemoving != null) {
				ComponentRemoving(this, new ComponentEventArgs(component));
			}
		}

		public void OnComponentRemoved(System.ComponentModel.IComponent component) {
			if (ComponentRemoved != null) {
				ComponentRemoved(this, new ComponentEventArgs(component));
			}
		}

		/// <summary>
		/// The names are passed through unchecked, so identical old and new names still raise
		/// ComponentRename.
		/// </summary>
		public void OnComponentRename(object component, string oldName, string newName) {
			if (ComponentRename != null) {
				ComponentRename(this, new ComponentRenameEventArgs(component, oldName, newName));
			}
		}
		#endregion
	}
}
