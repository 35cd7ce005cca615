namespace FCEngine.VisualComponents
{
	/// <summary>
	/// Represents events arguments for events that deal with the BatchView
	/// component.
	/// </summary>
	public class BatchViewCommandExecutingEventArgs : CommandExecutingEventArgs<BatchView.Commands>
	{
		/// <summary>
		/// Constructor of the <c>BatchViewCommandExecutingEventArgs</c> class.
		/// </summary>
		/// <param name="command">Toolbar command</param>
		public BatchViewCommandExecutingEventArgs(BatchView.Commands command)
			: base(command)
		{
		}
	}
}
