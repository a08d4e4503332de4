using System.Windows.Forms;

namespace Hmi.Informationize.Helpers.Base
{
    /// <summary>
    /// A short notice to the user.
    /// </summary>
    public static class ToastMessageBox
    {
        public static void Show(string text)
        {
            MessageBox.Show(text);
        }
    }
}
