/*
 * Event data that carries a field presenter and an array of blocks; both are stored as given and
 * exposed read-only.
 */
using System;

namespace FCEngine.VisualComponents
{
    internal sealed class PresenterChangedEventArgs : EventArgs
    {
        # region Fields
        private FieldPresenterBase _presenter;
        private IBlock[] _blocks;
        #endregion
        #region Properties
        public FieldPresenterBase Presenter
        {
            get
            {
                return _presenter;
            }
        }

        public IBlock[] Blocks
        {
            get
            {
                return _blocks;
            }
        }
        #endregion

        #region Constructors
        public PresenterChangedEventArgs(FieldPresenterBase presenter, IBlock[] blocks)
        {
            _presenter = presenter;
            _blocks = blocks;
        }
        #endregion

    }
}
