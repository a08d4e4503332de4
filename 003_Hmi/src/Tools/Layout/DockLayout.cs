using System.IO;
using System.Windows.Forms;
using Hmi.Frame.Kit;

namespace Hmi.Tools.Layout
{
    /// <summary>
    /// The arrangement of the main window's documents and tool windows.
    /// </summary>
    public class DockLayout
    {
        public static string LayoutPath
        {
            get { return Path.Combine(Application.StartupPath, "HmiConfig", "DockLayout.xml"); }
        }

        /// <summary>
        /// Writes the current arrangement to HmiConfig/DockLayout.xml.
        /// </summary>
        public void SaveLayout()
        {
            var form = ProjectHelper.Ins.FormMain;
            if (form == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(LayoutPath));
            form.DockPanel.SaveAsXml(LayoutPath);
        }
    }
}
