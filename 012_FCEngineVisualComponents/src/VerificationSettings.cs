/*
 * Supplies fixed drawing colours and one border width for the verification views through a shared
 * Default instance; every property returns a constant, so no value can be changed at run time.
 */
using System.Drawing;

namespace FCEngine.VisualComponents.Source.VerificationView.Common.Controls.Properties
{
    /// <summary>
    /// The colours and the border width of the verification interface.
    /// </summary>
    internal sealed class VerificationSettings
    {
        /// <summary>
        /// Created once when the class is first used and shared by every caller of Default; since
        /// all properties return constants, any other instance would give the same answers.
        /// </summary>
        private static readonly VerificationSettings _default = new VerificationSettings();

        public static VerificationSettings Default
        {
            get { return _default; }
        }

        public Color ContextVerificationSymbolColor { get { return Color.Black; } }
        public Color ContextVerificationSymbolUnconfidentColor { get { return Color.Red; } }
        public Color GroupVerificationSymbolCorrectedColor { get { return Color.Blue; } }
        /// <summary>
        /// Alpha 64 of 255 makes the yellow about 25% opaque, so the image under the block stays
        /// visible through it.
        /// </summary>
        public Color ImageControlBlockBackgroundColor { get { return Color.FromArgb(64, Color.Yellow); } }
        public Color ImageControlBlockBorderColor { get { return Color.Red; } }
        public Color GroupVerificationBlockBackgroundColor { get { return Color.White; } }
        public Color GroupVerificationBlockBorderColor { get { return Color.Silver; } }
        public Color CommonBlockSelectedBackgroundColor { get { return Color.LightSkyBlue; } }
        public Color CommonBlockSelectedBorderColor { get { return Color.RoyalBlue; } }
        public Color GroupVerificationBlockConfirmedBorderColor { get { return Color.Green; } }
        public Color GroupVerificationBlockChangedBackgroundColor { get { return Color.LightYellow; } }
        public int ImageControlBlockBorderWidth { get { return 2; } }
    }
}
