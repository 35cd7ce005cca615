/*
 * Keeps a symbol's suspicious flag in step with its character parameters in both directions.
 * Assigning CharParams copies NeedsVerification into IsSuspicious. When the base class reports a
 * change of IsSuspicious, the new flag is written back to NeedsVerification before the base
 * handler runs.
 */
namespace FCEngine.VisualComponents
{
    using System;

    /// <summary>
    /// Контекстный символ верификации.
    /// </summary>
    internal class ContextSymbol : Symbol
    {
        private ICharParams _charParams;

        public ContextSymbol(char value, ICharParams charParams)
            : base(value)
        {
            if (charParams == null)
            {
                throw new ArgumentNullException(string.Format(Resources.Localizer.Error_ArgumentNullException, "charParams", "ctor.ContextSymbol"));
            }
            this.CharParams = charParams;
        }

        public ICharParams CharParams
        {
            get
            {
                return _charParams;
            }
            private set
            {
                // The reference comparison means that reassigning the same object does not read
                // NeedsVerification again.
                if (_charParams != value)
                {
                    _charParams = value;
                    IsSuspicious = _charParams.NeedsVerification;
                }
            }
        }

        protected override void OnIsSuspiciousChanged(object sender, EventArgs e)
        {
            this.CharParams.NeedsVerification = IsSuspicious;
            base.OnIsSuspiciousChanged(sender, e);
        }
    }
}
