/*
 * Wraps the WinForms MessageBox behind two enums whose members hold the matching MessageBoxButtons
 * and MessageBoxIcon values, so Show only casts them back.
 */
using System.Windows.Forms;

namespace Hmi.Informationize.Helpers.Base
{
    public enum SysMessageBoxButton
    {
        OK = MessageBoxButtons.OK,
    }

    public enum SysMessageBoxIcon
    {
        Error = MessageBoxIcon.Error,
    }

    /// <summary>
    /// A message to the user that needs an answer.
    /// </summary>
    public static class SysMessageBox
    {
        /// <summary>
        /// The icon default 0 is no member of SysMessageBoxIcon; cast, it becomes
        /// MessageBoxIcon.None, so no icon shows.
        /// </summary>
        public static DialogResult Show(string text, string caption = "", SysMessageBoxButton button = SysMessageBoxButton.OK, SysMessageBoxIcon icon = 0)
        {
            return MessageBox.Show(text, caption, (MessageBoxButtons)button, (MessageBoxIcon)icon);
        }
    }
}
