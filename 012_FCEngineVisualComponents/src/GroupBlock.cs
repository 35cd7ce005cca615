/*
 * Keeps a verification object in step with the GroupSymbol drawn in a block. The block subscribes
 * to the symbol's StateChanged and ValueChanged events and writes each change into the object. The
 * constructors chain: the rectangle-only one creates a default symbol and subscribes to it. The
 * two-argument one adds a null-checked object. The three-argument one detaches from the default
 * symbol, installs the supplied symbol and subscribes again, so only the current symbol drives the
 * object. A VOS_IMAGE state is never copied to the object; the symbol's value is written as text
 * instead.
 */
namespace FCEngine.VisualComponents
{
    using System;
    using System.Drawing;

    using Interfaces = FCEngine;
    using Localization = FCEngine.VisualComponents.Resources.Localizer;

    internal class GroupBlock : VerificationBlock
    {
        #region Fields

            /// <summary>
            /// Receives the symbol's edits; it stays null when only the protected constructor runs,
            /// which is why both handlers test for null before using it.
            /// </summary>
            private IVerificationObject _verificationObject;
            #endregion // Fields

        #region Constructors
            
            /// <summary>
            /// Initializes a new instance of the <see cref="GroupBlock"/> class.
            /// </summary>
            /// <param name="rectangle">The rectangle that describes the <see cref="GroupBlock"/> to create.</param>
            protected GroupBlock(Rectangle rectangle) : base(rectangle)
            {
                // A default symbol gives addEventHandlers something to attach to; the
                // three-argument constructor replaces it.
                _symbol = new GroupSymbol();
                addEventHandlers();
            }
            
            /// <summary>
            /// Initializes a new instance of the <see cref="GroupBlock"/> class.
            /// </summary>
            /// <param name="rectangle">The rectangle that describes the <see cref="GroupBlock"/> to create.</param>
            /// <param name="verificationObject">The verification object.</param>
            public GroupBlock(Rectangle rectangle, IVerificationObject verificationObject) : this(rectangle)
            {
                // This check runs after this(rectangle) has already created and subscribed the
                // default symbol.
                if (verificationObject == null)
                {
                    // The localized template is filled with the parameter name and
                    // "ctor.GroupBlock" as the location.
                    throw new ArgumentNullException(
                        string.Format(
                            Localization.Error_ArgumentNullException,
                            "verificationObject",
                            "ctor.GroupBlock"));
                }

                _verificationObject = verificationObject;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="GroupBlock"/> class.
            /// </summary>
            /// <param name="rectangle">The rectangle that describes the <see cref="GroupBlock"/> to create.</param>
            /// <param name="verificationObject">The verification object.</param>
            /// <param name="symbol">The symbol.</param>
            public GroupBlock(Rectangle rectangle, IVerificationObject verificationObject, GroupSymbol symbol)
                : this(rectangle, verificationObject)
            {
                if (symbol == null)
                {
                    throw new ArgumentNullException(
                        string.Format(
                            Localization.Error_ArgumentNullException,
                            "symbol",
                            "ctor.GroupBlock"));
                }
                
                // Detaching first means the default symbol from the protected constructor can no
                // longer call back into this block once the supplied symbol takes its place.
                removeEventHandlers();
                _symbol = symbol;
                addEventHandlers();
            }
            #endregion // Constructors

        #region Properties

            /// <summary>
            /// Gets the verification object.
            /// </summary>
            public IVerificationObject VerificationObject
            {
                get { return _verificationObject; }
                // Assigns only when the reference differs, so setting the same object again does
                // nothing.
                private set
                {
                    if (_verificationObject != value)
                    {
                        _verificationObject = value;
                    }
                }
            }
            #endregion // Properties

        #region Methods
            
                #region Events Handlers

                /// <summary>
                /// Copies a state change from the symbol to the object. The sender is cast to
                /// GroupSymbol, so any other sender throws InvalidCastException.
                /// </summary>
                private void symbolStateChanged(object sender, EventArgs e)
                {
                    if (_verificationObject != null)
                    {
                        Interfaces.VerificationObjectStateEnum verificationObjectState = ((GroupSymbol)sender).State;
                        if (Interfaces.VerificationObjectStateEnum.VOS_IMAGE != verificationObjectState)
                        {
                            _verificationObject.State = ((GroupSymbol)sender).State;
                        }
                        else
                        {
                            // For VOS_IMAGE the object's state is left alone and only the symbol's
                            // value is stored, converted with Convert.ToString.
                            Interfaces.IGroupVerificationObject groupVerificationObject = VerificationObject.AsGroupVerificationObject();
                            groupVerificationObject.Symbol = Convert.ToString(Symbol.Value);
                        }
                    }
                }

                /// <summary>
                /// Copies a value change into the object, choosing the text form by symbol type.
                /// </summary>
                private void symbolValueChanged(object sender, EventArgs e)
                {
                    if (VerificationObject != null)
                    {
                        Interfaces.IGroupVerificationObject groupVerificationObject = VerificationObject.AsGroupVerificationObject();

                        GroupSymbol groupSymbol = (GroupSymbol)Symbol;
                        // A Char symbol stores its value as text and also pushes its state, unless
                        // that state is VOS_IMAGE.
                        if (groupSymbol.Type == SymbolType.Char)
                        {
                            groupVerificationObject.Symbol = Convert.ToString(Symbol.Value);
                            if (groupSymbol.State != Interfaces.VerificationObjectStateEnum.VOS_IMAGE)
                            {
                                VerificationObject.State = groupSymbol.State;
                            }
                        }
                        else
                        {
                            // For any other type, the value is compared with GroupSymbol.Checked,
                            // and the object gets FCEChecked or FCEUnchecked.
                            if (Symbol.Value == GroupSymbol.Checked)
                            {
                                groupVerificationObject.Symbol = GroupSymbol.FCEChecked;
                            }
                            else
                            {
                                groupVerificationObject.Symbol = GroupSymbol.FCEUnchecked;
                            }
                        }
                    }
                }
                #endregion // Events Handlers

            /// <summary>
            /// Must be paired with removeEventHandlers on the same symbol, or the block stays
            /// subscribed to an old symbol.
            /// </summary>
            private void addEventHandlers()
            {
                // Subscribe the symbol's StateChanged and ValueChanged events.
                _symbol.StateChanged += new EventHandler(symbolStateChanged);
                _symbol.ValueChanged += new EventHandler(symbolValueChanged);
            }
            
            private void removeEventHandlers()
            {
                // Unsubscribe the symbol's StateChanged and ValueChanged events.
                _symbol.StateChanged -= new EventHandler(symbolStateChanged);
                _symbol.ValueChanged -= new EventHandler(symbolValueChanged);
            }
            
            #region Overrides

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
            protected override void Dispose(bool disposing)
            {
                // IsDisposed guards against a second Dispose call, so the unsubscribe and
                // base.Dispose run once.
                if (!IsDisposed)
                {
                    if (disposing)
                    {
                        if (_symbol != null)
                        {
                            // Unsubscribe the symbol's StateChanged event.
                            _symbol.StateChanged -= new EventHandler(symbolStateChanged);
                        }
                    }
                    base.Dispose(disposing);
                }
            }
            #endregion // Overrides
        #endregion // Methods
    }
}
