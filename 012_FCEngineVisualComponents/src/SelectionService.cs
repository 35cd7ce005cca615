using System;
using System.Collections;
using System.ComponentModel.Design;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// An implementation of ISelectionService.
    /// </summary>
    public class SelectionService : ISelectionService
    {
        /// <summary>
        /// Raises ISelectionService.SelectionChanged
        /// when the selection is changed.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Raises ISelectionService.SelectionChanging
        /// when the selection is about to be changed
        /// (before changes are applied).
        /// </summary>
        public event EventHandler SelectionChanging;

        /// <summary>
        /// Gets the primary selected item, or null
        /// if the selection collection is empty.
        /// </summary>
        public object PrimarySelection
        {
            get
            {
                if (_selectedComponents.Count > 0)
                {
                    // Index 0 is the primary selection. A click on an already selected item moves
                    // it here.
                    return _selectedComponents[0];
                }

                return null;
            }
        }

        /// <summary>
        /// Number of items currently selected.
        /// </summary>
        public int SelectionCount
        {
            get { return _selectedComponents.Count; }
        }

        /// <summary>
        /// Answers whether or not the specified component
        /// exists in the selection collection.
        /// </summary>
        public bool GetComponentSelected(object component)
        {
            return _selectedComponents.Contains(component);
        }

        /// <summary>
        /// Gets all selected objects.
        /// </summary>
        public ICollection GetSelectedComponents()
        {
            // Returns a copy, so later selection changes do not alter an array already handed out.
            return _selectedComponents.ToArray();
        }

        /// <summary>
        /// Sets the entire selection set, while allowing
        /// some control over how the collection will be modified.
        /// </summary>
        public void SetSelectedComponents(ICollection components, SelectionTypes selectionType)
        {
            // Notify listeners that the selection is
            // about to change.
            OnSelectionChanging();

            // Make a copy of the current collection
            // so that we can check if anything has
            // changed afterwards.
            ArrayList oldSelectedComponents = new ArrayList(_selectedComponents);

            // SelectionChanging has already fired at this point, even when the selection ends up
            // unchanged.
            if (components == null || components.Count == 0)
            {
                // If components is null or empty, we
                // always wipe out the selection (in all cases)
                _selectedComponents.Clear();
            }
            else
            {
                // Apply the selection modifications
                // as specified by selectionType.
                switch (selectionType)
                {
                    case SelectionTypes.Remove:
                        removeSelection(components);
                        break;
                    case SelectionTypes.Add:
                        addSelection(components);
                        break;
                    case SelectionTypes.Replace:
                        replaceSelection(components);
                        break;
                    // Any type other than Remove, Add or Replace takes the click path, including
                    // Click from the one-argument overload.
                    default:
                        normalSelection(components);
                        break;
                }

                // Trim the array down to its
                // minimum storage size.
                _selectedComponents.TrimToSize();
            }

            // Check if anything has changed and throw
            // the appropriate events.
            if (checkSelectionChanged(_selectedComponents, oldSelectedComponents))
            {
                // The comparison depends on order, so promoting an item to primary, for example
                // [A, B] to [B, A], counts as a change.
                fireSelectionChange();
            }
        }

        /// <summary>
        /// Sets the entire selection set as a copy of
        /// the specified collection.
        /// </summary>
        public void SetSelectedComponents(ICollection components)
        {
            SetSelectedComponents(components, SelectionTypes.Click);
        }

        /// <summary>
        /// Allows interested objects to be notified of selection changing events.
        /// </summary>
        protected virtual void OnSelectionChanging()
        {
            if (SelectionChanging != null)
            {
                SelectionChanging(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Allows interested objects to be notified of selection changed events.
        /// </summary>
        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Checks each components in the provided collection to see if it is different
        /// than the corresponding component in the other collection.
        /// </summary>
        private bool checkSelectionChanged(ArrayList selction1, ArrayList selection2)
        {
            if (selction1 == null || selection2 == null)
            {
                throw new ArgumentNullException(selction1 == null ? "selection1" : "selection2");
            }

            if (selction1.Count != selection2.Count)
            {
                return true;
            }

            for (int i = 0; i < selction1.Count; i++)
            {
                // Compares references by position, so the same objects in a different order count
                // as different.
                if (selction1[i] != selection2[i])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds each item that is not yet selected, then the child regions of any composite region.
        /// Children are added even if the composite itself was already selected. Example: adding
        /// composite C with children X and Y to an empty selection gives [C, X, Y].
        /// </summary>
        private void addSelection(ICollection components)
        {
            foreach (object o in components)
            {
                if (!GetComponentSelected(o))
                {
                    _selectedComponents.Add(o);
                }

                CompositeBlockRegion cbr = o as CompositeBlockRegion;
                if (cbr != null)
                {
                    foreach (IBlockRegion ibr in cbr.ChildRegions)
                    {
                        if (!GetComponentSelected(ibr))
                        {
                            _selectedComponents.Add(ibr);
                        }
                    }
                }
            }
        }

        private void replaceSelection(ICollection components)
        {
            _selectedComponents.Clear();
            addSelection(components);
        }

        /// <summary>
        /// Removes only the listed items. Children of a removed composite region stay selected.
        /// </summary>
        private void removeSelection(ICollection components)
        {
            foreach (object o in components)
            {
                if (GetComponentSelected(o))
                {
                    _selectedComponents.Remove(o);
                }
            }
        }

        /// <summary>
        /// A single already selected item is moved to the front and the rest of the selection is
        /// kept, so clicking B in [A, B] gives [B, A]. Any other input replaces the whole
        /// selection.
        /// </summary>
        private void normalSelection(ICollection components)
        {
            if (components.Count == 1)
            {
                object comp = null;
                // ICollection has no indexer, so the loop picks out the only element.
                foreach (object o in components)
                {
                    comp = o;
                }

                if (GetComponentSelected(comp))
                {
                    _selectedComponents.Remove(comp);
                    _selectedComponents.Insert(0, comp);
                    return;
                }
            }
            replaceSelection(components);
        }

        /// <summary>
        /// Never holds duplicates, because every add path checks GetComponentSelected first. Order
        /// matters, because index 0 is the primary selection.
        /// </summary>
        ArrayList _selectedComponents = new ArrayList();

        private void fireSelectionChange()
        {
            OnSelectionChanged(EventArgs.Empty);
        }
    }
}
