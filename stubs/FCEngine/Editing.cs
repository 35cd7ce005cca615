// The engine's stand-in (see README): what a document keeps of its changes (to undo, redo or
// throw away) and the errors its rules find.
using System;
using System.Collections.Generic;

namespace FCEngine
{
    /// <summary>
    /// One change of a field's value or block: what makes it, what takes it back.
    /// </summary>
    class Change
    {
        public readonly Field Field;
        public readonly Action Make;
        public readonly Action TakeBack;

        public Change(Field field, Action make, Action takeBack)
        {
            Field = field;
            Make = make;
            TakeBack = takeBack;
        }

        public Change Reversed()
        {
            return new Change(Field, TakeBack, Make);
        }
    }

    /// <summary>
    /// The document's rule errors; the same object for the document's life. When its content
    /// changes it tells so, as reloaded.
    /// </summary>
    public class RuleErrors : ItemList<IRuleError>, IRuleErrors, ICollectionEvents_Event
    {
        internal RuleErrors()
        {
        }

        internal void Reload(List<RuleError> errors)
        {
            bool same = errors.Count == items.Count;
            for (int i = 0; same && i < errors.Count; i++)
            {
                RuleError error = (RuleError)items[i];
                same = error.Text == errors[i].Text && error.FieldToFocus == errors[i].FieldToFocus;
            }
            if (!same)
            {
                items.Clear();
                items.AddRange(errors);
                RaiseCollectionChanged(true, null);
            }
        }
    }

    /// <summary>
    /// A rule that a field breaks, e.g. "Field 'InvoiceNumber' is required.".
    /// </summary>
    public class RuleError : IRuleError
    {
        internal RuleError(string text, IField field)
        {
            Text = text;
            FieldToFocus = field;
            Fields = new Fields(new IField[] { field });
        }

        public string Text { get; private set; }

        public IField FieldToFocus { get; private set; }

        /// <summary>
        /// The fields it concerns.
        /// </summary>
        public IFields Fields { get; private set; }

        public RuleErrorSeverityEnum Severity { get { return default(RuleErrorSeverityEnum); } }
        public bool IsFormatError { get { return false; } }
        public IRule Rule { get { return null; } }
        public IField Context { get { return null; } }
    }

    /// <summary>
    /// Always empty: the stand-in assembles each image file into one document, without errors.
    /// </summary>
    public class AssemblingErrors : ItemList<IAssemblingError>, IAssemblingErrors, ICollectionEvents_Event
    {
        internal AssemblingErrors()
        {
        }
    }
}
