using System;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace FCEngine.VisualComponents
{
    #region ' CustomControlSelectionInterfaces '

    /// <summary>
    /// Provides features of selection logic for selectionUIOverlayService
    /// </summary>
    internal interface ISelectionController
    {
        /// <summary>
        /// Occurs when selection changes
        /// </summary>
        event EventHandler SelectionChanged;

        /// <summary>
        /// Gets selection
        /// </summary>
        Control[] GetSelectedControls();

        /// <summary>
        /// Gets primary selection
        /// </summary>
        Control PrimarySelection { get; }
        /// <summary>
        /// Gets number of selected items
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Clears selection
        /// </summary>
        void Clear();
        /// <summary>
        /// Removes control from selection
        /// </summary>
        void RemoveControl(Control control);
        /// <summary>
        /// Calculates new selection after adding control to selection
        /// </summary>
        /// <param name="control">control to add</param>
        /// <param name="modifierKeys">keyboard buffer</param>
        void UpdateSelection(Control control, Keys modifierKeys);
    }

    #endregion
}
