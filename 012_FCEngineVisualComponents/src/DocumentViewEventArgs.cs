/*
 * Specializes the generic CommandExecutingEventArgs and CommandExecutedEventArgs bases to
 * DocumentView.Commands, adding no members; each constructor only forwards its command to its
 * base.
 */
namespace FCEngine.VisualComponents
{
	#region DocumentView Events Classes Definitions
	public class DocumentViewCommandExecutingEventArgs : CommandExecutingEventArgs<DocumentView.Commands>
	{
		public DocumentViewCommandExecutingEventArgs(DocumentView.Commands command) : base(command)
		{
		}
	}

	public class DocumentViewCommandExecutedEventArgs : CommandExecutedEventArgs<DocumentView.Commands>
	{
		public DocumentViewCommandExecutedEventArgs(DocumentView.Commands command) : base(command)
		{
		}
	}
	#endregion

}
