using System.Windows.Forms;

namespace Hmi.UI.Forms
{
    /// <summary>
    /// Shows a message to the user with an OK button.
    /// </summary>
    public static class MessageForm
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
    }
}
