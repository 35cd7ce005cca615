/*
 * A control that draws one verification symbol centred in its bounds. It can draw on a selection
 * background, and uses a separate brush when a context symbol is suspicious. Assigning Symbol
 * moves the ValueChanged and IsSuspiciousChanged subscriptions from the old symbol to the new one.
 * Both handlers only invalidate the control, so a change in the symbol's value or suspicious flag
 * causes a repaint, and Dispose removes the subscriptions from the last symbol.
 */
namespace FCEngine.VisualComponents
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Элемент визуализации символа верификации.
    /// </summary>
    internal partial class SymbolViewer : Control
    {
        /// <summary>
        /// Признак выбранности вхождения символа верификации.
        /// </summary>
        private bool _isSelected = false;

        /// <summary>
        /// Признак отображения специальных символов.
        /// </summary>
        private bool _showSpecialSymbols = false;

        /// <summary>
        /// Ссылка на символ верификации.
        /// </summary>
        private Symbol _symbol;

        public SymbolViewer()
        {
            InitializeComponent();
            // Marks the control as able to receive focus.
            this.SetStyle(ControlStyles.Selectable, true);
        }

        /// <summary>
        /// Свойство признака выбранности вхождения символа верификации.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            // Unlike ShowSpecialSymbols this does not invalidate, so a new value appears only on
            // the next repaint.
            set { _isSelected = value; }
        }

        public bool ShowSpecialSymbols
        {
            get { return _showSpecialSymbols; }
            set
            {
                if (_showSpecialSymbols != value)
                {
                    _showSpecialSymbols = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Свойство ссылки на символ верификации.
        /// </summary>
        public Symbol Symbol
        {
            get { return _symbol; }
            set
            {
                // Because this is a reference comparison, reassigning the same symbol keeps one
                // subscription instead of adding duplicates. Assigning null detaches the old
                // symbol, and OnPaint then draws no text.
                if (_symbol != value)
                {
                    if (_symbol != null)
                    {
                        _symbol.ValueChanged -= this.symbolValueChanged;
                        _symbol.IsSuspiciousChanged -= this.symbolIsSuspiciousChanged;
                    }
                    _symbol = value;

                    if (_symbol != null)
                    {
                        _symbol.ValueChanged += this.symbolValueChanged;
                        _symbol.IsSuspiciousChanged += this.symbolIsSuspiciousChanged;
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Visible)
            {
                base.OnPaint(e);

                if (_symbol != null)
                {
                    string tempString = _symbol.Value.ToString();
                    string symbolString = tempString;
                    // When special symbols are shown, a space, a line break and an end-of-line are
                    // drawn as their visible forms. Otherwise line breaks and end-of-line draw as
                    // an empty string, while a space stays a space.
                    if (ShowSpecialSymbols)
                    {
                        if (tempString == Symbol.Space.ToString())
                        {
                            symbolString = Symbol.VisibleSpace.ToString();
                        }
                        else if (Symbol.IsLineBreak(tempString))
                        {
                            symbolString = Symbol.VisibleLineBreak.ToString();
                        }
                        else if (tempString == Symbol.EndLine.ToString())
                        {
                            symbolString = Symbol.VisibleEndLine.ToString();
                        }
                    }
                    else
                    {
                        if (tempString == Symbol.EndLine.ToString() || Symbol.IsLineBreak(tempString))
                        {
                            symbolString = string.Empty;
                        }
                    }
                    SizeF sizeF = e.Graphics.MeasureString(symbolString, this.Font);
                    // Centres the measured text: a client area 20 pixels wide and text 8 pixels
                    // wide give x = 10 - 4 = 6, and y is found the same way.
                    float x = (float)(ClientRectangle.Width / 2.0) - sizeF.Width / 2.0f;
                    float y = (float)(ClientRectangle.Height / 2.0) - sizeF.Height / 2.0f;

                    // The background is filled before the text is drawn, so the character stays on
                    // top.
                    if (_isSelected)
                    {
                        e.Graphics.FillRectangle(VerificationVisualProperties.CommonBlockSelectedBackground.Brush, ClientRectangle);
                    }

                    Brush brush = null;
                    ContextSymbol contextSymbol = _symbol as ContextSymbol;
                    // Only a suspicious ContextSymbol uses the unconfident brush; every other
                    // symbol, context or not, is drawn with the normal one.
                    if (contextSymbol != null && contextSymbol.IsSuspicious)
                    {
                        brush = VerificationVisualProperties.ContextVerificationSymbolUnconfident.Brush;
                    }
                    else
                    {
                        brush = VerificationVisualProperties.ContextVerificationSymbol.Brush;
                    }
                    e.Graphics.DrawString(symbolString, this.Font, brush, x, y);
                }
            }
        }

        /// <summary>
        /// Обработчик события изменения значения символа верификации.
        /// </summary>
        /// <param name="sender">объект, инициирующий событие.</param>
        /// <param name="e">данные события.</param>
        private void symbolValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void symbolIsSuspiciousChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
