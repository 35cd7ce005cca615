using System;

namespace FCEngine.VisualComponents
{
    internal class TableBlockDesigner : CompositeBlockDesigner
    {
    }
}
