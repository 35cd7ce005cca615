using System;

namespace FCEngine.VisualComponents
{
    internal class RepeatableFieldPresenter : FieldPresenterBase
    {
    }
}
