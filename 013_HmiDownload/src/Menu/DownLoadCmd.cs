/*
 * Runs the download command. It asks for the panel, then builds the project into a zip in the temp
 * folder with options taken from the loader's settings. It sends that file only when the build
 * reports OK, and writes each outcome to the output window.
 */
using System;
using System.IO;
using Hmi.Builder.Compile;
using Hmi.Builder.Compile.Enums;
using Hmi.Download.Implement.UpDownLoaderImpl;
using Hmi.Frame.Comm;

namespace Hmi.Download.Menu
{
    /// <summary>
    /// Downloads the compiled project to the panel: the compile's output, bundled as the flash file
    /// export bundles it, with the clear and keep choices of the download settings.
    /// </summary>
    public class DownLoadCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            BaseUpDownLoad loader = UpDownLoadForm.Ask(false);
            // Cancel in the dialog ends the command before anything is built.
            if (loader == null)
            {
                return;
            }
            PublishInfo info = new PublishInfo
            {
                ChooseRecipe = loader.Config.CoverRecipeData, ChooseAlarm = loader.Config.ClearAlrmRecord, AccuChoose = loader.Config.ClrSimple,
                ClearOperationData = loader.Config.ClrOpRecord, PFWUploadChecked = loader.Config.ClearPFW, LeaseTime = loader.Config.Installment,
                SDFontDownload = loader.Config.DownLoadFont, MenuControlAvailable = loader.Config.HideSysMenu, SyncTime = loader.Config.SyncTime,
            };
            Ipublish publish = new SimulatorPublish(new ProPublish { WithPl = true, WithScada = true, ScreenOptimize = CompileOptimize.MultiThread }, info);
            loader.SourcePath = Path.Combine(Path.GetTempPath(), "HmiDownload.zip");
            // Solve runs before ToFile writes to the same path; any result other than OK stops
            // before a link is opened.
            publish.Solve(loader.SourcePath);
            if (publish.ToFile(loader.SourcePath).Result != CompileResultCode.OK)
            {
                UpDownLoadForm.Report("请先编译工程");
                return;
            }
            // Run sets LastResult on every path, a refused link included, so the next line can
            // read it.
            loader.DownLoad();
            UpDownLoadForm.Report(loader.LastResult.evReault ? "下载成功" : "下载失败");
        }
    }
}
