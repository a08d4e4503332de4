using System.Drawing;
using System.Windows.Forms;

namespace Hmi
{
    /// <summary>
    /// Start-up screen shown while Program's background worker sets up the editor; the worker's
    /// completion closes it.
    /// </summary>
    public class SplashForm : Form
    {
        public SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(480, 240);
            BackColor = Color.FromArgb(0, 92, 170);
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                ForeColor = Color.White,
                Font = new Font(FontFamily.GenericSansSerif, 20f),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "HMI"
            });
        }
    }
}
