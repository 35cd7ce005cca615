/*
 * Checks that when a recycled processor can't be configured again, the pool throws that failure to
 * the next GetProcessor caller instead of hiding it.
 */
using System;
using System.Threading;
using FCEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The processors pool that 002 and 006 share.
    /// </summary>
    public class FlexiCaptureProcessorsPoolTests
    {
        /// <summary>
        /// Configuration succeeds the first time and throws on every later call; Interlocked keeps
        /// the count right if configuration runs on another thread.
        /// </summary>
        private class PoolFailingOnRebuild : FlexiCaptureProcessorsPool
        {
            private int loads;

            public PoolFailingOnRebuild()
                : base(1, "", "", 5000)
            {
            }

            protected override void DoConfigureProcessor(IFlexiCaptureProcessor processor, IEngine engine)
            {
                if (Interlocked.Increment(ref loads) > 1)
                    throw new InvalidOperationException("The definition can't be read any more.");
            }
        }

        [Fact]
        public void AFailedRebuildIsReportedToTheNextCaller()
        {
            PoolFailingOnRebuild pool = new PoolFailingOnRebuild();
            // Releasing the processor for recycling leads to a second configuration, which fails.
            // The next GetProcessor must throw that same exception.
            pool.ReleaseAndRecycleProcessor(pool.GetProcessor());

            InvalidOperationException e = Assert.Throws<InvalidOperationException>(() => pool.GetProcessor());

            Assert.Equal("The definition can't be read any more.", e.Message);
            pool.Dispose();
        }
    }
}
