/*
 * Maps key combinations from a Windows Forms key event to commands in the context verification
 * command set. Process matches keyData against fixed combinations and calls ForceExecute on the
 * matching command from the supplied interface. Each combination reaches at most one command, and
 * the class keeps no state between calls. The result is false on every path, so a caller cannot
 * tell from it whether a command ran.
 */
namespace FCEngine.VisualComponents {
    using System.Windows.Forms;

    /// <summary>
    /// Обработчик клавиш для верификации контекста
    /// </summary>
    internal class ContextKeyHandler {
        #region Public Static Methods
        /// <summary>
        /// Processes key
        /// </summary>
        /// <param name="keyData">The key data.</param>
        /// <param name="commands">List of commands</param>
        /// <returns>Always <c>false</c>.</returns>
        public static bool Process(Keys keyData, IContextVerificationControlCommands commands) {
            // keyData holds the key code and the modifier flags together, so a case matches only
            // that exact combination; Ctrl+Shift+Enter, for example, equals none of the Enter
            // cases and falls to default.
            switch (keyData) {
                // commands is dereferenced only inside a matched case, so a null argument throws
                // for mapped keys but not for unmapped ones.
                case Keys.Control | Keys.Enter:
                    // Отложить поле.
                    commands.PostponeField.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Enter:
                    // Подтверждает или отвергает предложенное значение или позволяет
                    // завершить рассмотрение этого поля полностью (подтверждение того,
                    // что поле есть NULL, или признанное поле).
                    commands.ConfirmField.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Shift | Keys.Enter:
                    // На уровне поля; вставить новую строку по курсору. 
                    commands.InsertLineBreak.ForceExecute();
                    break;
                //////////////////////////
                case Keys.F8:
                    // F8 and Shift+F8 are separate case values because the Shift flag is part of
                    // keyData.
                    commands.NextUnconfident.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Shift | Keys.F8:
                    commands.PreviousUnconfident.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Prior:
                    // Keys.Prior and Keys.Next are the Page Up and Page Down keys.
                    commands.PreviousField.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Next:
                    commands.NextField.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Control | Keys.Z:
                    commands.Undo.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Control | Keys.Y:
                    commands.Redo.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Control | Keys.X:
                    commands.Cut.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Control | Keys.C:
                    commands.Copy.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Control | Keys.V:
                    commands.Paste.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Control | Keys.A:
                    commands.SelectAll.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Delete:
                    commands.DeleteSelectedBlocks.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Control | Keys.M:
                    // Объединить выбранные области
                    commands.MergeBlocks.ForceExecute();
                    break;
                //////////////////////////
                case Keys.F2:
                    commands.ShowCharacterImage.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Control | Keys.I:
                    commands.ToggleFieldImageVisibility.ForceExecute();
                    break;
                //////////////////////////
                case Keys.F11:
                    commands.ToggleFullScreenMode.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Control | Keys.Add: // "KeyPad+" symbol
                    // Keys.Add and Keys.Subtract are the numeric-keypad plus and minus keys, so
                    // the main-row plus and minus keys do not zoom.
                    commands.FieldImageZoomIn.ForceExecute();
                    break;
                //////////////////////////
                case Keys.Control | Keys.Subtract: // "KeyPad-" symbol
                    commands.FieldImageZoomOut.ForceExecute();
                    // Returns directly instead of breaking, which gives the same false result as
                    // the other cases.
                    return false;
                //////////////////////////
                case Keys.F2 | Keys.Alt:
                    // Alt+F2 differs from plain F2 only by the Alt flag, so the two map to
                    // different commands.
                    commands.ToggleCharacterImagesCuttingVisibility.ForceExecute();
                    break;
                //////////////////////////
                case Keys.D1 | Keys.Alt:
                    // Keys.D1 and Keys.D2 are the top-row digit keys, not the keypad digits.
                    commands.PlaceFieldImageOnTop.ForceExecute();
                    break;
                //////////////////////////
                case Keys.D2 | Keys.Alt:
                    commands.PlaceFieldImageOnBottom.ForceExecute();
                    break;
                //////////////////////////
                default:
                    // Unmapped keys leave commands untouched.
                    return false;
            }

            return false;
        }
        #endregion
    }
}
