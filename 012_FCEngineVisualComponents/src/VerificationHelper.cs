using System;
using FCEngine.Interfaces.Enums;
using FCEngine.VisualComponents.Resources;

namespace FCEngine.VisualComponents {
    /// <summary>
    /// Contains helper methods for verification.
    /// </summary>
    internal static class VerificationHelper {
        /// <summary>
        /// Localizes object state.
        /// </summary>
        /// <param name="state">State to localize.</param>
        /// <returns>Localized value.</returns>
        /// <exception cref="ArgumentException"><paramref name="state"/> is invalid value.</exception>
        public static String Localize(VerificationObjectStateEnum state) {
            // Only these four states have localized names. Any other value, including an undefined
            // value cast to the enum, throws ArgumentException, so a new state needs a case here.
            switch (state) {
                case VerificationObjectStateEnum.Confirmed:
                    return Localizer.VOS_Confirmed;
                case VerificationObjectStateEnum.Corrected:
                    return Localizer.VOS_Corrected;
                case VerificationObjectStateEnum.Initial:
                    return Localizer.VOS_Initial;
                case VerificationObjectStateEnum.Uncertain:
                    return Localizer.VOS_Uncertain;
            }
            throw new ArgumentException();
        }

    }
}
