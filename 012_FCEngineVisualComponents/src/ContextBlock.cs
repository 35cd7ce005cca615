/*
 * Binds a page rectangle to a ContextSymbol: the base constructor records the rectangle and
 * creates a default Symbol, and this constructor then replaces that Symbol with the given one,
 * rejecting null.
 */
namespace FCEngine.VisualComponents
{
    using System;
    using System.Drawing;
    
    /// <summary>
    /// Класс контекстного элемента визуализации верификации.
    /// </summary>
    internal class ContextBlock : VerificationBlock
    {
        public ContextBlock(Rectangle rectangle, ContextSymbol symbol)
            : base(rectangle)
        {
            if (symbol == null)
            {
                throw new ArgumentNullException(string.Format(Resources.Localizer.Error_ArgumentNullException, "symbol", "ctor.ContextBlock"));
            }

            _symbol = symbol;
        }
    }
}
