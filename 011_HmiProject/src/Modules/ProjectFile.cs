/*
 * Collects the files of an HMI project for download or export and maps each one to a target folder
 * read from an XML configuration. Load must run first: it picks a config named after the current
 * HMI, or the default one, and fills the output and clear lists that AddFile, FindTagPath,
 * FindChmod and IsDstPathUsed search by tag name. AddFile builds one FileDownloadMessage per
 * source file, using a sibling "_Linux" or "_Windows" variant when one exists, and queues it.
 * Export copies the queued entries into a folder tree for a flash or SCADA target, and lists any
 * source files that were in use in a single message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Hmi.Project.Control;
using System.IO;
using Hmi.BaseTool;
using System.Xml;
using System.Windows.Forms;

namespace Hmi.Project.Modules
{
    /// <summary>
    /// 工程文件类
    /// </summary>
    public class ProjectFile
    {
        /// <summary>
        /// AddLockObj serialises concurrent AddFile calls that append to this queue.
        /// </summary>
        private List<FileDownloadMessage> fileOutPutMessages = new List<FileDownloadMessage>();
        private readonly object AddLockObj = new object();
        /// <summary>
        /// 输出文件夹设置xml中读取的数据
        /// </summary>
        private List<OutPutPathMessage> outPutPathMessages;
        /// <summary>
        /// 清空文件夹设置
        /// </summary>
        private List<OutPutPathMessage> clearPathMessags;
        /// <summary>
        /// This list is null until Load creates it, and every lookup by tag searches it.
        /// </summary>
        public List<OutPutPathMessage> OutPutPathMessages
        {
            get { return outPutPathMessages; }
            set { outPutPathMessages = value; }
        }
        public List<FileDownloadMessage> FileOutPutMessages
        {
            get { return fileOutPutMessages; }
            set { fileOutPutMessages = value; }
        }
        public List<OutPutPathMessage> ClearPathMessags
        {
            get { return clearPathMessags; }
            set { clearPathMessags = value; }
        }

        /// <summary>
        /// 加载下载配置xml文件
        /// </summary>
        public void Load()
        {
            // For an HMI name X the path is ...\HMI\Config\DownloadFileConfig\X.xml. If that file
            // is missing, DefaultConfig.xml is used, and if that is missing too, an exception with
            // localized text is thrown.
            string deviceName = ProjectControl.Instance.ProjectSettingControl.GetHMIName();
            string configPath = AppDomain.CurrentDomain.BaseDirectory + "\\HMI\\Config\\DownloadFileConfig\\" + deviceName + ".xml";
            if (!File.Exists(configPath))
            {
                configPath = AppDomain.CurrentDomain.BaseDirectory + "\\HMI\\Config\\DownloadFileConfig\\DefaultConfig.xml";
                if (!File.Exists(configPath))
                {
                    throw (new Exception(LanguageHelper.Ins.GetValueFromText("无法找到默认配置文件")));
                }
            }
            // Both lists are created anew on each Load, so reloading replaces the earlier entries
            // instead of adding to them.
            outPutPathMessages = new List<OutPutPathMessage>();
            clearPathMessags = new List<OutPutPathMessage>();
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(configPath);
            // Each output node must carry all five attributes. A missing attribute makes the
            // indexer return null, and reading .Value on it then throws.
            XmlNodeList outnodes = xdoc.SelectNodes("/root/fileOutputPath/resource");
            XmlNodeList clearnodes = xdoc.SelectNodes("/root/clearPath/resource");
            foreach (XmlNode node in outnodes)
            {
                OutPutPathMessage outPutPathMessage = new OutPutPathMessage();
                outPutPathMessage.Tagname = node.Attributes["tagname"].Value;
                outPutPathMessage.Dstpath = node.Attributes["dstpath"].Value;
                outPutPathMessage.ExportFlashPath = node.Attributes["exportFlashPath"].Value;
                outPutPathMessage.ExportScadaPath = node.Attributes["exportScadaPath"].Value;
                outPutPathMessage.ChMod = node.Attributes["chmod"].Value;
                outPutPathMessages.Add(outPutPathMessage);
            }
            foreach (XmlNode node in clearnodes)
            {
                OutPutPathMessage outPutPathMessage = new OutPutPathMessage();
                outPutPathMessage.Tagname = node.Attributes["tagname"].Value;
                // Clear entries reuse OutPutPathMessage, keeping only the tag and the folder taken
                // from the dstdir attribute.
                outPutPathMessage.Dstpath = node.Attributes["dstdir"].Value;
                clearPathMessags.Add(outPutPathMessage);
            }
        }
        /// <summary>
        /// 向list中添加文件
        /// </summary>
        public void AddFile(string sourcePath, ProjectFileType projectFileType, string tagname, PathSearchHandling pathSearchHandling = PathSearchHandling.DstPath)
        {
            FileDownloadMessage fileDownloadMessage = new FileDownloadMessage();
            fileDownloadMessage.FileType = projectFileType;
            // A variant found next to the source replaces it. For example, for "C:\res\logo.png"
            // with DstPath, any "C:\res\logo_Linux.*" is used. If none is found, the given path is
            // kept.
            string WinOrLinupath = SearchWinOrLinuxPath(sourcePath, pathSearchHandling);
            if (string.IsNullOrEmpty(WinOrLinupath))
            {
                fileDownloadMessage.SourcePath = sourcePath;
            }
            else
                fileDownloadMessage.SourcePath = WinOrLinupath;
            fileDownloadMessage.Tagname = tagname;
            // A tag missing from the config gives a null destination. This is logged, but the
            // entry is still queued, and Export later skips it.
            fileDownloadMessage.DownloadPath = FindTagPath(tagname, pathSearchHandling);
            if (string.IsNullOrEmpty(fileDownloadMessage.DownloadPath))
            {
                LoggingService.Error("ProjectFile->AddFile" + tagname + "下载路径为空");
            }
            // The chmod text is copied as read from the XML, and is null for a tag that is not
            // configured.
            fileDownloadMessage.ChMod = FindChmod(tagname);
            // For these tags the configured path is a folder, and the file name is appended to it.
            // For example, "C:\res\a.ttf" with "/font" becomes "/font/a.ttf". The name comes from
            // the sourcePath argument, even when a variant replaced SourcePath. Nothing is
            // appended when the argument has no backslash after its first character.
            if (tagname == "font" || tagname == "device" || tagname == "sound" || tagname == "video"||tagname=="OPCUAServer")
            {
                //工业模拟器的文件名处理，输出地址含有文件名字
                int lastSlash = sourcePath.LastIndexOf('\\');
                if (lastSlash > 0)
                {
                    string file = sourcePath.Substring(lastSlash);
                    file = file.Replace('\\', '/');
                    fileDownloadMessage.DownloadPath += file;
                }
            }
            lock(AddLockObj)
            {
                fileOutPutMessages.Add(fileDownloadMessage);
            }
        }

        /// <summary>
        /// 是否存在该文件
        /// </summary>
        public bool IsContain(string tag, ProjectFileType type)
        {
            // FindIndex returns -1 when nothing matches, so the test amounts to index >= 0. A
            // match needs both the tag and the type to agree.
            int index = fileOutPutMessages.FindIndex(t => t.Tagname == tag && t.FileType == type);
            if (index >= 0 && index < fileOutPutMessages.Count)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// 删除某类型的文件
        /// </summary>
        public void RemoveFile(string tag, ProjectFileType type)
        {
            // Only the first entry matching both tag and type is removed. RemoveFiles removes
            // every entry of a type, whatever its tag.
            int index = fileOutPutMessages.FindIndex(t => t.Tagname == tag && t.FileType == type);
            if (index >= 0 && index < fileOutPutMessages.Count)
            {
                fileOutPutMessages.RemoveAt(index);
            }
        }
        /// <summary>
        /// 删除某个类型的文件
        /// </summary>
        public void RemoveFiles(ProjectFileType type)
        {
            fileOutPutMessages.RemoveAll(t => t.FileType == type);
        }
        /// <summary>
        /// 在配置文件中寻找一种类型文件的输出目录
        /// </summary>
        public string FindTagPath(string tagname, PathSearchHandling searchHandling)
        {
            // Tags match exactly and case-sensitively, and the first config entry wins if a tag
            // repeats. Handling values outside the three cases fall back to Dstpath.
            OutPutPathMessage item = OutPutPathMessages.Find(t => t.Tagname == tagname);
            if (item == null)
            {
                LoggingService.Error("ProjectFile->FindTagPath 未找到" + tagname + "类型节点");
                return null;
            }
            string path = string.Empty;
            switch (searchHandling)
            {
                case PathSearchHandling.DstPath:
                    path = item.Dstpath;
                    break;
                case PathSearchHandling.ExportFlashPath:
                    path = item.ExportFlashPath;
                    break;
                case PathSearchHandling.ExportScadaPath:
                    path = item.ExportScadaPath;
                    break;
                default:
                    path = item.Dstpath;
                    break;
            }
            return path;
        }
        private string FindChmod(string tagname)
        {
            // This uses the same exact first-match lookup as FindTagPath, but returns null without
            // logging.
            OutPutPathMessage item = OutPutPathMessages.Find(t => t.Tagname == tagname);
            if (item != null)
            {
                return item.ChMod;
            }
            else
                return null;
        }
        /// <summary>
        /// 创建目录结构
        /// </summary>
        public void CreatDirectory(DirectoryInfo rootDirectoryInfo)
        {
            // Any existing device, resource and system subfolders under the root are deleted with
            // their contents before being rebuilt. Other folders are left as they are.
            if (!rootDirectoryInfo.Exists)
            {
                rootDirectoryInfo.Create();
            }
            //删除文件夹
            foreach (DirectoryInfo directoryInfo in rootDirectoryInfo.EnumerateDirectories())
            {
                if (directoryInfo.Name == "device" || directoryInfo.Name == "resource" || directoryInfo.Name == "system")
                {
                    directoryInfo.Delete(true);
                }
            }
            try
            {
                // An IOException, for example a file already using one of these names, stops the
                // remaining creations. It is shown in a message box and not rethrown.
                rootDirectoryInfo.CreateSubdirectory(@".\device");
                rootDirectoryInfo.CreateSubdirectory(@".\resource");
                rootDirectoryInfo.CreateSubdirectory(@".\resource\images");
                rootDirectoryInfo.CreateSubdirectory(@".\resource\sounds");
                rootDirectoryInfo.CreateSubdirectory(@".\resource\font");
                rootDirectoryInfo.CreateSubdirectory(@".\system");
            }
            catch (IOException)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("目录下有重名文件夹,创建文件夹失败"));
            }

        }
        /// <summary>
        /// 导出
        /// </summary>
        public void Export(string rootdirectoryInfo, ExportType exportType,bool supportFont=true,bool supportHirepurchase=true,bool supportRecipe=true, List<FileDownloadMessage> files = null)
        {
            // Collects the source files found in use, so they can be reported once after the loop.
            StringBuilder msg = new StringBuilder();
            DirectoryInfo rootdir = new DirectoryInfo(rootdirectoryInfo);
            // Without an explicit list, the queued entries from AddFile are exported.
            if (files == null)
            {
                files = fileOutPutMessages;
            }
            foreach (FileDownloadMessage item in files)
            {
                // Skipped here are entries with no destination; fonts, hire-purchase and recipe
                // database files when their support flag is false; and every ProjectFile entry.
                if (string.IsNullOrEmpty(item.DownloadPath))
                {
                    continue;
                }
                if (!supportFont )
                {
                    if (item.FileType == ProjectFileType.Font)
                    {
                        continue;
                    }
                }
                if (!supportHirepurchase)
                {
                    if (item.FileType == ProjectFileType.HirePurchase)
                    {
                        continue;

                    }
                }
                if (!supportRecipe)
                {
                    if (item.FileType == ProjectFileType.RecipeDB)
                    {
                        continue;

                    }
                }
                if(item.FileType ==ProjectFileType.ProjectFile)
                {
                    continue;
                }
                FileInfo fileInfo = new FileInfo(item.SourcePath);
                // DownloadPath is appended to the root as plain text, so "/font" under "D:\out"
                // gives "D:\out/font".
                DirectoryInfo newdir = new DirectoryInfo(rootdir.FullName + item.DownloadPath);
                // Only the Flash and Scacda export types copy anything. Any other ExportType goes
                // through the loop without effect.
                if (exportType == ExportType.Flash)
                {
                    //字体，声音时 downpath是含有资源名字（因为hmi和flash内的资源名字可能不一样）
                    if (item.FileType == ProjectFileType.Font || item.FileType == ProjectFileType.Resource || item.FileType == ProjectFileType.Sound)
                    {
                        // Missing source files are skipped without a message. Files for which
                        // FileHelper.IsFileOccupied returns true are listed and skipped. Copies
                        // overwrite files already there.
                        if(File.Exists(item.SourcePath))
                        {
                            if(FileHelper.IsFileOccupied(fileInfo.FullName, true))
                            {
                                msg.AppendFormat("{0}{1}\r\n", item.SourcePath, LanguageHelper.Ins.GetValueFromText("被占用"));
                                continue;
                            }
                            string directory = Path.GetDirectoryName(rootdir.FullName + item.DownloadPath);
                            if (!Directory.Exists(directory))
                            {
                                Directory.CreateDirectory(directory);
                            }
                            fileInfo.CopyTo(Path.Combine(directory, Path.GetFileName(item.DownloadPath)), true);
                        }
                    }
                    else
                    {
                        // For other types, DownloadPath names a folder, which is created even if
                        // the source file turns out to be missing. The file keeps its own name.
                        if (!newdir.Exists)
                        {
                            newdir.Create();
                        }
                        //每个文件复制到相应的文件夹下
                        if (File.Exists(item.SourcePath))
                        {
                            if (FileHelper.IsFileOccupied(fileInfo.FullName, true))
                            {
                                msg.AppendFormat("{0}{1}\r\n", item.SourcePath, LanguageHelper.Ins.GetValueFromText("被占用"));
                                continue;
                            }
                            fileInfo.CopyTo(Path.Combine(newdir.FullName, fileInfo.Name), true);
                        }
                    }
                }
                else if (exportType == ExportType.Scacda)
                {
                    // A path that AddFile ended with the file name names the file itself: it is
                    // copied under that name into the folder above, as the flash export does.
                    string name = fileInfo.Name;
                    // For example, "/font/a.ttf" gives the folder "/font" and the name "a.ttf",
                    // while "/font/" is kept as a folder with the source name.
                    if ((item.Tagname == "font" || item.Tagname == "device" || item.Tagname == "sound" || item.Tagname == "video" || item.Tagname == "OPCUAServer") && !item.DownloadPath.EndsWith("/"))
                    {
                        name = Path.GetFileName(item.DownloadPath);
                        newdir = new DirectoryInfo(Path.GetDirectoryName(rootdir.FullName + item.DownloadPath));
                    }
                    if (!newdir.Exists)
                    {
                        newdir.Create();
                    }
                    //每个文件复制到相应的文件夹下
                    if (File.Exists(item.SourcePath))
                    {
                        if(FileHelper.IsFileOccupied(fileInfo.FullName,true))
                        {
                            msg.AppendFormat("{0}{1}\r\n", item.SourcePath,LanguageHelper.Ins.GetValueFromText("被占用"));
                            continue;
                        }
                        fileInfo.CopyTo(Path.Combine(newdir.FullName, name), true);
                    }
                }
            }
            // All in-use files are shown in one box after the loop, rather than one box per file.
            if (msg.Length>0)
            {
                MessageBox.Show(msg.ToString(),LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            
        }
        /// <summary>
        /// 清空输出缓存
        /// </summary>
        public void ClearDownloadMessagebuff()
        {
            // Only the queue is emptied. The config lists filled by Load are kept.
            fileOutPutMessages.Clear();
        }
        /// <summary>
        /// 查找同名的win，linux文件
        /// </summary>
        public string SearchWinOrLinuxPath(string sourcepath, PathSearchHandling pathSearchHandling)
        {
            // Only the source's own folder is searched, not its subfolders. DstPath and
            // ExportFlashPath both look for "_Linux" and ExportScadaPath for "_Windows". Other
            // values look for the plain base name, which can match the source itself or a file
            // with another extension.
            DirectoryInfo rootDirectoryInfo = new DirectoryInfo(Path.GetDirectoryName(sourcepath));
            string callName = Path.GetFileNameWithoutExtension(sourcepath);
            
            switch (pathSearchHandling)
            {
                case PathSearchHandling.DstPath:
                    callName = callName + "_Linux";
                    break;
                case PathSearchHandling.ExportFlashPath:
                    callName = callName + "_Linux";
                    break;
                case PathSearchHandling.ExportScadaPath:
                    callName = callName + "_Windows";
                    break;
            }
            // The first file whose name without extension matches is returned, and the order of
            // GetFiles is not guaranteed.
            foreach (FileInfo item in rootDirectoryInfo.GetFiles())
            {
                if (Path.GetFileNameWithoutExtension(item.FullName) == callName)
                {
                    return item.FullName;
                }
            }
            return null;
        }
        /// <summary>
        /// 确认下载目录是否存在
        /// </summary>
        public bool IsDstPathUsed(PathSearchHandling handle)
        {
            // Entries whose tag is not configured are logged and ignored. An empty queue gives
            // true.
            foreach (FileDownloadMessage msg in fileOutPutMessages)
            {
                OutPutPathMessage config = outPutPathMessages.Find(t => t.Tagname == msg.Tagname);
                if (config == null)
                {
                    LoggingService.Error(msg.Tagname + " 类型未配置下载属性");
                    continue;
                }
                if (string.IsNullOrEmpty(msg.DownloadPath))
                {
                    LoggingService.Error("文件类型"+msg.Tagname+": "+msg.SourcePath+" 下载路径为空");
                }
                // This is a substring test, so "/font/a.ttf" passes against "/font". A handle
                // outside the three values never fails the test.
                if ((handle == PathSearchHandling.DstPath && !msg.DownloadPath.Contains(config.Dstpath)) || (handle == PathSearchHandling.ExportFlashPath && !msg.DownloadPath.Contains(config.ExportFlashPath)) || (handle == PathSearchHandling.ExportScadaPath && !msg.DownloadPath.Contains(config.ExportScadaPath)))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// 文件下载信息类
    /// </summary>
    public class FileDownloadMessage
    {
        /// <summary>
        /// One queued file: its source, its type, its config tag, the destination resolved by
        /// AddFile and the chmod text copied from the config.
        /// </summary>
        private string sourcePath;
        private ProjectFileType fileType;
        private string tagname;
        private string downloadPath;
        private string chmode;

        /// <summary>
        /// 源文件地址，
        /// </summary>
        public string SourcePath
        {
            get { return sourcePath; }
            set { sourcePath = value; }
        }
        /// <summary>
        /// 下载的文件类型
        /// </summary>
        public ProjectFileType FileType
        {
            get { return fileType; }
            set { fileType = value; }
        }
        /// <summary>
        /// 文件下载到系统的目录
        /// </summary>
        public string DownloadPath
        {
            get { return downloadPath; }
            set { downloadPath = value; }
        }
        /// <summary>
        /// The tag links the entry to its config entry. IsContain, RemoveFile and IsDstPathUsed
        /// match on it.
        /// </summary>
        public string Tagname
        {
            get { return tagname; }
            set { tagname = value; }
        }

        /// <summary>
        /// This is null when the tag had no config entry at AddFile time.
        /// </summary>
        public string ChMod
        {
            get { return chmode; }
            set { chmode = value; }
        }
    }


    /// <summary>
    /// 输出的文件夹消息 对应与xml文件里的属性
    /// </summary>
    public class OutPutPathMessage
    {
        /// <summary>
        /// 节点的名字
        /// </summary>
        private string tagname;
        /// <summary>
        /// 文件发送到的目录
        /// </summary>
        private string dstpath;
        /// <summary>
        /// 导出到Hmi硬件的目录
        /// </summary>
        private string exportFlashPath;
        /// <summary>
        /// 导出到Scada目录
        /// </summary>
        private string exportScadaPath;
        /// <summary>
        /// 文件下载到系统后需要mod值
        /// </summary>
        private string chmode;

        /// <summary>
        /// 节点的名字
        /// </summary>
        public string Tagname
        {
            // AddFile, FindTagPath, FindChmod and IsDstPathUsed match this tag exactly.
            get { return tagname; }
            set { tagname = value; }
        }
        /// <summary>
        /// 文件发送到的目录
        /// </summary>
        public string Dstpath
        {
            // For clear entries this holds the dstdir attribute, and the export paths and ChMod
            // stay null.
            get { return dstpath; }
            set { dstpath = value; }
        }
        /// <summary>
        /// 导出到Hmi硬件的目录
        /// </summary>
        public string ExportFlashPath
        {
            get { return exportFlashPath; }
            set { exportFlashPath = value; }
        }
        /// <summary>
        /// 导出到Scada目录
        /// </summary>
        public string ExportScadaPath
        {
            get { return exportScadaPath; }
            set { exportScadaPath = value; }
        }
        /// <summary>
        /// 文件下载到系统后需要mod值
        /// </summary>
        public string ChMod
        {
            get { return chmode; }
            set { chmode = value; }
        }
    }
}
