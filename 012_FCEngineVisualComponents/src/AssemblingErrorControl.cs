using System;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    internal class AssemblingErrorControl : Control
    {
        public AssemblingErrorControl(AssemblingErrorControlType type)
        {
        }

        public static AssemblingErrorControlType GetControlTypeForAssemblingError(IAssemblingError error) { throw new NotImplementedException(); }
        public void AddAssemblingError(IAssemblingError error) { throw new NotImplementedException(); }
        public void Clear() { throw new NotImplementedException(); }
    }
}
