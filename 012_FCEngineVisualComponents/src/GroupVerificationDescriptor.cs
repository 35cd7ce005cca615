namespace FCEngine.VisualComponents
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Descriptor for verification group.
    /// </summary>
    internal class GroupVerificationDescriptor : VerificationDescriptor
    {
        #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="GroupVerificationDescriptor"/> class.
            /// </summary>
            /// <param name="verificationGroup">The <see cref="IVerificationGroup"/> instance used for this one.</param>
            /// <param name="engine">The engine instance.</param>
            public GroupVerificationDescriptor(IVerificationGroup verificationGroup, IEngine engine)
                : base(verificationGroup, engine)
            {
                // Blocks are built during construction, so a new descriptor already holds one
                // block for each group object.
                AddBlocks();
            }

        #endregion // Constructors

        #region Methods

            /// <summary>
            /// When overridden in the derived classes it confirms verification item.
            /// </summary>
            public override void Confirm()
            {
                // Works on this descriptor's own blocks. The static overloads let callers act on
                // any block set.
                Confirm(Blocks);
            }

            /// <summary>
            /// Confirms the specified blocks.
            /// </summary>
            /// <param name="blocks">The blocks.</param>
            public static void Confirm(IEnumerable<VerificationBlock> blocks)
            {
                foreach (VerificationBlock block in blocks)
                {
                    // Every block must carry a GroupSymbol; any other symbol type throws
                    // InvalidCastException here.
                    GroupSymbol symbol = (GroupSymbol)block.Symbol;
                    // This is the conditional variant. SetConfirmed below applies the confirmed
                    // state with no condition.
                    symbol.SetConfirmedIfNotChanged();
                }
            }

            /// <summary>
            /// When overridden in the derived classes it postponed verification item.
            /// </summary>
            public override void Postpone()
            {
                Postpone(Blocks);
            }

            /// <summary>
            /// Postpones the specified blocks.
            /// </summary>
            /// <param name="blocks">The blocks.</param>
            public static void Postpone(IEnumerable<VerificationBlock> blocks)
            {
                foreach (VerificationBlock block in blocks)
                {
                    GroupSymbol symbol = (GroupSymbol)block.Symbol;
                    // This is the conditional variant. SetUncertain below applies the uncertain
                    // state with no condition.
                    symbol.SetUncertainIfNotChanged();
                }
            }

            /// <summary>
            /// Sets the confirmed state for the specified blocks.
            /// </summary>
            /// <param name="blocks">The blocks.</param>
            public static void SetConfirmed(IEnumerable<VerificationBlock> blocks)
            {
                foreach (VerificationBlock block in blocks)
                {
                    GroupSymbol symbol = (GroupSymbol)block.Symbol;
                    symbol.SetConfirmed();
                }
            }

            /// <summary>
            /// Sets the uncertain state for the specified blocks.
            /// </summary>
            /// <param name="blocks">The blocks.</param>
            public static void SetUncertain(IEnumerable<VerificationBlock> blocks)
            {
                foreach (VerificationBlock block in blocks)
                {
                    GroupSymbol symbol = (GroupSymbol)block.Symbol;
                    symbol.SetUncertain();
                }
            }

            /// <summary>
            /// Toggles the specified blocks.
            /// </summary>
            /// <param name="blocks">The blocks.</param>
            public static void Toggle(IEnumerable<VerificationBlock> blocks)
            {
                foreach (VerificationBlock block in blocks)
                {
                    GroupSymbol symbol = (GroupSymbol)block.Symbol;
                    // Each symbol toggles on its own, so a mixed set stays mixed with every state
                    // flipped.
                    symbol.ToggleState();
                }
            }

            /// <summary>
            /// Adds blocks into internal <see cref="BlockCollectionBase"/>.
            /// </summary>
            protected override void AddBlocks()
            {
                addBlocksCore();
            }

            /// <summary>
            /// Overriden by custom implementation.
            /// </summary>
            /// <param name="disposing"><c>true</c> if managed resources should be disposed.</param>
            protected override void Dispose(bool disposing)
            {
                // The guard makes repeated Dispose calls do nothing.
                if (!IsDisposed)
                {
                    if (disposing)
                    {
                        if (_blocks != null)
                        {
                            foreach (VerificationBlock block in _blocks)
                            {
                                block.Dispose();
                            }
                            // The collection is cleared and dropped after its blocks are disposed,
                            // so it cannot hand out disposed blocks.
                            _blocks.Clear();
                            _blocks = null;
                        }
                    }

                    base.Dispose(disposing);
                }
            }

            private void addBlocksCore()
            {
                // With no group, no collection is created here.
                if (this.VerificationGroup != null)
                {
                    // A fresh collection replaces any earlier one on each call.
                    _blocks = new BlockCollectionBase();

                    for (int i = 0; i < this.VerificationGroup.Count; i++)
                    {
                        IVerificationObject verificationObject = this.VerificationGroup.Item(i);

                        // Objects that do not convert to a group object are skipped. The overload
                        // below repeats the same check.
                        IGroupVerificationObject textObject = verificationObject.AsGroupVerificationObject();

                        if (textObject != null)
                        {
                            addBlocksCore(verificationObject);
                        }
                    }
                }
            }

            private void addBlocksCore(IVerificationObject verificationObject)
            {
                IGroupVerificationObject groupVerificationObject = verificationObject.AsGroupVerificationObject();

                if (groupVerificationObject != null)
                {
                    // The engine rectangle uses edges, and Rectangle needs a size. For example,
                    // Left 10, Top 20, Right 110, Bottom 50 gives (10, 20, 100, 30).
                    IRectangle rect = groupVerificationObject.ObjectRect;
                    GroupBlock block =
                        new GroupBlock(new Rectangle(rect.Left,
                                                      rect.Top,
                                                      rect.Right - rect.Left,
                                                      rect.Bottom - rect.Top),
                                        verificationObject,
                                        GroupSymbol.Create(groupVerificationObject.Symbol, this));

                    // The raw image value is cast to an HBITMAP handle, and FromHbitmap builds a
                    // new Bitmap from it.
                    block.Image = System.Drawing.Image.FromHbitmap((IntPtr)groupVerificationObject.Image);

                    _blocks.Add(block);
                }
            }
        #endregion // Methods
    }
}
