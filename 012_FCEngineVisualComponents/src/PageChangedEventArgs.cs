namespace FCEngine.VisualComponents
{
    using System;

    /// <summary>
    /// Provides data for VerificationtPageChanged event.
    /// </summary>
    public sealed class PageChangedEventArgs : EventArgs
    {
        #region Fields

            /// <summary>
            /// Set only by the constructor and never changed, so every handler sees the same page.
            /// It may be null, because nothing checks it.
            /// </summary>
            private IPage _page;
            #endregion // Fields
            
        #region Properties

            /// <summary>
            /// Gets current page.
            /// </summary>
            public IPage Page
            {
                get { return _page; }
            }
            #endregion // Properties
            
        #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="PageChangedEventArgs"/> class.
            /// </summary>
            /// <param name="page">The current page.</param>
            public PageChangedEventArgs(IPage page)
            {
                _page = page;
            }
            #endregion // Constructors
    }
}
