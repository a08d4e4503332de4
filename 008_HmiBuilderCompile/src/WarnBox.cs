using System.Windows.Forms;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Shows a compile warning to the user.
    /// </summary>
    public static class WarnBox
    {
        public static DialogResult Show(string title, string text) => MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
}
