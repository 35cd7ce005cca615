using System;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Represents different types of symbol
    /// </summary>
    internal enum SymbolType { Char, Checkbox };
    /// <summary>
    /// Used as a presenter's state, with Editing and Updating as the only two values.
    /// </summary>
    internal enum PresenterState { Editing, Updating }
}
