using System;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// A presenter asks to move the focus to the next presenter, or to the previous one.
    /// </summary>
    internal class NavigateEventArgs : EventArgs
    {
        public NavigateEventArgs(bool forward)
        {
            Forward = forward;
        }

        public bool Forward { get; private set; }
    }
}
