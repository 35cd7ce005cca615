/*
 * Bundles the three glyph styles used for a block region (primary selection, selected and not
 * selected), which the constructor sets once and which stay read-only afterwards through private
 * setters.
 */
namespace FCEngine.VisualComponents {
	internal class BlockRegionStyle {
		#region Public properties
		public SelectionGlyphsStyle SelectedStyle { get; private set; }

		public NotSelectedGlyphsStyle NotSelectedStyle { get; private set; }

		public PrimarySelectionGlyphsStyle PrimarySelectionStyle { get; private set; }
		#endregion

		#region Constructors
		/// <summary>
		/// The argument order differs from the property order, with the primary selection style
		/// first.
		/// </summary>
		internal BlockRegionStyle(
			PrimarySelectionGlyphsStyle primarySelectionStyle,
			SelectionGlyphsStyle selectedStyle,
			NotSelectedGlyphsStyle notSelectedStyle) {
			PrimarySelectionStyle = primarySelectionStyle;
			SelectedStyle = selectedStyle;
			NotSelectedStyle = notSelectedStyle;
		}
		#endregion
	}
}
