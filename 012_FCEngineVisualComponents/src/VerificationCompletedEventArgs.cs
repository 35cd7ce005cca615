using System;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Describes the <see cref="System.EventArgs"/> of the event sent when the onscreen verification has been terminated.
    /// </summary>
    public class VerificationCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VerificationCompletedEventArgs"/> class, which is usually sent with the <see cref="VerificationControl.VerificationCompleted"/> event
        /// when onscreen verification is done.
        /// </summary>
        /// <param name="nothingToVerify">A value indicating whether onscreen verification was necessary.</param>
        public VerificationCompletedEventArgs(bool nothingToVerify)
        {
            // Assigned only here. The private setter keeps the value fixed for every handler of
            // the event once the arguments are built.
            this.NothingToVerify = nothingToVerify;
        }

        /// <summary>
        /// Gets a value indicating whether onscreen verification was necessary.
        /// </summary>
        public bool NothingToVerify { get; private set; }
    }
}
