namespace FCEngine.VisualComponents
{
	/// <summary>
	/// Represents events arguments for events that deal with the BatchView
	/// component.
	/// </summary>
	public class BatchViewCommandExecutedEventArgs : CommandExecutedEventArgs<BatchView.Commands>
	{
		/// <summary>
		/// Constructor of the <c>BatchViewCommandExecutedEventArgs</c> class.
		/// </summary>
		/// <param name="command">Toolbar command</param>
		public BatchViewCommandExecutedEventArgs(BatchView.Commands command)
			: base(command)
		{
		}
	}
}
