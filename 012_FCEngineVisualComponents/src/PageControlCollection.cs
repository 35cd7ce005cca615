namespace FCEngine.VisualComponents {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using FCEngine.VisualComponents.Resources;

    /// <summary>
    /// A typed view over a WinForms control collection; it does not copy the controls, so it
    /// reflects later adds and removes.
    /// </summary>
    internal class PageControlCollection : IEnumerable<PageControl> {
        #region Members
        private Control.ControlCollection _controlCollection;
        #endregion

        #region Properties
        /// <summary>
        /// Returns null when the control at that index is not a PageControl; an index out of range
        /// throws from the underlying collection.
        /// </summary>
        public PageControl this[int index] {
            get {
                return _controlCollection[index] as PageControl;
            }
        }

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>The count.</value>
        public int Count {
            // Counts every child control, including any that are not PageControl.
            get {
                return _controlCollection.Count;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PageControlCollection" />
        /// class.
        /// </summary>
        /// <param name="controlCollection">The control collection.</param>
        public PageControlCollection(Control.ControlCollection controlCollection) {
            if (controlCollection == null) {
                throw new ArgumentNullException(
                    String.Format(Localizer.Error_ArgumentNullException, "controlCollection", "PageControlCollection")
                );
            }

            _controlCollection = controlCollection;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Indexes the of.
        /// </summary>
        /// <param name="pageControl">The page control.</param>
        /// <returns>System.Int32.</returns>
        public int IndexOf(PageControl pageControl) {
            return _controlCollection.IndexOf(pageControl);
        }

        /// <summary>
        /// Find the element of the collection that matches the conditions
        /// defined by the specified predicate, and returns the first occurrence
        /// within the entire Collection.
        /// </summary>
        /// <param name="predicate">predicate.</param>
        /// <returns>PageControl.</returns>
        public PageControl Find(Predicate<PageControl> predicate) {
            // Non-PageControl children are skipped and never passed to the predicate; the result
            // is null when nothing matches.
            foreach (Control control in _controlCollection) {
                PageControl current = control as PageControl;
                if (current != null && predicate(current)) {
                    return current;
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike Find, this yields null for children that are not PageControl, so consumers must
        /// handle null items.
        /// </summary>
        public IEnumerator<PageControl> GetEnumerator() {
            for (int i = 0; i < _controlCollection.Count; i++) {
                yield return _controlCollection[i] as PageControl;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }
        #endregion
    }
}
