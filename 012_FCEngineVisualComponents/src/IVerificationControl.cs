using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Provides features of verification UI control for verification collections
    /// </summary>
    internal interface IVerificationControl
    {
        /// <summary>
        /// Occurs when verification completed
        /// </summary>
        event EventHandler VerificationCompleted;

        /// <summary>
        /// Starts verification session
        /// </summary>
        /// <param name="fcVerificationSession">verification session to verify</param>
        /// <param name="fcVerificationWorkSet">verification workset to verify</param>
        /// <param name="navigator">verification navigator</param>
        void StartVerification(IVerificationSession fcVerificationSession, IVerificationWorkSet fcVerificationWorkSet, VerificationNavigator navigator);

        /// <summary>
        /// Ends verification session
        /// </summary>
        void EndVerification();

        /// <summary>
        /// Gets current verification group
        /// </summary>
        IVerificationGroup CurrentVerificationGroup { get; }
        /// <summary>
        /// Gets current verificaton object
        /// </summary>
        IVerificationObject CurrentVerificationObject { get; }
        /// <summary>
        /// Gets current verification session
        /// </summary>
        IVerificationSession CurrentVerificationSession { get; }
        /// <summary>
        /// Gets current verificaton work set
        /// </summary>
        IVerificationWorkSet CurrentVerificationWorkSet { get; }
    }
}
