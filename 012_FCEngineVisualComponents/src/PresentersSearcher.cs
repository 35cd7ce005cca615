/*
 * Collects the FieldPresenterBase controls in a control tree and filters out group presenters,
 * keeping the order in which they were found.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
	internal static class PresentersSearcher
	{
		public static IEnumerable<FieldPresenterBase> GetAllPresenters (Control startControl)
		{
			List<FieldPresenterBase> result = new List<FieldPresenterBase> ();
			FieldPresenterBase presenter = startControl as FieldPresenterBase;
			if (presenter != null)
			{
				result.Add (presenter);
			}

			// Depth-first pre-order: the start control comes before its children, and each child's
			// whole subtree comes before the next child's.
			foreach (Control control in startControl.Controls)
			{
				result.AddRange (GetAllPresenters (control));
			}
			return result;
		}

		public static IEnumerable<FieldPresenterBase> GetContentPresenters (IEnumerable<FieldPresenterBase> presenters)
		{
			List<FieldPresenterBase> contentPresenters = new List<FieldPresenterBase> ();
			foreach (FieldPresenterBase pres in presenters)
			{
				// The `is` check also matches subclasses of GroupPresenter, so those are excluded
				// too.
				if (!(pres is GroupPresenter)) contentPresenters.Add (pres);
			}

			return contentPresenters;
		}
	}
}
