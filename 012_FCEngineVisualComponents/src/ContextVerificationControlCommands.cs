namespace FCEngine.VisualComponents {
    /// <summary>
    /// Реализует команды верификации контекста
    /// </summary>
    /// <seealso cref="FCEngine.VisualComponents.ControlCommands" />
    /// <seealso cref="FCEngine.VisualComponents.IContextVerificationControlCommands" />
    internal class ContextVerificationControlCommands : ControlCommands, IContextVerificationControlCommands {
        #region Members
        /// <summary>
        /// Each field is made once in the constructor; callers such as the key handler call
        /// ForceExecute on them directly.
        /// </summary>
        private ICommand _confirmField;
        private ICommand _copy;
        private ICommand _cut;
        private ICommand _deferField;
        private ICommand _deleteSelected;
        private ICommand _insertLineBreak;
        private ICommand _mergeBlocks;
        private ICommand _nextField;
        private ICommand _nextUnconfident;
        private ICommand _paste;
        private ICommand _previousField;
        private ICommand _previousUnconfident;
        private ICommand _toggleCharacterImagesCutting;
        private ICommand _toggleShowSpecialSymbols;
        #endregion

        public ContextVerificationControlCommands() {
            _confirmField = Add();
            _copy = Add();
            _cut = Add();
            _deferField = Add();
            _deleteSelected = Add();
            _insertLineBreak = Add();
            _mergeBlocks = Add();
            _nextField = Add();
            _nextUnconfident = Add();
            _paste = Add();
            _previousField = Add();
            _previousUnconfident = Add();
            _toggleCharacterImagesCutting = Add();
            _toggleShowSpecialSymbols = Add();
        }

        #region Properties
        /// <summary>
        /// Gets the команду основную команда поля.
        /// </summary>
        /// <value>The confirm field.</value>
        public ICommand ConfirmField {
            get {
                return _confirmField;
            }
        }
        /// <summary>
        /// Gets the копирование поля.
        /// </summary>
        /// <value>The copy.</value>
        public ICommand Copy {
            get {
                return _copy;
            }
        }
        /// <summary>
        /// Gets the вырезать поля.
        /// </summary>
        /// <value>The cut.</value>
        public ICommand Cut {
            get {
                return _cut;
            }
        }
        /// <summary>
        /// Gets the команду удаления выделенных блоков поля.
        /// </summary>
        /// <value>The delete selected blocks.</value>
        public ICommand DeleteSelectedBlocks {
            get {
                return _deleteSelected;
            }
        }
        /// <summary>
        /// Gets the команду вставки разрыва строки.
        /// </summary>
        /// <value>The insert line break.</value>
        public ICommand InsertLineBreak {
            get {
                return _insertLineBreak;
            }
        }
        /// <summary>
        /// Gets the команду объединения блоков в поле.
        /// </summary>
        /// <value>The merge blocks.</value>
        public ICommand MergeBlocks {
            get {
                return _mergeBlocks;
            }
        }
        /// <summary>
        /// Gets the команду навигации по следующим полям.
        /// </summary>
        /// <value>The next field.</value>
        public ICommand NextField {
            get {
                return _nextField;
            }
        }
        /// <summary>
        /// Gets the команду навигации по следующим неуверены поля.
        /// </summary>
        /// <value>The next unconfident.</value>
        public ICommand NextUnconfident {
            get {
                return _nextUnconfident;
            }
        }
        /// <summary>
        /// Gets the команда пасты.
        /// </summary>
        /// <value>The paste.</value>
        public ICommand Paste {
            get {
                return _paste;
            }
        }
        /// <summary>
        /// Gets the команду отложить поле.
        /// </summary>
        /// <value>The defer field.</value>
        public ICommand PostponeField {
            // PostponeField is backed by _deferField; the property name and the field name differ,
            // so search both when renaming.
            get {
                return _deferField;
            }
        }
        /// <summary>
        /// Gets the команду навигации на предыдущее поле.
        /// </summary>
        /// <value>The previous field.</value>
        public ICommand PreviousField {
            get {
                return _previousField;
            }
        }
        /// <summary>
        /// Gets the команду навигации по реализуемые неуверены поля.
        /// </summary>
        /// <value>The previous unconfident.</value>
        public ICommand PreviousUnconfident {
            get {
                return _previousUnconfident;
            }
        }
        /// <summary>
        /// Gets the команда переключателя вырезанное видимости изображений символов.
        /// </summary>
        /// <value>The toggle character images cutting.</value>
        public ICommand ToggleCharacterImagesCuttingVisibility {
            // The property name adds "Visibility" that the field name lacks; ContextKeyHandler
            // binds this to Alt+F2.
            get {
                return _toggleCharacterImagesCutting;
            }
        }
        /// <summary>
        /// Gets the команду переключения видимости специальных символов.
        /// </summary>
        /// <value>The toggle show special symbols.</value>
        public ICommand ToggleSpecialSymbolsVisibility {
            // Bound to no key in ContextKeyHandler, so it only runs if some other caller invokes
            // it.
            get {
                return _toggleShowSpecialSymbols;
            }
        }

        #endregion
    }
}
