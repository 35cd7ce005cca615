using System;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// How a presenter shows its field's value: the subclasses override these.
    /// </summary>
    internal partial class FieldPresenterBase
    {
        /// <summary>
        /// True when the shown value and the field's value disagree.
        /// </summary>
        public virtual bool NeedUpdate
        {
            get { return false; }
        }

        /// <summary>
        /// Shows the field's value in the presenter's controls.
        /// </summary>
        protected virtual void SetupControls()
        {
        }

        /// <summary>
        /// Shows the field's value again after it changed.
        /// </summary>
        public virtual void UpdateContent()
        {
            SetupControls();
        }
    }
}
