/*
 * Models one character or checkbox mark of a group field, whose value is driven by its
 * verification state. The recognised value is kept aside, and entering ContentUncertain,
 * ContentConfirmed or NoChanges writes it back, while ContentModified keeps what the user entered.
 * Create turns a recognition-engine string into a symbol and maps the two checkbox strings to 'c'
 * and 'u'. ToggleState steps through the states, with one cycle for characters and another for
 * checkboxes. The Set methods jump straight to a state, and their IfNotChanged variants do so only
 * from NoChanges.
 */
namespace FCEngine.VisualComponents
{
    using FCEngine.VisualComponents.UndoRedoFramework;
    using System;

    /// <summary>
    /// Класс символа для группового поля.
    /// </summary>
    internal class GroupSymbol : Symbol
    {
        /// <summary>
        /// "Отмеченный" символ чекбокса в DataStudio.
        /// </summary>
        private const char CHECKED_CHAR = 'c';
        
        /// <summary>
        /// "Неотмеченный" символ чекбокса в DataStudio.
        /// </summary>
        private const char UNCHECKED_CHAR = 'u';
        
        /// <summary>
        /// "Отмеченный" символ чекбокса в движке FineReader.
        /// </summary>
        private const string CHECKED_STRING = "checked";

        /// <summary>
        /// "Неотмеченный" символ чекбокса в движке FineReader.
        /// </summary>
        private const string NOTCHECKED_STRING = "not checked";

        /// <summary>
        /// Исходное значение символа.
        /// </summary>
        private char _initialValue;

        /// <summary>
        /// Тип символа.
        /// </summary>
        private UndoRedo<SymbolType> _type;

        /// <summary>
        /// Leaves the initial value at the default char '\0' and the type at Char.
        /// </summary>
        public GroupSymbol()
        {
            _type = new UndoRedo<SymbolType>(SymbolType.Char);
        }

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="symbol">символ.</param>
        /// <param name="type">тип символа.</param>
        public GroupSymbol(char symbol, SymbolType type, GroupVerificationDescriptor verificationDescriptor)
            : base(symbol)
        {
            // Kept outside any UndoRedo wrapper and written only in constructors, so undo and redo
            // do not change the value that confirming or resetting restores.
            _initialValue = symbol;
            _type = new UndoRedo<SymbolType>(type);

            this.VerificationDescriptor = verificationDescriptor;
        }

        /// <summary>
        /// Свойство описателя группового поля.
        /// </summary>
        public GroupVerificationDescriptor VerificationDescriptor { get; private set; }

        /// <summary>
        /// The setter marks the symbol ContentModified, then stores the value through the base
        /// setter, then raises ValueChanged, so any assignment through this property leaves the
        /// state ContentModified, even one that writes back the original.
        /// </summary>
        public override char Value
        {
            get
            {
                return _value.Value;
            }
            set
            {
                State = VerificationObjectStateEnum.ContentModified;
                base.Value = value;
                OnValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Свойство "отмеченного" символа чекбокса в DataStudio.
        /// </summary>
        public static char Checked
        {
            get { return CHECKED_CHAR; }
        }

        /// <summary>
        /// Свойство "неотмеченного" символа чекбокса в DataStudio.
        /// </summary>
        public static char Unchecked
        {
            get { return UNCHECKED_CHAR; }
        }

        /// <summary>
        /// Свойство "отмеченного" символа чекбокса в движке FineReader.
        /// </summary>
        public static string FCEChecked
        {
            get { return CHECKED_STRING; }
        }

        /// <summary>
        /// Свойство "неотмеченного" символа чекбокса в движке FineReader.
        /// </summary>
        public static string FCEUnchecked
        {
            get { return NOTCHECKED_STRING; }
        }

        /// <summary>
        /// Свойство типа символа.
        /// </summary>
        public SymbolType Type
        {
            get
            {
                return _type.Value;
            }
        }

        private char InitialValue
        {
            get
            {
                return _initialValue;
            }
        }

        public static GroupSymbol Create(string symbolString, GroupVerificationDescriptor verificationDescriptor)
        {
            if (symbolString == null)
            {
                throw new ArgumentNullException(string.Format(Resources.Localizer.Error_ArgumentNullException, "symbolString", "class.Create"));
            }

            SymbolType symbolType;
            char symbol;

            // Any string other than the two engine checkbox strings becomes a Char symbol holding
            // its first character, so "abc" yields 'a', and an empty string throws
            // IndexOutOfRangeException from the indexer; "checked" yields a Checkbox symbol with
            // 'c'.
            if (symbolString != FCEChecked && symbolString != FCEUnchecked)
            {
                symbolType = SymbolType.Char;
                symbol = symbolString[0];
            }
            else if (symbolString == FCEChecked)
            {
                symbolType = SymbolType.Checkbox;
                symbol = Checked;
            }
            else
            {
                symbolType = SymbolType.Checkbox;
                symbol = Unchecked;
            }

            GroupSymbol result = new GroupSymbol(symbol, symbolType, verificationDescriptor);
            return result;
        }

        public void SetConfirmed()
        {
            // Assigning Value passes through ContentModified first; setting ContentConfirmed then
            // runs OnStateChanged, which writes the initial value into the wrapper again, so the
            // result is the original value in the confirmed state.
            this.Value = this.InitialValue;
            this.State = VerificationObjectStateEnum.ContentConfirmed;
        }

        public bool SetConfirmedIfNotChanged()
        {
            // Confirms and returns true only from NoChanges; a symbol that is already modified,
            // confirmed or uncertain is left as it is.
            if (this.State == VerificationObjectStateEnum.NoChanges)
            {
                this.State = VerificationObjectStateEnum.ContentConfirmed;
                return true;
            }
            return false;
        }

        public void SetUncertain()
        {
            // Same two steps as SetConfirmed, ending in ContentUncertain with the original value
            // restored.
            this.Value = this.InitialValue;
            this.State = VerificationObjectStateEnum.ContentUncertain;
        }
        
        public bool SetUncertainIfNotChanged()
        {
            if (this.State == VerificationObjectStateEnum.NoChanges)
            {
                this.State = VerificationObjectStateEnum.ContentUncertain;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Метод смены состояния.
        /// </summary>
        public void ToggleState()
        {
            if (Type == SymbolType.Char)
            {
                toggleCharState();
            }
            else
            {
                toggleCheckboxState();
            }
        }

        protected override void OnStateChanged(object sender, EventArgs e)
        {
            // Runs before the base handler on every state change. It writes the raw wrapper
            // instead of Value, so this reset raises no ValueChanged and does not switch the state
            // to ContentModified.
            if (this.State == VerificationObjectStateEnum.ContentUncertain
                || this.State == VerificationObjectStateEnum.ContentConfirmed
                || this.State == VerificationObjectStateEnum.NoChanges)
            {
                _value.Value = InitialValue;
            }
            base.OnStateChanged(sender, e);
        }

        private void toggleCharState()
        {
            // Any state other than ContentUncertain goes to ContentUncertain with the original
            // restored, so repeated toggling of an unedited character alternates Uncertain,
            // Confirmed, Uncertain.
            if (State != VerificationObjectStateEnum.ContentUncertain)
            {
                SetUncertain();
            }
            else
            {
                if (Value == InitialValue)
                {
                    State = VerificationObjectStateEnum.ContentConfirmed;
                }
                else
                {
                    State = VerificationObjectStateEnum.ContentModified;
                }
            }
        }

        private void toggleCheckboxState()
        {
            // With original 'c', successive toggles from NoChanges give Uncertain ('c'), Confirmed
            // ('c'), Modified ('u'), Uncertain ('c'), Confirmed ('c').
            switch (State)
            {
                case VerificationObjectStateEnum.NoChanges:
                    {
                        SetUncertain();
                        break;
                    }
                case VerificationObjectStateEnum.ContentUncertain:
                    {
                        SetConfirmed();
                        break;
                    }
                case VerificationObjectStateEnum.ContentModified:
                    {
                        SetUncertain();
                        break;
                    }
                case VerificationObjectStateEnum.ContentConfirmed:
                    {
                        toggleCheckboxValue();
                        break;
                    }
            }
        }

        private void toggleCheckboxValue()
        {
            // Any value other than 'c', including a plain character, becomes 'c', and 'c' becomes
            // 'u'.
            if (Value == Checked)
            {
                Value = Unchecked;
            }
            else
            {
                Value = Checked;
            }
            // The Value setter has already set ContentModified; this check matters only when the
            // flipped value equals the original, and then ContentConfirmed also restores it
            // through OnStateChanged.
            if (Value != InitialValue)
            {
                State = VerificationObjectStateEnum.ContentModified;
            }
            else
            {
                State = VerificationObjectStateEnum.ContentConfirmed;
            }
        }
    }
}
