/*
 * Builds one shared set of commands and keeps every one of them in a single list, so a control can
 * refresh or detach them all with one call. The constructor creates each command through Add,
 * which returns it for its named field and also appends it to All. A subclass that calls Add after
 * this constructor gets its extra commands into the same list. ForceCanExecuteAll and
 * UnregisterAll then walk that list in creation order.
 */
using System.Collections.ObjectModel;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// The commands both verification controls share. Every command is made here or by a
    /// subclass through Add, so All holds each one.
    /// </summary>
    internal class ControlCommands : IControlCommands
    {
        /// <summary>
        /// The only store of every command. All hands out this same collection, not a copy, so
        /// anything a caller adds to it or removes from it also changes what the two bulk methods
        /// reach.
        /// </summary>
        private readonly Collection<ICommand> _all = new Collection<ICommand>();
        private readonly ICommand _fieldImageZoomIn;
        private readonly ICommand _fieldImageZoomOut;
        private readonly ICommand _placeFieldImageOnBottom;
        private readonly ICommand _placeFieldImageOnTop;
        private readonly ICommand _redo;
        private readonly ICommand _selectAll;
        private readonly ICommand _setBiggestSymbolSize;
        private readonly ICommand _setBigSymbolSize;
        private readonly ICommand _setNormalSymbolSize;
        private readonly ICommand _setSmallestSymbolSize;
        private readonly ICommand _setSmallSymbolSize;
        private readonly ICommand _showCharacterImage;
        private readonly ICommand _toggleFieldImageVisibility;
        private readonly ICommand _toggleFullScreenMode;
        private readonly ICommand _toggleStatusStripVisibility;
        private readonly ICommand _toggleToolStripVisibility;
        private readonly ICommand _undo;

        /// <summary>
        /// Each field must be filled through Add and not by constructing a Command directly;
        /// otherwise that command would be left out of All and skipped by ForceCanExecuteAll and
        /// UnregisterAll.
        /// </summary>
        public ControlCommands()
        {
            _fieldImageZoomIn = Add();
            _fieldImageZoomOut = Add();
            _placeFieldImageOnBottom = Add();
            _placeFieldImageOnTop = Add();
            _redo = Add();
            _selectAll = Add();
            _setBiggestSymbolSize = Add();
            _setBigSymbolSize = Add();
            _setNormalSymbolSize = Add();
            _setSmallestSymbolSize = Add();
            _setSmallSymbolSize = Add();
            _showCharacterImage = Add();
            _toggleFieldImageVisibility = Add();
            _toggleFullScreenMode = Add();
            _toggleStatusStripVisibility = Add();
            _toggleToolStripVisibility = Add();
            _undo = Add();
        }

        public Collection<ICommand> All { get { return _all; } }
        public ICommand FieldImageZoomIn { get { return _fieldImageZoomIn; } }
        public ICommand FieldImageZoomOut { get { return _fieldImageZoomOut; } }
        public ICommand PlaceFieldImageOnBottom { get { return _placeFieldImageOnBottom; } }
        public ICommand PlaceFieldImageOnTop { get { return _placeFieldImageOnTop; } }
        public ICommand Redo { get { return _redo; } }
        public ICommand SelectAll { get { return _selectAll; } }
        public ICommand SetBiggestSymbolSize { get { return _setBiggestSymbolSize; } }
        public ICommand SetBigSymbolSize { get { return _setBigSymbolSize; } }
        public ICommand SetNormalSymbolSize { get { return _setNormalSymbolSize; } }
        public ICommand SetSmallestSymbolSize { get { return _setSmallestSymbolSize; } }
        public ICommand SetSmallSymbolSize { get { return _setSmallSymbolSize; } }
        public ICommand ShowCharacterImage { get { return _showCharacterImage; } }
        public ICommand ToggleFieldImageVisibility { get { return _toggleFieldImageVisibility; } }
        public ICommand ToggleFullScreenMode { get { return _toggleFullScreenMode; } }
        public ICommand ToggleStatusStripVisibility { get { return _toggleStatusStripVisibility; } }
        public ICommand ToggleToolStripVisibility { get { return _toggleToolStripVisibility; } }
        public ICommand Undo { get { return _undo; } }

        public void ForceCanExecuteAll()
        {
            // Covers commands a subclass added through Add as well as the ones made in the
            // constructor.
            foreach (ICommand command in _all)
            {
                command.ForceCanExecute();
            }
        }

        public void UnregisterAll()
        {
            foreach (ICommand command in _all)
            {
                // Calls UnregisterAll on each command in All. A command that never went through
                // Add is not reached here.
                command.UnregisterAll();
            }
        }

        /// <summary>
        /// Makes a command and puts it into All.
        /// </summary>
        protected ICommand Add()
        {
            ICommand command = new Command();
            // Appending before returning is what keeps All complete: every command the class hands
            // out is already in the list.
            _all.Add(command);
            return command;
        }
    }
}
