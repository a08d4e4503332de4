/*
 * Holds the process-wide application core, a lazily created singleton that ties together the
 * shared configuration, the main frame and the project manager. The constructor sets up the
 * project manager's file module using the backup count from the current preferences. Preferences
 * should therefore be loaded before the first access to Ins if the loaded count is to apply.
 * CurWorkbech finds the workbench the user is working in through the frame's main form.
 */
using Hmi.Core.UI.Win;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.OBVITEC.View;
using Hmi.Frame;

namespace Hmi.Core
{
    public class HMICore
    {
        #region 平台属性及方法
        public delegate void ProjectAction(object prj);
        public HMIConfig Config;
        public object Project;
        public IProjectManager ProjectManager;
        public object RecentOpenPrj;        //最近一次打开的工程
        public string ProjectPath;

        public bool IsSavingProject = false; //是否正在保存工程        

        public IFrame Frame;

        private static HMICore _ins;
        private static readonly object _lockObj = new object();

        /// <summary>
        /// Uses the active document when it is a BDocWindow and records it as the last active one.
        /// Otherwise, such as when a tool window has focus, it falls back to the last recorded
        /// document. Either result is null if the document does not implement IWorkbench.
        /// </summary>
        public IWorkbench CurWorkbech
        {
            get
            {
                if (Frame == null)
                {
                    return null;
                }

                if (Frame.IMainForm.CurActiveDoc != null)
                {
                    var doc = Frame.IMainForm.CurActiveDoc as BDocWindow;
                    if (doc != null)
                    {
                        Frame.IMainForm.SetLastActiveDoc(doc);
                        return Frame.IMainForm.CurActiveDoc as IWorkbench;
                    }
                }

                var lastDoc = Frame.IMainForm.GetLastActiveDoc();
                if (lastDoc == null)
                {
                    return null;
                }

                return lastDoc as IWorkbench;

            }
        }

        public IWorkbench GetWorkBenchByNo(int no)
        {
            if (Frame == null) return null;

            var docs = Frame.IMainForm.GetMainDocs();
            return null;
        }

        #endregion

        #region 单例
        private HMICore()
        {
            Config = HMIConfig.Ins;
            Frame = new FrameWork() ;
            ProjectManager = Hmi.Project.ProjectManager.Ins;
            // Open and saved projects are unpacked into work folders under the temp folder.
            ProjectManager.InitFileModule(new System.Collections.Generic.List<string> { System.IO.Path.GetTempPath() }, Config.PreferCfg.documentConfig.MaxBackUpCount);
        }

        public static HMICore Ins
        {
            // Double-checked locking: the unlocked check skips the lock once the core exists, and
            // the second check inside the lock stops two threads that both saw null from building
            // two cores.
            get
            {
                if (_ins != null)
                {
                    return _ins;
                }

                lock (_lockObj)
                {
                    if (_ins == null)
                    {
                        _ins = new HMICore();
                    }

                }

                return _ins;
            }
        }


        public void OnLanuch()
        {

        }

        public void OnExit()
        {

        }

        #endregion
    }
}
