namespace FCEngine.VisualComponents {
    using System;
    using System.Collections.Generic;
    using FCEngine.VisualComponents.Resources;
    using FCEngine.VisualComponents.UndoRedoFramework;

    /// <summary>
    /// Builds a linked list of verification descriptors one work-set group at a time and moves a
    /// current node through it; the current node is kept under undo/redo so navigation can be
    /// undone.
    /// </summary>
    internal class VerificationNavigator : DisposableObject {
        #region Events
        /// <summary>
        /// This event is nothing to do with the undo/redo stack.
        /// It is fired when the current data verification session is completed.
        /// </summary>
        /// <remarks>
        /// 
	    /// This event is nothing to do with the undo/redo stack.
	    /// Subscribing to this event allows the subscriber to be
	    /// notified when current data verification session is completed.
	    /// 
        /// </remarks>
        public event EventHandler VerificationCompleted;

        /// <summary>
        /// This event is nothing to do with the undo/redo stack.
        /// It is fired when the current VerificationDescriptor has changed.
        /// </summary>
        /// <remarks>
        /// 
	    /// This event is nothing to do with the undo/redo stack.
	    /// Subscribing to this event allows the subscriber to be
	    /// notified when current VerificationDescriptor has changed.
	    /// 
        /// </remarks>
        public event EventHandler CurrentVerificationDescriptorChanged;
        #endregion

        #region Members
        /// <summary>
        /// Undo-Redo узел текущего дескриптора верификации
        /// </summary>
        private readonly UndoRedo<LinkedListNode<VerificationDescriptor>> _currentUndoRedoNode = new UndoRedo<LinkedListNode<VerificationDescriptor>>();

        private IVerificationSession _currentVerificationSession;
        private IVerificationWorkSet _currentVerificationWorkSet;
        private IEngine _engine;
        private LinkedList<VerificationDescriptor> _verificationDescriptors;
        #endregion

        #region Enums
        /// <summary>
        /// Completed means the work set has no further group with a field that needs verification.
        /// </summary>
        private enum NavigationState {
            Navigating,
            Completed
        }
        #endregion

        #region Constructors
        public VerificationNavigator(IVerificationSession verificationSession,
                                     IVerificationWorkSet verificationWorkSet,
                                     IEngine engine) {
            if (verificationSession == null) {
                throw new ArgumentNullException(
                    String.Format(Localizer.Error_ArgumentNullException, "verificationSession",
                                  "ctor.VerificationDescriptorsManager"));
            }

            if (verificationWorkSet == null) {
                throw new ArgumentNullException(
                    String.Format(Localizer.Error_ArgumentNullException, "verificationWorkSet",
                                  "ctor.VerificationDescriptorsManager"));
            }

            if (engine == null) {
                throw new ArgumentNullException(
                    String.Format(Localizer.Error_ArgumentNullException, "engine", "ctor.VerificationDescriptorsManager"));
            }

            this.Engine = engine;

            _currentVerificationSession = verificationSession;
            _currentVerificationWorkSet = verificationWorkSet;
            _verificationDescriptors = new LinkedList<VerificationDescriptor>();

            // Every undoable change of the current node, including undo and redo, raises
            // CurrentVerificationDescriptorChanged through this handler.
            _currentUndoRedoNode.ValueChanged += new EventHandler(OnCurrentVerificationDescriptorChanged);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the engine.
        /// </summary>
        /// <value>The engine.</value>
        public IEngine Engine {
            get {
                return _engine;
            }
            set {
                if (value == null) {
                    throw new ArgumentNullException(Localizer.EngineNull);
                }
                _engine = value;
            }
        }
        /// <summary>
        /// Gets or sets the current verification descriptor.
        /// </summary>
        /// <value>The current verification descriptor.</value>
        public VerificationDescriptor CurrentVerificationDescriptor {
            get {
                if (_currentUndoRedoNode != null && _currentUndoRedoNode.Value != null) {
                    return _currentUndoRedoNode.Value.Value;
                }

                return null;
            }
            internal set {
                // Null and descriptors not already in the list are ignored rather than rejected,
                // so the current position stays unchanged.
                if (value != null) {
                    // LinkedList.Find compares with Equals and returns the first match.
                    LinkedListNode<VerificationDescriptor> node =
                        _verificationDescriptors.Find(value);

                    if (node != null) {
                        _currentUndoRedoNode.Value = node;
                    }
                }
            }
        }
        /// <summary>
        /// Gets the current verification group.
        /// </summary>
        /// <value>The current verification group.</value>
        public IVerificationGroup CurrentVerificationGroup {
            get {
                if (CurrentVerificationDescriptor != null) {
                    return CurrentVerificationDescriptor.VerificationGroup;
                }
                return null;
            }
        }
        /// <summary>
        /// Gets the current verification session.
        /// </summary>
        /// <value>The current verification session.</value>
        public IVerificationSession CurrentVerificationSession {
            get {
                return _currentVerificationSession;
            }
        }
        /// <summary>
        /// Gets the current verification work set.
        /// </summary>
        /// <value>The current verification work set.</value>
        public IVerificationWorkSet CurrentVerificationWorkSet {
            get {
                return _currentVerificationWorkSet;
            }
        }

        /// <summary>
        /// Gets or sets the current linked list node.
        /// </summary>
        /// <value>The current linked list node.</value>
        internal LinkedListNode<VerificationDescriptor> CurrentLinkedListNode {
            get {
                return _currentUndoRedoNode.Value;
            }
            set {
                _currentUndoRedoNode.Value = value;
            }
        }
        #endregion

        #region Interface Methods
        /// <summary>
        /// Starts the navigation.
        /// </summary>
        public void StartNavigation() {
            // On the first call it loads the first usable group and selects its first descriptor;
            // on later calls it only re-raises the change event so a fresh subscriber can sync
            // with the current position.
            if (CurrentLinkedListNode == null) {
                NavigationState state = nextVerificationGroupCore();
                if (state == NavigationState.Navigating) {
                    // Selects the head of the whole list; this is only reached while the current
                    // node is null.
                    CurrentLinkedListNode = _verificationDescriptors.First;
                }
                else {
                    OnVerificationCompleted(EventArgs.Empty);
                }
            }
            else {
                OnCurrentVerificationDescriptorChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Nexts the verification group.
        /// </summary>
        public virtual void NextVerificationGroup() {
            // A new group is loaded only when the current node is the last one; otherwise this
            // call does nothing, and the caller moves with GoNext.
            if (this.Next == null) {
                NavigationState state = nextVerificationGroupCore();
                if (state == NavigationState.Completed) {
                    // The last group is exhausted; OnVerificationCompleted clears the current
                    // node.
                    OnVerificationCompleted(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Goes the next.
        /// </summary>
        public void GoNext() {
            if (this.Next != null) {
                // The setter records the move in undo/redo and raises the change event.
                CurrentLinkedListNode = _currentUndoRedoNode.Value.Next;
            }
        }
        /// <summary>
        /// Gets the next.
        /// </summary>
        /// <value>The next.</value>
        public VerificationDescriptor Next {
            get {
                if (CurrentLinkedListNode != null &&
                    CurrentLinkedListNode.Next != null) {
                    return CurrentLinkedListNode.Next.Value;
                }

                return null;
            }
        }
        /// <summary>
        /// Goes the previous.
        /// </summary>
        public void GoPrevious() {
            if (this.Previous != null) {
                CurrentLinkedListNode = CurrentLinkedListNode.Previous;
            }
        }
        /// <summary>
        /// Gets the previous.
        /// </summary>
        /// <value>The previous.</value>
        public VerificationDescriptor Previous {
            get {
                if (CurrentLinkedListNode != null &&
                    CurrentLinkedListNode.Previous != null) {
                    return CurrentLinkedListNode.Previous.Value;
                }

                return null;
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Выпуск управляемых ресурсов, используемых <see cref="VerificationNavigator"/>.
        /// </summary>
        /// <param name="disposing">Истина, чтобы освободить ресурсы, как управляемые, так и неуправляемые. false, чтобы освободить только неуправляемые ресурсы.</param>
        protected override void Dispose(bool disposing) {
            if (!base.IsDisposed) {
                if (disposing) {
                    // The handler is removed before the list is cleared so disposal raises no
                    // descriptor-change events.
                    _currentUndoRedoNode.ValueChanged -= new EventHandler(OnCurrentVerificationDescriptorChanged);
                    clearVerificationDescriptors();
                }
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Raises the event
        /// </summary>
        /// <param name="e">event arguments.</param>
        protected void OnVerificationCompleted(EventArgs e) {
            // The current node is cleared before the event fires, so handlers see no current
            // descriptor; this reset is itself an undoable assignment.
            this.CurrentLinkedListNode = null;
            if (VerificationCompleted != null) {
                VerificationCompleted(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:CurrentVerificationDescriptorChanged"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// An <see cref="System.EventArgs" /> instance that contains the event data.
        /// </param>
        protected void OnCurrentVerificationDescriptorChanged(object sender, EventArgs e) {
            if (CurrentVerificationDescriptorChanged != null) {
                CurrentVerificationDescriptorChanged(this, e);
            }
        }
        #endregion

        #region Private methods
        private NavigationState nextVerificationGroupCore() {
            // Undo/redo history tracking is paused while groups are read and descriptors appended,
            // and the finally block resumes it even if the work set throws.
            UndoRedoFramework.UndoRedoManager.PreserveHistoryTracking();

            try {
                if (_currentVerificationWorkSet != null) {
                    IVerificationGroup verificationGroup = null;
                    // Groups with no field needing verification are skipped; the loop only ends
                    // when a usable group is found or the work set returns null.
                    do {
                        // retrieves the next group, if any, of 
                        // verification objects from the verification service.
                        verificationGroup = _currentVerificationWorkSet.NextGroup();
                        if (verificationGroup == null) {
                            return NavigationState.Completed;
                        }

                        if (processVerificationGroup(verificationGroup)) {
                            return NavigationState.Navigating;
                        }
                    }
                    while (verificationGroup != null);
                }

                return NavigationState.Completed;
            }
            finally {
                UndoRedoFramework.UndoRedoManager.ContinueHistoryTracking();
            }
        }
        /// <summary>
        /// Returns true if the group added at least one descriptor. A group-type object adds one
        /// GroupVerificationDescriptor for the whole group, at most once per group.
        /// </summary>
        private bool processVerificationGroup(IVerificationGroup verificationGroup) {
            bool isFieldThatNeedVerificationPresent = false;
            bool gropVerificationObjectProcessed = false;
            // for each verified Group>Field pair in the groupList
            for (int i = 0; i < verificationGroup.Count; i++) {
                // Get the current verification object:
                IVerificationObject currentVerificationObject =
                    verificationGroup.Item(i);

                // Once a group-type object has been handled, later group-type objects fall into
                // the else branch and are tried as context objects.
                if (currentVerificationObject.Type ==
                    VerificationObjectTypeEnum.eVOT_Group &&
                   gropVerificationObjectProcessed == false) {
                    IGroupVerificationObject gvo =
                        currentVerificationObject.AsGroupVerificationObject();
                    if (gvo != null) {
                        isFieldThatNeedVerificationPresent = true;
                        gropVerificationObjectProcessed = true;
                        processGroupVerificationObjects(verificationGroup);
                    }
                }
                else {
                    IContextVerificationObject cvo =
                        currentVerificationObject.AsContextVerificationObject();
                    // Objects that are not context objects, or that have no field, are skipped
                    // without adding a descriptor.
                    if (cvo != null && cvo.Field != null) {
                        isFieldThatNeedVerificationPresent = true;
                        processContextVerificationObjects(verificationGroup,
                            currentVerificationObject);
                    }
                }
            }

            return isFieldThatNeedVerificationPresent;
        }
        private void processGroupVerificationObjects(IVerificationGroup verificationGroup) {
            GroupVerificationDescriptor verificationDescriptor =
                        new GroupVerificationDescriptor(verificationGroup, Engine);

            _verificationDescriptors.AddLast(verificationDescriptor);
        }
        private void processContextVerificationObjects(
            IVerificationGroup verificationGroup,
            IVerificationObject verificationObject) {
            IField field = verificationObject.AsContextVerificationObject().Field;
            IFields children = field.Children;

            // A field with a null value and at least one child is treated as composite and gets
            // one descriptor per child; otherwise the field itself gets one descriptor.
            if (field.Value == null &&
                children != null && children.Count > 0) {
                // the field in consideration is a composite one;
                // => retrieve all the children as well;

                for (int x = 0; x < children.Count; x++) {
                    ContextVerificationDescriptor descriptor =
                        new ContextVerificationDescriptor(verificationObject,
                                                          verificationGroup, children.Item(x), Engine);

                    _verificationDescriptors.AddLast(descriptor);
                }
            }
            else {
                ContextVerificationDescriptor descriptor =
                    new ContextVerificationDescriptor(verificationObject,
                                                      verificationGroup, field, Engine);

                _verificationDescriptors.AddLast(descriptor);
            }
        }
        /// <summary>
        /// Every descriptor is disposed and the list is set to null, so navigation cannot be used
        /// after disposal.
        /// </summary>
        private void clearVerificationDescriptors() {
            if (_verificationDescriptors != null) {
                foreach (VerificationDescriptor verificationDescriptor in _verificationDescriptors) {
                    verificationDescriptor.Dispose();
                }
                _verificationDescriptors.Clear();
            }
            _verificationDescriptors = null;
        }
        #endregion
    }
}
