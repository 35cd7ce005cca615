/*
 * Tracks which batch-view tiles are selected as an ordered list plus one primary tile, and raises
 * SelectionChanged after each change that alters the selection. UpdateSelection handles clicks and
 * hands over to RemoveControl when Ctrl is held on a tile that is already selected. Clear and
 * RemoveControl do nothing and raise nothing when there is nothing to remove. Every tile entering
 * or leaving the list is flagged through setSelected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Selection of the batch view's tiles: a plain click selects one tile, Ctrl adds a tile or
    /// takes it out again. The last tile added is the primary selection. Selected tiles are told
    /// through ISelectable.
    /// </summary>
    internal class DefaultSelectionController : ISelectionController
    {
        /// <summary>
        /// Kept in order of selection and free of duplicates: the Ctrl path checks Contains first,
        /// and the plain path empties the list before adding.
        /// </summary>
        private List<Control> _selectedControls = new List<Control>();
        private Control _primarySelection;

        public event EventHandler SelectionChanged;

        public Control[] GetSelectedControls()
        {
            return _selectedControls.ToArray();
        }

        public Control PrimarySelection
        {
            get { return _primarySelection; }
        }

        public int Count
        {
            get { return _selectedControls.Count; }
        }

        public void Clear()
        {
            if (_selectedControls.Count > 0)
            {
                foreach (Control control in _selectedControls)
                {
                    setSelected(control, false);
                }
                _selectedControls.Clear();
                _primarySelection = null;
                onSelectionChanged();
            }
        }

        public void RemoveControl(Control control)
        {
            if (_selectedControls.Remove(control))
            {
                setSelected(control, false);
                if (_primarySelection == control)
                {
                    // The newest remaining tile becomes primary. For example, with [A, B, C] and
                    // primary C, removing C makes B primary; removing the last tile leaves null.
                    _primarySelection = _selectedControls.Count > 0 ? _selectedControls[_selectedControls.Count - 1] : null;
                }
                onSelectionChanged();
            }
        }

        public void UpdateSelection(Control control, Keys modifierKeys)
        {
            if ((modifierKeys & Keys.Control) == Keys.Control)
            {
                if (_selectedControls.Contains(control))
                {
                    RemoveControl(control);
                    return;
                }
            }
            else
            {
                // Without Ctrl, clicking a tile that is already selected still clears it and
                // reselects it, so SelectionChanged fires anyway.
                foreach (Control selected in _selectedControls)
                {
                    setSelected(selected, false);
                }
                _selectedControls.Clear();
            }

            _selectedControls.Add(control);
            setSelected(control, true);
            _primarySelection = control;
            onSelectionChanged();
        }

        private static void setSelected(Control control, bool selected)
        {
            // Tiles that don't implement ISelectable are still kept in the list; they just get no
            // visual flag.
            ISelectable selectable = control as ISelectable;
            if (selectable != null)
            {
                selectable.Selected = selected;
            }
        }

        private void onSelectionChanged()
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
