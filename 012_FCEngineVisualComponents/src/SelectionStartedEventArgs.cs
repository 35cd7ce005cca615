/*
 * Carries the point where a selection began, which is fixed at construction and exposed read-only
 * through SelectionStart.
 */
using System;
using System.Drawing;

namespace FCEngine.VisualComponents {
	internal class SelectionStartedEventArgs : EventArgs {
		private Point _selectionStartPoint;
			
		public Point SelectionStart {
			get {
				return _selectionStartPoint;
			}
		}

		public SelectionStartedEventArgs(Point selectionStartPoint) {
			_selectionStartPoint = selectionStartPoint;
		}
	}
}
