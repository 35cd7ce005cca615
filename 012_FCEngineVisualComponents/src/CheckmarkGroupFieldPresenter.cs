using System;

namespace FCEngine.VisualComponents
{
    internal class CheckmarkGroupFieldPresenter : FieldPresenterBase
    {
    }
}
