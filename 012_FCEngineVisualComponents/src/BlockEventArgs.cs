using System;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Carries the block an event of a block collection is about.
    /// </summary>
    internal class BlockEventArgs : EventArgs
    {
        public BlockEventArgs(VerificationBlock block)
        {
            Block = block;
        }

        public VerificationBlock Block { get; private set; }
    }
}
