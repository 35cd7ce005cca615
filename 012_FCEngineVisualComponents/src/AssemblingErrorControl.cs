using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Badge on a page tile for one kind of assembling error: a missing page or an extra page. It
    /// keeps the errors of its kind that were added to it.
    /// </summary>
    internal class AssemblingErrorControl : Control
    {
        private List<IAssemblingError> _assemblingErrors = new List<IAssemblingError>();

        public AssemblingErrorControl(AssemblingErrorControlType type)
        {
            Size = new Size(16, 16);
            BackgroundImageLayout = ImageLayout.Zoom;
            BackgroundImage = type == AssemblingErrorControlType.MissingPage ? Resources.Resources.Add : Resources.Resources.Error;
        }

        /// <summary>
        /// A page key value error has no badge: the tile shows the key value in red instead.
        /// </summary>
        public static AssemblingErrorControlType GetControlTypeForAssemblingError(IAssemblingError error)
        {
            switch (error.Type)
            {
                case AssemblingErrorTypeEnum.PageKeyValueError:
                default:
                    return AssemblingErrorControlType.NoControl;
            }
        }

        public void AddAssemblingError(IAssemblingError error)
        {
            _assemblingErrors.Add(error);
        }

        public void Clear()
        {
            _assemblingErrors.Clear();
        }
    }
}
