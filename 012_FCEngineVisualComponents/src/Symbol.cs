/*
 * Wraps one character together with a suspicious-recognition flag and a state, each held in its
 * own UndoRedo cell whose ValueChanged is forwarded as this symbol's event, with the symbol as
 * sender. The constructor subscribes to the three cells and Dispose unsubscribes, so after Dispose
 * the symbol stops forwarding changes. Static helpers decide which characters and strings count as
 * a line break.
 */
namespace FCEngine.VisualComponents
{
    using FCEngine.VisualComponents.UndoRedoFramework;
    using System;

    /// <summary>
    /// Символ верификации: значение, признак неуверенного распознавания и состояние, все три под
    /// undo/redo. Изменение любого из них, в том числе при undo и redo, поднимает своё событие.
    /// </summary>
    internal class Symbol : IDisposable
    {
        /// <summary>
        /// Конец поля: последний блок, в который вводят продолжение текста; в текст поля не входит.
        /// </summary>
        public const char EndLine = '\0';
        public const char DefaultLineBreak = '\n';
        public const char Space = ' ';
        /// <summary>
        /// Printable marks for Space, DefaultLineBreak and EndLine.
        /// </summary>
        public const char VisibleSpace = '\u00B7';
        public const char VisibleLineBreak = '\u21B5';
        public const char VisibleEndLine = '\u00B6';

        /// <summary>
        /// Protected and set in the constructor rather than at declaration, because its initial
        /// value is the constructor argument.
        /// </summary>
        protected UndoRedo<char> _value;
        private readonly UndoRedo<bool> _isSuspicious = new UndoRedo<bool>(false);
        private readonly UndoRedo<VerificationObjectStateEnum> _state = new UndoRedo<VerificationObjectStateEnum>(VerificationObjectStateEnum.Initial);

        public event EventHandler ValueChanged;
        public event EventHandler StateChanged;
        public event EventHandler IsSuspiciousChanged;

        /// <summary>
        /// A symbol made without a value holds EndLine.
        /// </summary>
        public Symbol() : this(EndLine)
        {
        }

        public Symbol(char value)
        {
            _value = new UndoRedo<char>(value);
            // All three cells forward through private handlers that replace the cell as sender
            // with this symbol.
            _value.ValueChanged += valueChanged;
            _state.ValueChanged += stateChanged;
            _isSuspicious.ValueChanged += isSuspiciousChanged;
        }

        /// <summary>
        /// Virtual, so a subclass can change how the character is read or stored.
        /// </summary>
        public virtual char Value
        {
            get { return _value.Value; }
            set { _value.Value = value; }
        }

        public bool IsSuspicious
        {
            get { return _isSuspicious.Value; }
            set { _isSuspicious.Value = value; }
        }

        public VerificationObjectStateEnum State
        {
            get { return _state.Value; }
            set { _state.Value = value; }
        }

        public static bool IsLineBreak(char value)
        {
            // A lone carriage return counts as a break as well as a line feed.
            return value == DefaultLineBreak || value == '\r';
        }

        public static bool IsLineBreak(string value)
        {
            // True for exactly "\r\n" or for one break character; null, empty, "\n\r" and longer
            // strings give false.
            return value == "\r\n" || (value != null && value.Length == 1 && IsLineBreak(value[0]));
        }

        public void Dispose()
        {
            _value.ValueChanged -= valueChanged;
            _state.ValueChanged -= stateChanged;
            _isSuspicious.ValueChanged -= isSuspiciousChanged;
        }

        /// <summary>
        /// The incoming sender is ignored and this symbol is raised as sender; subclasses may
        /// override to act before or instead of raising.
        /// </summary>
        protected virtual void OnValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        protected virtual void OnStateChanged(object sender, EventArgs e)
        {
            if (StateChanged != null)
            {
                StateChanged(this, e);
            }
        }

        protected virtual void OnIsSuspiciousChanged(object sender, EventArgs e)
        {
            if (IsSuspiciousChanged != null)
            {
                IsSuspiciousChanged(this, e);
            }
        }

        /// <summary>
        /// Each private handler only routes to its virtual On method, which keeps the subscription
        /// target fixed for Dispose to remove.
        /// </summary>
        private void valueChanged(object sender, EventArgs e)
        {
            OnValueChanged(this, e);
        }

        private void stateChanged(object sender, EventArgs e)
        {
            OnStateChanged(this, e);
        }

        private void isSuspiciousChanged(object sender, EventArgs e)
        {
            OnIsSuspiciousChanged(this, e);
        }
    }
}
