using System;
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
        public static String Localize(VerificationObjectStateEnum state) {
            // Only these four states have localized names. Any other value, such as Postpone, is
            // shown by its name.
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
            return state.ToString();
        }

    }
}
