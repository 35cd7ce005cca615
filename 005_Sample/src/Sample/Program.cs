using System;
using System.Windows.Forms;

namespace Sample
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main ()
		{
			try {
				Application.EnableVisualStyles ();
				Application.SetCompatibleTextRenderingDefault (false);

				EngineLoader engineLoader = null;
				try {
					engineLoader = new EngineLoader ();
					// The finally disposes the engine even when the form throws. Any exception
					// from Dispose still reaches the catch below.
					try {
						Application.Run (new MainForm (engineLoader.Engine));
					} finally {
						engineLoader.Dispose ();
						engineLoader = null;
					}
				} catch (Exception ex) {
					MessageBox.Show (ex.Message, Localizer.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} // This is last stand to catch any non-expected exceptions
			catch (Exception ex) {
				// Catches failures thrown by the inner handler itself, such as from Localizer or
				// MessageBox.
				MessageBox.Show (string.Format(Localizer.UnexpectedError, ex.Message), Localizer.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
