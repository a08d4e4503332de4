using System;
using System.Windows.Forms;
using Hmi.Download.Implement.UpDownLoaderImpl;
using Hmi.Frame.Comm;

namespace Hmi.Download.Menu
{
    /// <summary>
    /// Uploads the project that the panel holds into the file the user chooses.
    /// </summary>
    public class UpLoadCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            BaseUpDownLoad loader = UpDownLoadForm.Ask(true);
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                if (loader == null || dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                loader.FileUpLoadFunction(dlg.FileName);
            }
            UpDownLoadForm.Report(loader.LastResult.evReault ? "上传成功" : "上传失败");
        }
    }
}
