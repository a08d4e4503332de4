/*
 * Sub-builder registered with SubBuilderAttribute(0). It queues the project files that go to the
 * download folder outside the header and screen packages. Build stores the path handling and
 * queues, in fixed order, the HMI binary, alarm, sample, project save, recipe and download marker
 * files through BinaryDataWorker. Alarm and recipe byte counts add up in filesSize, which
 * GetSubSize reports. DoIt is Build followed by GetSubSize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Hmi.Builder.Compile.Interface;
using Hmi.Project;
using DotNet.Utilities;
using Hmi.Core.Comm;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Var;
using Hmi.Project.Var;
using System.Linq;
using Hmi.Core.Log;

namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// 不在头文件中或者不在画面文件包中工作文件
    /// </summary>
    [SubBuilderAttribute(0)]
    public class BaseFileBuilder : ISubBuilder
    {
        /// <summary>
        /// Sums the alarm and recipe byte lengths. It is never reset, so repeated builds on one
        /// instance keep adding.
        /// </summary>
        private double filesSize = 0;//文件总大小
        private PathSearchHandling pathSearchHandling;

        public bool Build(PathSearchHandling pathHandling)
        {
            #region 修改工程时同步更新部分文件操作
            pathSearchHandling = pathHandling;
            #endregion

            AddHmiBin();
            

            AddAlarm();

            AddSample();

            AddSaveProjectFile();

            AddRecipe();

            AddHmiDownloadFile();

            return true;
        }

        /// <summary>
        /// Checks that the source exists at call time and skips it otherwise. The queued factory
        /// opens the source only when invoked. The target is the download folder path joined
        /// directly with tagName.
        /// </summary>
        private void AddDownLoadFile(string sourcePath,ProjectFileType type,string tagName)
        {
            FileInfo fi = new FileInfo(sourcePath);

            if (!fi.Exists)
                return;

            BinaryDataWorker.AddFile(ProjectPath.Instance.DownloadFolder + tagName,
                () =>
                {
                    FileStream fs = new FileStream(sourcePath, FileMode.Open);
                    fs.Position = 0;
                    return fs;
                });
            LogNet.WriteLine(ProjectPath.Instance.DownloadFolder + tagName);
        }

        private void AddHmiBin()
        {
            BinaryDataWorker.AddFile(MakeBinPath.HmiBinFileName, () =>
            {
                byte[] img = File.ReadAllBytes(MakeBinPath.HmiBinFile);
                // Maps the HMI model to the master image member of the same name. Enum.Parse
                // throws if no such member exists.
                var  MasterHmi = (MasterImage)Enum.Parse(typeof(MasterImage), Enum.GetName(typeof(HMIModel), ModulesManager.Prj.PlatFormSetUnit.HMIModel));
                // The HMI binary gets a file head and then the master binary appended after it.
                var buffer = img.MergerFileHead(ProjectFileType.HmiBin,MasterImageType.HMI, (int)MasterHmi).ToList();
                buffer.AddRange(File.ReadAllBytes(MasterBinPath.HmiMasterBinFile));

                return MakeWorkFile.WriteFile(buffer.ToArray());
            });
        }

        private void AddAlarm()
        {
            var alarm = ModulesManager.Prj.AlarmUnit.AlarmInfo.Value;
            var builder = new AlarmInfoBuilder(alarm);


            // The builder is constructed before this check. A null alarm is logged and nothing is
            // queued.
            if (alarm == null)
            {
                LogNet.WriteLine("alarm is null");
                return;
            }
            var alarmShapeDataBytes = builder.Build();
            
            if (alarmShapeDataBytes == null)
                return;
            var alarmShape = alarmShapeDataBytes.BytesArray;
            BinaryDataWorker.AddFile(ProjectPath.Instance.GetGeneratedPath(ProjectPath.Instance.AlarmFileName), () => MakeWorkFile.WriteFile(alarmShape));
            filesSize += alarmShape.Length;

            // Queues the download copy of the alarm file generated above.
            this.AddDownLoadFile(ProjectPath.Instance.GetGeneratedPath(ProjectPath.Instance.AlarmFileName), ProjectFileType.AlarmFile, EnumFileName.ALARM);
        }

        private void AddSample()
        {
            // Writes the sample group JSON when the sample data is not saved.
            if (!ModulesManager.Prj.ModulesDevs.SampleDataInfo.Value.IsSave())
            {
                ModulesManager.Prj.SampleGroupsUnit.WriteToJsonFile();
            }

            var msgname = ProjectPath.Instance.SampleMsgFile;
            var calname = ProjectPath.Instance.SampleCalFile;
            var datename = ProjectPath.Instance.SampleDateFile;
            var commonJsonFile = ProjectPath.Instance.SampleCommonJsonFile;
            var sampleDate = ModulesManager.Prj.ModulesDevs.SampleDataInfo.Value;
            // Saved sample data ships only the common JSON. Otherwise the message, calculation and
            // date files are generated, failures are logged, and each file that exists is queued.
            if (sampleDate.IsSave())
            {
                this.AddDownLoadFile(commonJsonFile, ProjectFileType.BinFile, EnumFileName.SAMPLE_JSON);
            }
            else
            {

                if (!ModulesManager.Prj.ConfigBinFileInfo.SampleMessageFile(msgname))
                {
                    LogNet.Error("采集组模块 采集组文件工程文件不存在或者解密失败");
                }

                if (File.Exists(msgname))
                    this.AddDownLoadFile(msgname, ProjectFileType.SampleFile, EnumFileName.SAMPLE_MSG);


                if (!ModulesManager.Prj.ConfigBinFileInfo.SampleCalFile(calname))
                    LogNet.Error("采集组模块 采集组文件工程文件不存在或者解密失败");

                if (File.Exists(calname))
                    this.AddDownLoadFile(calname, ProjectFileType.SampleFile, EnumFileName.SAMPLE_CAL);


                if (!ModulesManager.Prj.ConfigBinFileInfo.SampleDateFile(datename))
                    LogNet.Error("采集组模块 采集组文件工程文件不存在或者解密失败");

                if (File.Exists(datename))
                    this.AddDownLoadFile(datename, ProjectFileType.SampleFile, EnumFileName.SAMPLE_DATE);
            }
        }

        /// <summary>
        /// Writes the config, backup and project save files. Each one that exists afterwards is
        /// queued, and the project file is also copied over the generated project info path.
        /// </summary>
        private void AddSaveProjectFile()
        {
            var pathConfig = ProjectPath.Instance.ConfigPath;
            if (ModulesManager.Prj.ConfigBinFileInfo.HmiSaveFileClose(pathConfig))
            {
                LogNet.Error("工程文件生成out.hmP关键数据存盘模块 工程文件从Nandflash中拿不出来");
            }

            var pathBk = ProjectPath.Instance.BkPath;
            if (ModulesManager.Prj.ConfigBinFileInfo.HmiSaveFileBackup(pathBk))
            {
                LogNet.Error("工程文件生成out.hmB关键数据存盘模块 工程文件从Nandflash中拿不出来");
            }

            var pathPrj = ProjectPath.Instance.PrjPath;
            if (ModulesManager.Prj.ConfigBinFileInfo.HmiSaveFileProject(pathPrj))
            {
                LogNet.Error("工程文件生成out.hmP关键数据存盘模块 工程文件从Nandflash中拿不出来");
            }

            if (File.Exists(pathConfig))
            {
                AddDownLoadFile(pathConfig, ProjectFileType.HmiProjectFile, EnumFileName.CONFIGINFO);
            }

            if (File.Exists(pathBk))
            {
                AddDownLoadFile(pathBk, ProjectFileType.HmiProjectFile, EnumFileName.BACKUPINFO);
            }

            if (File.Exists(pathPrj))
            {
                AddDownLoadFile(pathPrj, ProjectFileType.HmiProjectFile, EnumFileName.PROJECTINFO);
                var pathTem = ProjectPath.Instance.GetGeneratedPath(EnumFileName.PROJECTINFO);
                var fileInfo = new FileInfo(pathPrj);
                fileInfo.CopyTo(pathTem, true);
            }
        }

        private void AddRecipe()
        {
            var recipeProject = ModulesManager.Prj.TheProjectLogicData.RecipProject;
            // No recipe, or one of zero size, queues nothing.
            if (recipeProject == null || recipeProject.BytesSize == 0)
                return;

            BinaryDataWorker.AddFile(ProjectPath.Instance.GetGeneratedPath(ProjectPath.Instance.RecipeFile), () => MakeWorkFile.WriteFile(recipeProject.BytesArray));
            LogNet.Info("配方文件加入event队列");
            if (recipeProject.BytesArray != null) filesSize += recipeProject.BytesArray.Length;
            // The download copy is taken from the FourFileName generated path, not from the
            // RecipeFile path queued above.
            AddDownLoadFile(ProjectPath.Instance.GetGeneratedPath(ProjectPath.Instance.FourFileName), ProjectFileType.BinFile, EnumFileName.RECIPEFILE);
        }

        /// <summary>
        /// Queues HmiDownloadFile.acc in the download folder, with content built by
        /// MakeWorkFile.WriteFile(null).
        /// </summary>
        private void AddHmiDownloadFile()
        {
            var file = ProjectPath.Instance.DownloadFolder + "HmiDownloadFile.acc";
            BinaryDataWorker.AddFile(file, () => MakeWorkFile.WriteFile(null));
        }

        
        /// <summary>
        /// Reports the accumulated byte total. The file type and builder fields are left at their
        /// defaults.
        /// </summary>
        public SubFileSizeMessage GetSubSize()
        {
            var subSize = new SubFileSizeMessage();
            subSize.Size = filesSize;
            return subSize;
        }

        public string BuilderName => nameof(BaseFileBuilder);

        public SubFileSizeMessage DoIt(PathSearchHandling pathHandling)
        {
            Build(pathHandling);
            return GetSubSize();
        }
    }
}
