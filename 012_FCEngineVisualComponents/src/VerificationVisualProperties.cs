using System;
using System.Drawing;
using FCEngine.VisualComponents.Source.VerificationView.Common.Controls.Properties;

namespace FCEngine.VisualComponents {
	/// <summary>
	/// Class holding VisualProperties needed for verification interface
	/// </summary>
	internal class VerificationVisualProperties : DisposableObject {
		
		/// <summary>
		/// Raised when any property in the collection changes.
		/// </summary>
		public static event EventHandler PropertyChanged;

		#region Fields
		/// <summary>
		/// The static constructor loads every setting before any member of the type is first used,
		/// so the getters return loaded elements rather than null.
		/// </summary>
		static VerificationVisualProperties() {
			ReadSettingsFromConfig();
		}

		/// <summary>
		/// These fields are assigned only in ReadSettingsFromConfig. All state is static and is
		/// shared by every verification screen.
		/// </summary>
		private static VisualPropertyElement _groupVerificationBlockBackground;
		private static VisualPropertyElement _groupVerificationBlockBorder;
		private static VisualPropertyElement _groupVerificationBlockChangedBackground;
		private static VisualPropertyElement _groupVerificationBlockConfirmedBorder;
		private static VisualPropertyElement _commonBlockSelectedBackground;
		private static VisualPropertyElement _commonBlockSelectedBorder;
		private static VisualPropertyElement _imageControlBlockBackground;
		private static VisualPropertyElement _imageControlBlockBorder;
		private static VisualPropertyElement _contextVerificationSymbol;
		private static VisualPropertyElement _groupVerificationSymbolCorrected;
		private static VisualPropertyElement _contextVerificationSymbolUnconfident;

		private static int _imageControlBlockBorderWidth;

		#endregion

		#region Properties

		/// <summary>
		/// Background properties for selected common block glyphs
		/// </summary>
		public static VisualPropertyElement CommonBlockSelectedBackground {
			// Returns whatever the last ReadSettingsFromConfig call stored.
			get {
				return _commonBlockSelectedBackground;
			}
		}

		/// <summary>
		/// Border properties for selected common block glyphs
		/// </summary>
		public static VisualPropertyElement CommonBlockSelectedBorder {
			get {
				return _commonBlockSelectedBorder;
			}
		}

		/// <summary>
		/// Color properites for context verification symbol
		/// </summary>
		public static VisualPropertyElement ContextVerificationSymbol {
			get {
				return _contextVerificationSymbol;
			}
		}

		/// <summary>
		/// Color properites for unconfident context verification symbol
		/// </summary>
		public static VisualPropertyElement ContextVerificationSymbolUnconfident {
			get {
				return _contextVerificationSymbolUnconfident;
			}
		}

		/// <summary>
		/// Background properties for group verification block glyphs
		/// </summary>
		public static VisualPropertyElement GroupVerificationBlockBackground {
			get {
				return _groupVerificationBlockBackground;
			}
		}

		/// <summary>
		/// Border properties for group verification block glyphs
		/// </summary>
		public static VisualPropertyElement GroupVerificationBlockBorder {
			get {
				return _groupVerificationBlockBorder;
			}
		}

		/// <summary>
		/// Color properites for group verification block glyphs that contain fields with changes
		/// </summary>
		public static VisualPropertyElement GroupVerificationBlockChangedBackground {
			get {
				return _groupVerificationBlockChangedBackground;
			}
		}

		/// <summary>
		/// Border properties for confirmed group verification block glyphs
		/// </summary>
		public static VisualPropertyElement GroupVerificationBlockConfirmedBorder {
			get {
				return _groupVerificationBlockConfirmedBorder;
			}
		}

		/// <summary>
		/// Color properites for blocks containing the corrected group verification 
		/// symbol glyph
		/// </summary>
		public static VisualPropertyElement GroupVerificationSymbolCorrected {
			get {
				return _groupVerificationSymbolCorrected;
			}
		}

		/// <summary>
		/// Background properties for image control block glyphs
		/// </summary>
		public static VisualPropertyElement ImageControlBlockBackground {
			get {
				return _imageControlBlockBackground;
			}
		}

		/// <summary>
		/// Border properties for image control block glyphs
		/// </summary>
		public static VisualPropertyElement ImageControlBlockBorder {
			get {
				return _imageControlBlockBorder;
			}
		}

		/// <summary>
		/// Border width for image control block glyphs settings
		/// </summary>
		public static int ImageControlBlockBorderWidth {
			get {
				return _imageControlBlockBorderWidth;
			}
		}

		#endregion
		#region Methods
		/// <summary>
		/// Reads all the properties from settings file and updates static objects
		/// </summary>
		public static void ReadSettingsFromConfig() {
			_contextVerificationSymbol = new VisualPropertyElement(VerificationSettings.Default.ContextVerificationSymbolColor);
			_contextVerificationSymbolUnconfident = new VisualPropertyElement(VerificationSettings.Default.ContextVerificationSymbolUnconfidentColor);
			_groupVerificationSymbolCorrected = new VisualPropertyElement(VerificationSettings.Default.GroupVerificationSymbolCorrectedColor);

			_imageControlBlockBackground = new VisualPropertyElement(VerificationSettings.Default.ImageControlBlockBackgroundColor);
			_imageControlBlockBorder = new VisualPropertyElement(VerificationSettings.Default.ImageControlBlockBorderColor);

			_groupVerificationBlockBackground = new VisualPropertyElement(VerificationSettings.Default.GroupVerificationBlockBackgroundColor);
			_groupVerificationBlockBorder = new VisualPropertyElement(VerificationSettings.Default.GroupVerificationBlockBorderColor);

			_commonBlockSelectedBackground = new VisualPropertyElement(VerificationSettings.Default.CommonBlockSelectedBackgroundColor);
			_commonBlockSelectedBorder = new VisualPropertyElement(VerificationSettings.Default.CommonBlockSelectedBorderColor);
			_groupVerificationBlockConfirmedBorder = new VisualPropertyElement(VerificationSettings.Default.GroupVerificationBlockConfirmedBorderColor);
			_groupVerificationBlockChangedBackground = new VisualPropertyElement(VerificationSettings.Default.GroupVerificationBlockChangedBackgroundColor);
			// The width is copied as a plain int, unlike the colours, which are wrapped in
			// elements.
			_imageControlBlockBorderWidth = VerificationSettings.Default.ImageControlBlockBorderWidth;
		}

		#endregion

		private void onPropertyChanged(object sender, EventArgs e) {
			if (PropertyChanged != null) {
				PropertyChanged(sender, e);
			}
		}
	}
}
