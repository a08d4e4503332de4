using Hmi.Core;
using Hmi.Core.Tool;

namespace Hmi.Frame.Kit
{
    /// <summary>
    /// The main window and project opening, for the start's own helpers.
    /// </summary>
    public class ProjectHelper
    {
        public static ProjectHelper Ins { get; } = new ProjectHelper();

        public MainForm FormMain
        {
            get { return HMICore.Ins.Frame.IMainForm as MainForm; }
        }

        /// <summary>
        /// Opens the project file through the editor's project helper (014 PrjHelper).
        /// </summary>
        public void OpenProjectFromPath(string path)
        {
            var type = ReflectHelper.GetType("Hmi.UI", "Hmi.UI.Forms.General.NewProject.PrjHelper.PrjHelper");
            var helper = type?.GetField("Ins")?.GetValue(null);
            type?.GetMethod("OpenProjectAsyncAfterOk")?.Invoke(helper, new object[] { path });
        }
    }
}
