using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
}
