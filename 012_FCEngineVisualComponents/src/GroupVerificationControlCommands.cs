/*
 * Exposes the group-verification commands through IGroupVerificationControlCommands; each command
 * is created once through the base class's Add and returned by a read-only property.
 */
namespace FCEngine.VisualComponents
{
    // GroupVerificationControl commands
    //
    internal class GroupVerificationControlCommands : ControlCommands, IGroupVerificationControlCommands
    {
        /// <summary>
        /// Each getter returns the stored command object itself, so every caller of a property
        /// shares one instance for that command, made once in the constructor.
        /// </summary>
        private ICommand _previousGroup;
        private ICommand _nextGroup;
        private ICommand _confirmAll;
        private ICommand _postponeAll;
        private ICommand _postponeSelected;
        private ICommand _confirmSelected;
        private ICommand _toggleSymbolState;

        /// <summary>
        /// Every field is set here and nowhere else, so the properties can return the fields
        /// without null checks.
        /// </summary>
        public GroupVerificationControlCommands()
        {
            _previousGroup = Add();
            _nextGroup = Add();
            _confirmAll = Add();
            _postponeAll = Add();
            _postponeSelected = Add();
            _confirmSelected = Add();
            _toggleSymbolState = Add();
        }

        #region IGroupVerificationControlCommands Members

        /// <summary>
        /// Each property has a getter and no setter, so callers can use a command but cannot
        /// replace it.
        /// </summary>
        public ICommand PreviousGroup
        {
            get { return _previousGroup; }
        }

        public ICommand NextGroup
        {
            get { return _nextGroup; }
        }

        public ICommand ConfirmAll
        {
            get { return _confirmAll; }
        }

        public ICommand PostponeAll
        {
            get { return _postponeAll; }
        }

        public ICommand PostponeSelected
        {
            get { return _postponeSelected; }
        }

        public ICommand ConfirmSelected
        {
            get { return _confirmSelected; }
        }

        public ICommand ToggleSymbolState
        {
            get { return _toggleSymbolState; }
        }
        #endregion
    }
}
