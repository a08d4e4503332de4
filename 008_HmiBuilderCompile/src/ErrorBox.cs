using System.Windows.Forms;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Shows a compile error to the user.
    /// </summary>
    public static class ErrorBox
    {
        public static DialogResult Show(string title, string text) => MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
