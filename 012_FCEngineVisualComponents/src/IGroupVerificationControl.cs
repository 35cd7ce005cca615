namespace FCEngine.VisualComponents
{
    #region ' ViewGroupVerificationInterfaces '

    /// <summary>
    /// Provides features of ui control for group verification
    /// </summary>
    internal interface IGroupVerificationControl : IVerificationControl
    {
        /// <summary>
        /// Gets commands object
        /// </summary>
        IGroupVerificationControlCommands Commands { get; }
        /// <summary>
        /// Gets context menu of viewer of verification objects in image mode
        /// </summary>
        GroupFieldViewerContextMenuStrip VerificationContextMenuStrip { get; }
        /// <summary>
        /// Gets menu strip
        /// </summary>
        GroupVerificationMenuStrip MenuStrip { get; }
        /// <summary>
        /// Gets status strip
        /// </summary>
        GroupVerificationStatusStrip StatusStrip { get; }
        /// <summary>
        /// Gets tool strip
        /// </summary>
        GroupVerificationToolStrip ToolStrip { get; }
    }

    /// <summary>
    /// Provides objects of visual commands for control for group verification
    /// </summary>
    internal interface IGroupVerificationControlCommands : IControlCommands
    {
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles confirming of all symbol blocks.
        /// </summary>
        ICommand ConfirmAll { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles confirming of selected symbol blocks.
        /// </summary>
        ICommand ConfirmSelected { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles redirecting to next verification object.
        /// </summary>
        ICommand NextGroup { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles postponing of all symbol blocks.
        /// </summary>
        ICommand PostponeAll { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles postponing of selected symbol blocks.
        /// </summary>
        ICommand PostponeSelected { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles redirecting to previous verification object.
        /// </summary>
        ICommand PreviousGroup { get; }

        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles toggling of symbol blocks.
        /// </summary>
        ICommand ToggleSymbolState { get; }
    }

    #endregion
}
