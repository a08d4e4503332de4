using Hmi.Builder.Compile.Enums;
using Hmi.Builder.Compile.Interface;
using Hmi.Core.Comm;
using Hmi.Project;
using Hmi.Project.Modules;
using System;
using System.IO;
using System.Linq;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The resource steps of a compile: whether the project can be compiled, the language texts
    /// and the image store.
    /// </summary>
    public class ResourceCompiler
    {
        public event EventHandler<BuildEventLog> OutPutEvent;
        public event EventHandler<CompileResultLog> CompileResultEvent;

        /// <summary>
        /// A project whose name holds a character a file name can't hold can't be compiled.
        /// </summary>
        public CompileResultCode IsCanComplie(HMIProject prj)
        {
            var name = prj.Info.PrjName ?? "";
            if (name.Length > 0 && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
                return CompileResultCode.OK;
            CompileResultEvent?.Invoke(this, new CompileResultLog(new CompileResultMessage { ErrorType = ResultMessageType.Error, FileName = name, Path = "工程", ErrorMessage = "编译失败，工程名为空或含非法字符" }));
            return CompileResultCode.FAIL;
        }

        public CompileResultCode IsCanComplieSub(PathSearchHandling path) => ModulesManager.Prj == null ? CompileResultCode.FAIL : IsCanComplie(ModulesManager.Prj);

        /// <summary>
        /// Writes the language texts of the project, one line a text, for the panel's font header.
        /// </summary>
        public void LangResourceCompiler(HMIProject prj)
        {
            File.WriteAllLines(ProjectPath.Instance.GetGeneratedPath("Language.h"), prj.LanguagerInfo.LanguageDisplayForLowerComputer.Select(p => p.Key + "=" + p.Value));
            OutPutEvent?.Invoke(this, new BuildEventLog(BuiderType.PrjBuilder) { MessageType = BuildEventType.Message, Message = "Language.h" });
        }

        public bool ProcessResourceStore(HMIProject prj)
        {
            var images = new DownloadImageManager();
            images.GetImageList(prj.ImageHolder.GetPrjImages());
            prj.GifSave2Nandflash.BuildSave(DownloadImageManager.ImageIds.Values.ToList(), FmtType.BMP);
            return true;
        }
    }
}
