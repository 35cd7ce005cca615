/*
 * Subscribes the view's handlers to the collection-changed events of the document's field tree,
 * its rule errors and its assembling errors, and unsubscribes them again. Each field collection
 * that is connected is recorded in _fieldsChangedEventsList, so disconnecting never walks the tree
 * again. The two error collections are kept in _ruleErrorsChanged and _assemblingErrorsChanged. A
 * collection that does not implement ICollectionEvents_Event is skipped. Connecting twice without
 * disconnecting in between adds a second handler to each collection.
 */
namespace FCEngine.VisualComponents
{
    /// <summary>
    /// FormView hears of changed fields, rule errors and assembling errors through the engine's
    /// collection events.
    /// </summary>
    internal partial class FormView
    {
        /// <summary>
        /// Listens to the given field collection and to every collection below it: the children of
        /// each field and of each of its instances.
        /// </summary>
        private void connectEventHandlersToFields(IFields fields)
        {
            // The cast gives null for a collection without events; its fields are still walked
            // below.
            ICollectionEvents_Event events = fields as ICollectionEvents_Event;
            if (events != null)
            {
                events.add_OnCollectionChanged(new ICollectionEvents_OnCollectionChangedEventHandler(fieldsCollectionChanged));
                // Recorded so that disconnectEventHandlersFromFields unsubscribes from exactly
                // these collections.
                _fieldsChangedEventsList.Add(events);
            }
            for (int i = 0; i < fields.Count; i++)
            {
                IField field = fields[i];
                if (field.Children != null)
                {
                    // Recursion goes as deep as the fields are nested.
                    connectEventHandlersToFields(field.Children);
                }
                if (field.Instances != null)
                {
                    for (int j = 0; j < field.Instances.Count; j++)
                    {
                        if (field.Instances[j].Children != null)
                        {
                            // Each instance of a field has its own children collection, separate
                            // from field.Children, so both are walked.
                            connectEventHandlersToFields(field.Instances[j].Children);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the handler from every recorded collection, then empties the list so that a
        /// later connect starts fresh.
        /// </summary>
        private void disconnectEventHandlersFromFields()
        {
            foreach (ICollectionEvents_Event events in _fieldsChangedEventsList)
            {
                // A new delegate for the same method on the same object equals the one that was
                // added, so removal finds it.
                events.remove_OnCollectionChanged(new ICollectionEvents_OnCollectionChangedEventHandler(fieldsCollectionChanged));
            }
            _fieldsChangedEventsList.Clear();
        }

        /// <summary>
        /// Disconnecting uses the collection kept at connection, so it works after the document is gone.
        /// </summary>
        private void setupRuleErrorsEventHandlers(EventHandlerAction action)
        {
            if (action == EventHandlerAction.Connect)
            {
                // The collection is read from the document only on Connect; any other action uses
                // the stored reference.
                _ruleErrorsChanged = Document.RuleErrors as ICollectionEvents_Event;
                if (_ruleErrorsChanged != null)
                {
                    _ruleErrorsChanged.add_OnCollectionChanged(new ICollectionEvents_OnCollectionChangedEventHandler(ruleErrorsCollectionChanged));
                }
            }
            else if (_ruleErrorsChanged != null)
            {
                _ruleErrorsChanged.remove_OnCollectionChanged(new ICollectionEvents_OnCollectionChangedEventHandler(ruleErrorsCollectionChanged));
                // Cleared so that a second disconnect does nothing.
                _ruleErrorsChanged = null;
            }
        }

        /// <summary>
        /// Same pattern as the rule errors: Connect subscribes to Document.AssemblingErrors and
        /// stores it, and any other action unsubscribes from the stored collection, if there is
        /// one.
        /// </summary>
        private void setupAssemblingErrorsEventHandlers(EventHandlerAction action)
        {
            if (action == EventHandlerAction.Connect)
            {
                _assemblingErrorsChanged = Document.AssemblingErrors as ICollectionEvents_Event;
                if (_assemblingErrorsChanged != null)
                {
                    _assemblingErrorsChanged.add_OnCollectionChanged(new ICollectionEvents_OnCollectionChangedEventHandler(assemblingErrorsChanged_OnCollectionChanged));
                }
            }
            else if (_assemblingErrorsChanged != null)
            {
                _assemblingErrorsChanged.remove_OnCollectionChanged(new ICollectionEvents_OnCollectionChangedEventHandler(assemblingErrorsChanged_OnCollectionChanged));
                _assemblingErrorsChanged = null;
            }
        }
    }
}
