using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Provides features of visual commans objects
    /// </summary>
    internal interface ICommand : IDisposable
    {
        /// <summary>
        /// Gets or sets whether this command object enabled.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Nandles indication and availability of executing command.
        /// </summary>
        event EventHandler<CanExecuteEventArgs> CanExecute;
        /// <summary>
        /// Occurs when <c>Enabled</c> property is changed.
        /// </summary>
        event EventHandler<EventArgs> EnabledChanged;
        /// <summary>
        /// Handles command logic. 
        /// </summary>
        event EventHandler<EventArgs> Execute;
        /// <summary>
        /// Checks for executing command. Calls <c>CanExecute</c> event.
        /// </summary>
        void ForceCanExecute();
        /// <summary>
        /// Executes command logic.
        /// </summary>
        void ForceExecute();
        /// <summary>
        /// Register the control at command execute system.
        /// </summary>
        /// <param name="o">Control object</param>
        void RegisterExecutingObject(Control o);
        /// <summary>
        /// Register the toolstrip item at command execute system.
        /// </summary>
        /// <param name="o">ToolStripItem object</param>
        void RegisterExecutingObject(ToolStripItem o);
        /// <summary>
        /// Disables code execute at all control and toolstrip items.
        /// </summary>
        void UnregisterAll();
        /// <summary>
        /// Removes control from command execute system. Command logic handles events of this control.
        /// </summary>
        /// <param name="o">Control object</param>
        void UnregisterExecutingObject(Control o);
        /// <summary>
        /// Removes toolstrip item from command execute system. Command logic handles events of this control.
        /// </summary>
        /// <param name="o">Control object</param>
        void UnregisterExecutingObject(ToolStripItem o);
    }

    #region ' ViewCommandInterfaces '

    /// <summary>
    /// Commands shared by the text-mode and group-mode verification controls. All lists every
    /// command, so ForceCanExecuteAll and UnregisterAll can reach each one. Each command follows
    /// the ICommand contract. ForceCanExecute raises CanExecute so handlers can set Enabled, and a
    /// change to Enabled raises EnabledChanged. ForceExecute raises Execute. A command runs from
    /// the controls and toolstrip items registered with it until they are unregistered.
    /// UnregisterAll detaches all of them, so they no longer trigger the command. ICommand is
    /// IDisposable, so whoever owns the commands must dispose them.
    /// </summary>
    internal interface IControlCommands
    {
        /// <summary>
        /// Disables at all commands. Forcing all commands to execute CanExecute event.
        /// </summary>
        void ForceCanExecuteAll();

        /// <summary>
        /// Disables code execute at all control and toolstrip items of all commands.
        /// </summary>
        /// <see cref="ICommand.UnregisterAll"/>
        void UnregisterAll();

        /// <summary>
        /// Gets all commands.
        /// </summary>
        Collection<ICommand> All { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command zooms in field image.
        /// </summary>
        ICommand FieldImageZoomIn { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command zooms out field image.
        /// </summary>
        ICommand FieldImageZoomOut { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command places field image on bottom.
        /// </summary>
        ICommand PlaceFieldImageOnBottom { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command places field image on top.
        /// </summary>
        ICommand PlaceFieldImageOnTop { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles redo.
        /// </summary>
        ICommand Redo { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command selects all.
        /// </summary>
        ICommand SelectAll { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command sets biggest symbol size.
        /// </summary>
        ICommand SetBiggestSymbolSize { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command sets big symbol size.
        /// </summary>
        ICommand SetBigSymbolSize { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command sets normal symbol size.
        /// </summary>
        ICommand SetNormalSymbolSize { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command sets smallest symbol size.
        /// </summary>
        ICommand SetSmallestSymbolSize { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command sets small symbol size.
        /// </summary>
        ICommand SetSmallSymbolSize { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command shows character image.
        /// </summary>
        ICommand ShowCharacterImage { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command toggles field image visibility.
        /// </summary>
        ICommand ToggleFieldImageVisibility { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command toggles full screen mode.
        /// </summary>
        ICommand ToggleFullScreenMode { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command toggles status strip visibility.
        /// </summary>
        ICommand ToggleStatusStripVisibility { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command toggles tool strip visibility.
        /// </summary>
        ICommand ToggleToolStripVisibility { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles undo.
        /// </summary>
        ICommand Undo { get; }
    }

    #endregion
}
