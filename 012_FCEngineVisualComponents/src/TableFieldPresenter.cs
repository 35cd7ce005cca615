using System;
using System.Drawing;

namespace FCEngine.VisualComponents
{
    internal class TableFieldPresenter : FieldPresenterBase
    {
        public Rectangle SelectCell(IField field) { throw new NotImplementedException(); }
    }
}
