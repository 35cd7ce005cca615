using System;

namespace FCEngine.VisualComponents
{
	/// <summary>
	/// Represents events arguments for events that deal with symbol object.
	/// </summary>
	internal class SymbolEventArgs : System.EventArgs
	{
		/// <summary>
		/// Constructor of the SymbolEventArgs class.
		/// </summary>
		/// <param name="symbol">Symbol</param>
		public SymbolEventArgs(Symbol symbol)
		{
			// Rejecting null here lets the Symbol property never return null.
			if (symbol == null)
			{
				// symbol is null
				throw new System.ArgumentNullException(String.Format(VisualComponents.Resources.Localizer.Error_ArgumentNullException, "symbol", "ctor.SymbolEventArgs"));
			}
			// Only the constructor sets the field, so the symbol stays fixed for the event's
			// lifetime.
			this._symbol = symbol;
		}

		/// <summary>
		/// Gets a symbol.
		/// </summary>
		/// <value>Value of the symbol.</value>
		public Symbol Symbol
		{
			get
			{
				return this._symbol;
			}
		}

		private Symbol _symbol;
	}
}
