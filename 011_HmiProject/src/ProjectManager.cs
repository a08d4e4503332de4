/*
 * Opens, creates and saves HMI projects and keeps track of which pages have been edited. Load
 * reads the project's version number and loads it with the matching versioned loader from
 * Project_Loader. It then passes the result through the Convert of each newer loader, up to
 * HMIProject_V3.Version. Save and SaveSinglePage hand the work to the current loader, and Save
 * then passes the path to the FileModuleHelper, so InitFileModule must run before Save. Load, the
 * page-change event handler and the register methods share one list of changed page ids, and Load
 * and the register methods lock on its SyncRoot.
 */
using FileModule;
using GalaSoft.MvvmLight.Messaging;
using Hmi.BaseTool;
using Hmi.BaseTool.EventArg;
using Hmi.Project.Modules;
using Hmi.Project.VerConvert.ProjectLoader;
using Hmi.Tool.Tool.Messenger;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Project
{
    public class ProjectManager : IProjectManager
    {

        #region Fields
        /// <summary>
        /// Set only by InitFileModule and null until then. While it is null, NewProject creates no
        /// work place, and Save needs it to be set.
        /// </summary>
        private FileModuleHelper _fmodule;

        public FileModuleHelper FModule
        {
            get { return _fmodule; }
        }

        #endregion Fields
        /// <summary>
        /// Replaces any earlier helper with a new one built from the config paths, then passes
        /// maxBackupCount to InitTempSave.
        /// </summary>
        public void InitFileModule(List<string> configPath, int maxBackupCount)
        {
            _fmodule = new FileModuleHelper(configPath);
            _fmodule.InitTempSave(maxBackupCount);
        }

        public List<RecoverMessage> CheckRecoverTemp(string path = null)
        {
            return new List<RecoverMessage>();
        }

        /// <summary>
        /// Uses whichever loader is current, which a previous Load may have changed. Returns null
        /// when that loader gives no project for the path.
        /// </summary>
        public ProjectDevice GetDevices(string path)
        {
            var project = Project_Loader.Instance.CurrentProjectLoader.LoadContext(path);
            if (project == null) return null;
            return project.projectDevice;
        }

        /// <summary>
        /// Shared instance; each instance keeps its own changed-page list and its own handler
        /// subscription.
        /// </summary>
        public readonly static ProjectManager Ins = new ProjectManager();

        public HMIProject Load(string dir)
        {
            // Holding the changed-page lock blocks RegisterChangedPage on other threads for the
            // whole load. The list is cleared because page ids from the previous project no longer
            // apply.
            lock (((ICollection)ChangedPages).SyncRoot)
            {
                ChangedPages.Clear();
                // The handler is detached while loading so that page-change events raised while
                // the project is built are not recorded as edits.
                HMIBaseTool.Ins.RaisePropertyChanged -= BaseToolPageChanged;
                try
                {
                // LoadVersion gives 1 when no version file exists and -1 when reading it fails, so
                // a zero or negative value ends the load with null.
                var version = LoadVersion(dir);
                if (version <= 0) return null;
                // GetLoaderByVersion also makes this loader the current one in Project_Loader.
                var loader = Project_Loader.Instance.GetLoaderByVersion(version);    
                if (loader == null)
                    return null;
                var prj = loader.Load(dir);
                // Upgrade chain: a version-1 project, for example, goes through Convert of the
                // loaders for 2, 3 and so on up to HMIProject_V3.Version, each taking the previous
                // result. Versions with no loader are skipped. Each loader found becomes current
                // in turn, so the last one stays current for later saves.
                if (version < HMIProject_V3.Version)
                {
                    for (int i = version + 1; i <= HMIProject_V3.Version; i++)
                    {
                        var loaderNext = Project_Loader.Instance.GetLoaderByVersion(i);
                        if (loaderNext != null)
                        {
                            prj = loaderNext.Convert(prj);
                        }
                    }
                }
                GCHelper.GCManual();
                // Returns null when the final object is not an HMIProject.
                return prj as HMIProject;
                }
                finally
                {
                    // Runs on every exit, including the early null returns and exceptions. Because
                    // the handler is always removed first, it is attached once however many times
                    // Load runs.
                    HMIBaseTool.Ins.RaisePropertyChanged += BaseToolPageChanged;
                }
            }
        }

        /// <summary>
        /// Looks for ConstConfig.ContextFile inside the ConstConfig.ContextGroup folder under dir.
        /// A missing file counts as version 1, and any read error becomes -1, which Load treats as
        /// failure.
        /// </summary>
        internal int LoadVersion(string dir)
        {
            string verFile = System.IO.Path.Combine(dir, ConstConfig.ContextGroup, ConstConfig.ContextFile);
            int version = 1;
            if (System.IO.File.Exists(verFile))
            {
                try
                {
                    version = ReadVersionFromFile(verFile);
                }
                catch (Exception)
                {
                    return -1;
                }
            }
            return version;
        }

        /// <summary>
        /// Wraps any failure in a new Exception whose message is the localized text plus the
        /// original message; the original exception is not attached as the inner exception.
        /// </summary>
        public int ReadVersionFromFile(string path)
        {
            try
            {
                // Reads the integer stored under the key "Ver", passing 1 as the third argument.
                return JsonStringConvert.LoadContentByKey<int>(path, "Ver", 1);
            }
            catch (Exception ex)
            {
                throw new Exception(LanguageHelper.Ins.GetValueFromText("读取文件异常") + "！\n" + ex.Message);
            }
        }


        /// <summary>
        /// 新工程，工作目录为一个新的空目录
        /// </summary>
        public HMIProject NewProject()
        {
            // Without the file module, TemporaryPrjPath keeps its previous value, and the loaders
            // that write under that path keep using it.
            if (FModule != null)
            {
                HMIBaseTool.Ins.Env.TemporaryPrjPath = FModule.NewWorkPlace();
            }
            return HMIProject.New("");
        }

        private readonly static  object lockSaveobj = new object();
        /// <summary>
        /// 保存工程的接口
        /// </summary>
        public bool Save(object project, string path)
        {
            // The lock is static, so saves are serialized across all ProjectManager instances.
            lock (lockSaveobj)
            {
                // The loader writes first, and its result is returned only if the file module save
                // that follows succeeds.
                bool saved = Project_Loader.Instance.CurrentProjectLoader.Save(project, path);
                try
                {
                    // Only SaveFileException is caught here; other exceptions from either step
                    // reach the caller.
                    FModule.Save(path);
                }
                catch (SaveFileException ex)
                {
                    lastException = ex.ToString();
                    LoggingService.Error("保存文件出错", ex);
                    return false;
                }
                return saved;
            }
        }
        /// <summary>
        /// 保存当前正在编辑的页面到临时目录
        /// </summary>
        public bool SaveSinglePage(int pageID, HMIProject project)
        {
            // Loaders that do not implement ISaveSingleLoader save nothing here, and the method
            // still returns true.
            var loader = Project_Loader.Instance.CurrentProjectLoader as ISaveSingleLoader;
            if (loader != null)
            {
                loader.SaveSingle(project, pageID);
            }
            return true;
        }

        public void SetTempPath(string path)
        {
        }

        /// <summary>
        /// Holds the text of the latest error caught by Save or LoadSinglePage. It is never
        /// cleared, so it can describe an earlier failure.
        /// </summary>
        private string lastException = string.Empty;

        public string GetLastExceptions()
        {
            return lastException;
        }

        /// <summary>
        /// 从工作目录重新读入一个画面（PageScreens\画面号），替换工程中的同号画面
        /// </summary>
        public void LoadSinglePage(HMIProject project, int pageID)
        {
            // The page is read from the working directory, so it holds whatever was last written
            // into TemporaryPrjPath.
            string file = System.IO.Path.Combine(HMIBaseTool.Ins.Env.TemporaryPrjPath, "PageScreens", pageID.ToString());
            if (project == null || !System.IO.File.Exists(file)) return;
            try
            {
                Units.HMIWindow win = null;
                Project_Loader_V3.LoadByJson(ref win, file);
                if (win == null) return;
                // The window's own WinType selects the screen list and its WinId the key. The
                // indexer adds the window if the id is new and replaces the existing one
                // otherwise. A WinType outside the list throws, and the catch below reports it.
                project.Pages.Screens[(int)win.WinType][win.WinId] = win;
            }
            catch (Exception ex)
            {
                lastException = ex.ToString();
                LoggingService.Error("读取页面出错", ex);
            }
        }


        /// <summary>
        /// Ids of the pages changed since the last Load, each held once.
        /// </summary>
        readonly List<int> ChangedPages = new List<int>();

        #region 私有方法

        /// <summary>
        /// args.Info carries the page id; events with null args are ignored.
        /// </summary>
        void BaseToolPageChanged(object sender, IntEventArgs args)
        {
            if (args!=null)
            {
                RegisterChangedPage(args.Info);
            }
           
        }
        #endregion

        #region 页面修改管理
        /// <summary>
        /// 保存修改过的页面用于撤消
        /// </summary>
        /// <param name="winNo">新建页面的ID</param>
        /// <param name="isDelete">是否为删除操作</param>
        public void RegisterChangedPage(int winNo, bool isDelete = false)
        {
            // Same lock that Load holds, so no page is registered while a project is being loaded.
            lock (((ICollection)ChangedPages).SyncRoot)
            {
                //如果正在打开工程，不需要记录
                if (HMIBaseTool.Ins.IsLoadingPrj)
                {
                    return;
                }
                //如果正在处理克隆，不需要记录
                if (HMIBaseTool.Ins.IsDeepClone)
                {
                    return;
                }
                // Each id is kept once, so a page edited twice stays a single entry.
                if (!ChangedPages.Contains(winNo))
                {
                    ChangedPages.Add(winNo);
                }
                // A delete records the id but sends no change flag.
                if (!isDelete)
                {
                    SetChangeFlag(true, winNo);
                }
            }
        }

        /// <summary>
        /// Sends the cleared flag even when the id was not in the list.
        /// </summary>
        public void UnRegisterChangedPage(int winNo)
        {
            lock (((ICollection)ChangedPages).SyncRoot)
            {
                if (ChangedPages.Contains(winNo))
                {
                    // Removes every occurrence, although registering keeps at most one.
                    ChangedPages.RemoveAll(t => t == winNo);
                }
                SetChangeFlag(false, winNo);
            }
        }

        private void SetChangeFlag(bool flag, int winNo)
        {
            // Only recipients registered with the "SetPageChangeFlag" token receive this message.
            Messenger.Default.Send(new PageChangeMsg(flag, winNo), "SetPageChangeFlag");
        }
        /// <summary>
        /// 检验页面是否在change队列里面
        /// </summary>
        /// <param name="winNo">查询变量</param>
        /// <returns>如果包含返回true,否则返回false</returns>
        public bool CheckChangedPage(int winNo)
        {
            // Any exception while reading the list is logged and reported as "not changed".
            try
            {
                if (ChangedPages.Count > 0 && ChangedPages.Contains(winNo))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex);
                return false;
            }
        }

        public IList<int> GetChangedPages()
        {
            // Returns the list itself, not a copy, so callers see later registrations and
            // removals.
            return ChangedPages;
        }
        #endregion
    }
}
