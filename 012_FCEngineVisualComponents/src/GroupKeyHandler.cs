/*
 * Turns one keyboard shortcut into one group verification command. The whole key combination,
 * modifiers included, is matched against a fixed table. The bound command on the given commands
 * object is force-executed. The caller learns through the return value whether the key was
 * consumed.
 */
using System;
using System.Windows.Forms;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Maps keyboard shortcuts to group verification commands.
    /// </summary>
    internal class GroupKeyHandler
    {
        /// <summary>
        /// Executes the command bound to the given key combination.
        /// </summary>
        /// <param name="keyData">The pressed key combination.</param>
        /// <param name="commands">The group verification commands.</param>
        public static Boolean Process(Keys keyData, IGroupVerificationControlCommands commands)
        {
            // The switch compares the full keyData value, so modifiers must match exactly. For
            // example, Shift+Enter equals no case and falls to default, even though Enter alone is
            // bound.
            switch (keyData)
            {
                case Keys.Enter:
                    commands.ConfirmAll.ForceExecute();
                    break;

                case Keys.Space:
                    commands.ToggleSymbolState.ForceExecute();
                    break;

                case Keys.PageUp:
                    commands.PreviousGroup.ForceExecute();
                    break;

                case Keys.PageDown:
                    commands.NextGroup.ForceExecute();
                    break;

                case Keys.F2:
                    commands.ShowCharacterImage.ForceExecute();
                    break;

                // Control+Enter is a separate value from plain Enter, so it postpones all instead
                // of confirming all.
                case Keys.Control | Keys.Enter:
                    commands.PostponeAll.ForceExecute();
                    break;

                // Keys.Add and Keys.Subtract are the numeric keypad plus and minus keys. The
                // main-row plus and minus keys do not match these cases.
                case Keys.Control | Keys.Add:
                    commands.FieldImageZoomIn.ForceExecute();
                    break;

                case Keys.Control | Keys.Subtract:
                    commands.FieldImageZoomOut.ForceExecute();
                    break;

                case Keys.Control | Keys.A:
                    commands.SelectAll.ForceExecute();
                    break;

                case Keys.Control | Keys.I:
                    commands.ToggleFieldImageVisibility.ForceExecute();
                    break;

                case Keys.Control | Keys.Z:
                    commands.Undo.ForceExecute();
                    break;

                case Keys.Control | Keys.Y:
                    commands.Redo.ForceExecute();
                    break;

                case Keys.F11:
                    commands.ToggleFullScreenMode.ForceExecute();
                    break;

                case Keys.Control | Keys.E:
                    commands.ConfirmSelected.ForceExecute();
                    break;

                case Keys.Control | Keys.R:
                    commands.PostponeSelected.ForceExecute();
                    break;

                // D1 and D2 are the top-row digit keys, so Alt with the keypad digits matches
                // neither case.
                case Keys.Alt | Keys.D1:
                    commands.PlaceFieldImageOnTop.ForceExecute();
                    break;

                case Keys.Alt | Keys.D2:
                    commands.PlaceFieldImageOnBottom.ForceExecute();
                    break;

                // Returning false leaves the key unhandled, so the caller can process it further.
                default:
                    return false;
            }

            // Only reached after a matched case has run its command.
            return true;
        }
    }
}
