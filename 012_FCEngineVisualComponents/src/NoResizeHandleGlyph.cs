namespace FCEngine.VisualComponents
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;

    /// <summary>
    /// A glyph which paint no resize box for <see cref="XFDLTextControl"/> or <see cref="BlockRegion"/>.
    /// </summary>
    internal class NoResizeHandleGlyph : SelectionGlyphBase
    {
        #region Fields

        private bool _isPrimary;
        #endregion // Fields

        #region Properties

        /// <summary>
        /// Gets the glyph style.
        /// </summary>
        /// <value>The glyph style.</value>
        public IGlyphsStyle GlyphStyle
        {
            get;
            set;
        }
        #endregion // Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NoResizeHandleGlyph"/> class.
        /// </summary>
        /// <param name="controlBounds">The control bounds.</param>
        /// <param name="selRules">The selection rules.</param>
        /// <param name="primarySelection">if set to <c>true</c> object is primary selection.</param>
        /// <param name="behavior">The <see cref="Behavior"/> instance.</param>
        /// <param name="glyphStyle">The <see cref="IGlyphsStyle"/> instance.</param>
        internal NoResizeHandleGlyph(Rectangle controlBounds, SelectionRules selRules, bool primarySelection, Behavior behavior, IGlyphsStyle glyphStyle)
            : base(behavior)
        {
            GlyphStyle = glyphStyle;
            _isPrimary = primarySelection;

            // The plain cursor stays unless the glyph turns out to be moveable.
            HitTestCursor = Cursors.Default;

            // All resize rules from the caller are dropped. ResizeBehavior ignores a glyph with
            // None rules, so this glyph can never start a resize.
            Rules = SelectionRules.None;

            // Override glyph's selection rules.
            if ((selRules & SelectionRules.Moveable) != 0)
            {
                Rules = SelectionRules.Moveable;
                HitTestCursor = Cursors.SizeAll;
            }

            // The handle box sits just outside the top-left corner. With HandleSize 7 and the
            // control at (100, 50), the box is (93, 43, 7, 7).
            bounds = new Rectangle(controlBounds.X - GlyphStyle.HandleSize,
                                   controlBounds.Y - GlyphStyle.HandleSize,
                                   GlyphStyle.HandleSize,
                                   GlyphStyle.HandleSize);

            // Clicks are caught exactly where the box is painted.
            HitBounds = bounds;
        }

        #endregion // Constructors

        #region Methods

            /// <summary>
            /// Does the painting of the grab handles.
            /// </summary>
            /// <param name="pe">A <see cref="PaintEventArgs"/> that contains the event data.</param>
            public override void Paint(PaintEventArgs pe)
            {
                DrawHelper.DrawNoResizeHandle(pe.Graphics, bounds, _isPrimary, this);
            }

        #endregion // Methods
    }
}
