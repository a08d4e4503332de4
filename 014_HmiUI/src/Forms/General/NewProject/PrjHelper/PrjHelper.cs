/*
 * Drives the editor's project life cycle from one shared instance: saving (normal, save-as,
 * encrypted, and automatic backup), opening (from a file dialog, a drag-drop, a recent-file menu
 * item or a temporary file), and the upgrade passes run on a project right after it is loaded.
 * Saves flow SetSaveConfig → SaveProject → SaveProjectWithoutWait, handing the chosen target
 * through the private path field, which each save clears again in its finally block. Opens run
 * OpenProjectByPath under a waiting form, install the project, and run VersionConvert while
 * Info.FmtVer still holds the loaded format version; only after that is the current application
 * version stamped. SaveProject and TimeSave share UIHelper's ManualResetEventSlim as a gate.
 * ConstValueBase.IsCancelCloseProject carries a user's cancel, or a failed save, back to whoever
 * started a close or open.
 */
using FileModule;
using Hmi.BaseTool;
using Hmi.BaseTool.Services.Config;
using Hmi.Core;
using static Hmi.Frame.AppEvents;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Enums;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.Project.VerConvert.ProjectLoader;
using Hmi.UI.Forms.General.NewProject.Prj;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Hmi.OBVITEC.Tool;
using Hmi.OBVITEC.Core.Shape;
using System.IO;
using System.Diagnostics;
using Hmi.Core.Tool;
using System.Threading;
using Hmi.Frame;
using System.Reflection;
using Hmi.UI.Properties;
using System.Text.RegularExpressions;
using Hmi.Project.Units;
using System.Drawing;
using System.IO.Compression;
using Newtonsoft.Json;

namespace Hmi.UI.Forms.General.NewProject.PrjHelper
{
    /// <summary>
    /// The constructor is private, so the static Ins instance is the only one, and its fields
    /// (path, fontSizeCollection, the two locks) are shared by every caller.
    /// </summary>
    public class PrjHelper
    {
        public FrmWaiting SaveFrmWaiting;
        public FrmWaiting OpenFrmWaiting;
        /// <summary>
        /// Asks for a password and stores it as the project's PrjPwd, then raises
        /// OnPrjEncryptChangedHandler(true), which the constructor's subscription turns into
        /// Setting.IsEncrypt = true. Nothing is written to disk here; the next save sees IsEncrypt
        /// differ from LoadedEncrypt and so asks for a *.xep target. Returns false with the project
        /// untouched when no project is open or the dialog is not confirmed.
        /// </summary>
        public bool Encrypt()
        {
           if (UIHelper.Ins.Project == null) return false;
            string password = string.Empty;
            bool bSucceeded = ShowPasswordWin(ref password);
            if (!bSucceeded)
                return false;
            UIHelper.Ins.Project.Setting.PrjPwd = password;
            GlobalAction.Ins.OnPrjEncryptChangedHandler(true);
            return true;
        }

        /// <summary>
        /// Writes a plain copy of a project that was loaded encrypted. It goes on only when the
        /// value from the password dialog equals the stored PrjPwd; a dialog closed without OK
        /// yields an empty string, which fails that check whenever PrjPwd is set. The password is
        /// cleared and IsEncrypt set to false before SetSaveConfig, so that the mismatch with
        /// LoadedEncrypt opens the plain save dialog.
        /// </summary>
        public void Dencrypt()
        {
            if (UIHelper.Ins.Project == null)
                return;
            if (!UIHelper.Ins.Project.Setting.LoadedEncrypt)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("当前工程不是加密工程"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string pwd = ShowPasswordWinNotSetPrj();
            if (!UIHelper.Ins.Project.Setting.PrjPwd.Equals(pwd))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入的密码错误"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                UIHelper.Ins.Project.Setting.PrjPwd = string.Empty;
                GlobalAction.Ins.OnPrjEncryptChangedHandler(false);
                if (!SetSaveConfig())
                {
                    UIHelper.Ins.Project.Setting.PrjPwd = pwd;
                    return;
                }
                SaveProject();
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("解密完成,要查看解密后的工程,请打开刚才保存的工程。"));
                // The password goes back on the project that is still open, so the session keeps
                // editing the encrypted project. The plain file is seen only by opening it, as the
                // message tells the user.
                UIHelper.Ins.Project.Setting.PrjPwd = pwd;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns the dialog's PwdMd5 on OK and an empty string otherwise, without writing
        /// anything to the project.
        /// </summary>
        private string ShowPasswordWinNotSetPrj()
        {
            var frm = new PwdFrm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                return frm.PwdMd5;
            }

            return string.Empty;
        }

        /// <summary>
        /// Target chosen by SetSaveConfig for the next SaveProjectWithoutWait; empty means the
        /// project's own path. It is cleared after every save, so SetSaveConfig has to run right
        /// before the save it is meant for.
        /// </summary>
        private string path = string.Empty;

        /// <summary>
        /// Runs once, when Ins is created. The drag handlers are attached only if the main form
        /// exists at that moment, and the backup handler only if ProjectManager exists; a form or
        /// manager created later gets no subscription from here.
        /// </summary>
        private PrjHelper()
        {
            if (HMICore.Ins.Frame.IMainForm.MForm != null)
            {
                HMICore.Ins.Frame.IMainForm.MForm.DragEnter += MainForm_DragEnter;
                HMICore.Ins.Frame.IMainForm.MForm.DragDrop += MainForm_DragDrop;
            }

            if (HMICore.Ins.ProjectManager != null)
            {
                HMICore.Ins.ProjectManager.FModule.SaveProject += FModule_SaveProject;
            }
            // Encrypt and Dencrypt announce the change; the project's flag then picks the save
            // dialog (*.xep or *.xjp) and is saved with it.
            GlobalAction.Ins.OnPrjEncryptChangedHandler += isEncrypt => UIHelper.Ins.Project.Setting.IsEncrypt = isEncrypt;
            // An edit on a page marks the project changed, so that Save writes it.
            GlobalAction.Ins.OnPrjEditHandler += edited => ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(edited);
            // So does a page added or changed in the project tree (ProjectManager.RegisterChangedPage).
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<Hmi.Tool.Tool.Messenger.PageChangeMsg>(this, "SetPageChangeFlag", msg =>
            {
                if (msg.ChangeFlag) ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
            });
        }

        /// <summary>
        /// Handles the file module's SaveProject event as an automatic backup, with
        /// IsAutomaticBackup raised around the save so code that reads it can tell a backup from a
        /// user save. It calls SaveProjectWithoutWait directly, so it skips the
        /// ManualResetEventSlim gate but still serializes with other saves on saveLock. The flag is
        /// always lowered again, because SaveProjectWithoutWait catches its own exceptions.
        /// </summary>
        private void FModule_SaveProject(object sender, EventArgs e)
        {
            LoggingService.Info(string.Format("[{0}] {1}", DateTime.Now.ToLongTimeString(), LanguageHelper.Ins.GetValueFromText("开始自动备份")));
            HMIBaseTool.Ins.IsAutomaticBackup = true;
            SaveProjectWithoutWait();
            HMIBaseTool.Ins.IsAutomaticBackup = false;
            LoggingService.Info(string.Format("[{0}] {1}", DateTime.Now.ToLongTimeString(), LanguageHelper.Ins.GetValueFromText("自动备份完成")));
        }

        /// <summary>
        /// Chooses the target for the next save and stores it in path. It returns false only when
        /// no project is open, or when the dialog is cancelled or left blank. A dialog appears when
        /// the encryption state will change (IsEncrypt differs from LoadedEncrypt), when isSaveAs
        /// is set, or when the project has no path yet; otherwise the current Info.Path is reused.
        /// Example: after Encrypt, a plain project has IsEncrypt true and LoadedEncrypt false, so
        /// even an ordinary Save opens the *.xep dialog.
        /// </summary>
        public bool SetSaveConfig(bool isSaveAs = false)
        {
            // Reset first, so a cancelled dialog leaves no stale target for SaveProjectWithoutWait
            // to pick up.
            path = string.Empty;
            if (UIHelper.Ins.Project == null)
                return false;
            bool isShowSaveAs = UIHelper.Ins.Project.Setting.IsEncrypt != UIHelper.Ins.Project.Setting.LoadedEncrypt || isSaveAs
                                || string.IsNullOrWhiteSpace(UIHelper.Ins.Project.Info.Path);
            LoggingService.Info(String.Format("..SetSaveConfig isShowSaveAs:{0},Path:{1}", isShowSaveAs, string.IsNullOrWhiteSpace(UIHelper.Ins.Project.Info.Path) ? "NULL" : UIHelper.Ins.Project.Info.Path));
            if (isShowSaveAs)
            {
                string projectsavepath;
                // The dialog follows the state the file is about to be written in, not the state
                // it was loaded in.
                if (UIHelper.Ins.Project.Setting.IsEncrypt)
                {
                    projectsavepath = GetPrjEncryptSavePath();
                }
                else
                {
                    projectsavepath = GetPrjSavePath();
                }

                if (string.IsNullOrEmpty(projectsavepath))
                    return false;
                path = projectsavepath;
            }
            else
            {
                path = UIHelper.Ins.Project.Info.Path;
            }
            return true;            
        }

        /// <summary>
        /// 保存工程
        /// </summary>
        public bool SaveProject()
        {
            try
            {
                UIHelper.Ins.ManualResetEventSlim.Wait();
                UIHelper.Ins.ManualResetEventSlim.Reset();
                return SaveProjectWithoutWait();
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                UIHelper.Ins.ManualResetEventSlim.Set();
            }
        }       

        /// <summary>
        /// Serializes SaveProjectWithoutWait between the gated SaveProject path and the ungated
        /// automatic backup from FModule_SaveProject.
        /// </summary>
        private readonly object saveLock = new object();

        /// <summary>
        /// Performs the save and returns whether ProjectManager.Save succeeded. It also returns
        /// true, without writing, when the project is unedited and the target is its own file. The
        /// target is chosen in this order: a value left in path by SetSaveConfig, then the
        /// project's own path, and only when both are blank does SetSaveConfig get to show a
        /// dialog.
        /// </summary>
        private bool SaveProjectWithoutWait()
        {
            try
            {
                lock (saveLock)
                {
                    HMICore.Ins.IsSavingProject = true;
                    if (string.IsNullOrEmpty(path))
                    {
                        path = UIHelper.Ins.Project.Info.Path;
                    }
                    if (string.IsNullOrWhiteSpace(path))
                    {
                        SetSaveConfig();
                    }
                    // Skipping applies only to the project's own file: a save-as or encrypted save
                    // to another path always writes, even when nothing was edited.
                    if (!UIHelper.Ins.Project.Setting.IsPrjEdited && path == UIHelper.Ins.Project.Info.Path)                     
                        return true;               

                    //保存路径
                    SaveRecentlyOpen(path);
                    // Drive names are the first character of each path, so D:\a\b.xjp gives D. A
                    // save path beginning with \\ is a network share whose first character is no
                    // drive letter, so only the workplace drive is checked for it.
                    var drivenameF1 = HMICore.Ins.ProjectManager.FModule.WorkPlacePath[0].ToString();
                    var drivenameS1 = path[0].ToString();

                    var workplaceenough = CheckDriveSpace(drivenameF1);
                    var saveplaceenough = path.StartsWith(@"\\") || CheckDriveSpace(drivenameS1);
                    // Either drive at or under the 100 MB limit of CheckDriveSpace stops the save
                    // before anything is written; when both are short, the message names the
                    // workplace drive.
                    if (!workplaceenough || !saveplaceenough)
                    {
                        string tipdrivename = !workplaceenough ? drivenameF1 : drivenameS1;
                        MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("磁盘{0}空间不足，请清理空间后再试。"), tipdrivename));
                        return false;
                    }
                    HMIBaseTool.Ins.SaveComplieFlag = false;

                    HMIService.Logging.Info("开始保存");
                    // BeforeProjectSaving learns whether the file is written encrypted from
                    // IsEncrypt, not from how the project was loaded.
                    if (HMICore.Ins.Frame.Events.BeforeProjectSaving != null)
                        HMICore.Ins.Frame.Events.BeforeProjectSaving(this, new SaveProjectEventArgs() { IsEncrypt = UIHelper.Ins.Project.Setting.IsEncrypt });
                    var ret = HMICore.Ins.ProjectManager.Save(UIHelper.Ins.Project, path);
                    if (!ret)
                    {
                        HMICore.Ins.Frame.Events.AddOutputWinLogEvent(LanguageHelper.Ins.GetValueFromText("保存失败"));
                        // A failed save sets IsCancelCloseProject, so a close or open that
                        // prompted this save can stop instead of dropping the project.
                        ConstValueBase.IsCancelCloseProject = true;
                    }
                    else
                    {
                        if (UIHelper.Ins.Project != null)
                        {
                            UIHelper.Ins.Project.Setting.IsPrjEdited = false; // saved: closing asks no more
                            // A project without a path adopts the target. Info.Path moves to the
                            // new file only when the extensions match, releasing the lock on the
                            // old file first. So after an encrypted save of a *.xjp project to
                            // *.xep, or a plain copy from Dencrypt, the session keeps editing the
                            // original file.
                            if(string.IsNullOrWhiteSpace(UIHelper.Ins.Project.Info.Path)) UIHelper.Ins.Project.Info.Path = path;
                            if (Path.GetExtension(UIHelper.Ins.Project.Info.Path) == Path.GetExtension(path))
                            {
                                Hmi.BaseTool.FileLockHelper.Instance.UnLock(UIHelper.Ins.Project.Info.Path);
                                UIHelper.Ins.Project.Info.Path = path;
                            }
                        }
                    }
                    return ret;
                }
            }
            catch (Exception e)
            {
                LoggingService.Error("工程保存异常：" + e.Message);
                return false;
            }
            finally
            {
                // Runs even when the save was skipped or failed; clearing path here makes the next
                // save start from the project's own path again.
                if (HMICore.Ins.Frame.Events.AfterProjectSaving != null)
                    if (UIHelper.Ins.Project != null)
                        HMICore.Ins.Frame.Events.AfterProjectSaving(this, new SaveProjectEventArgs() { IsEncrypt = UIHelper.Ins.Project.Setting.IsEncrypt });
                path = string.Empty;                
                HMICore.Ins.IsSavingProject = false;
            }
        }

        /// <summary>
        /// Returns true only when the drive has more than 100 MB free: 100 * 1024 * 1024 =
        /// 104,857,600 bytes, and exactly that amount already counts as too little. An empty name,
        /// or an ArgumentException from the free-space query, also counts as not enough and so
        /// blocks the save.
        /// </summary>
        private bool CheckDriveSpace(string drivename)
        {

            try
            {
                if (string.IsNullOrEmpty(drivename))
                {
                    return false;
                }

                //检查磁盘空间是否足够,不允许小于100M
                long len = FileModule.FileHelper.GetAvailableFreeSpace(drivename);

                long limitlen = (long)100 * 1024 * 1024;

                if (len <= limitlen)
                {
                    return false;
                }
                return true;
            }
            catch (ArgumentException e)
            {
                LoggingService.Error("工程保存验证驱动器空间出错：输入的驱动器名不合法" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Returns the MD5 hash of the project file on disk, or an empty string when the project
        /// has no path. It passes the same ManualResetEventSlim gate as SaveProject, so the file is
        /// not hashed while a SaveProject call is writing it.
        /// </summary>
        public string TimeSave()
        {
            try
            {
                UIHelper.Ins.ManualResetEventSlim.Wait();
                UIHelper.Ins.ManualResetEventSlim.Reset();

                if (string.IsNullOrEmpty(UIHelper.Ins.Project.Info.Path))
                {
                    return string.Empty;
                }

                return DotNet.Utilities.DEncrypt.GetMD5StringFromFile(UIHelper.Ins.Project.Info.Path);
            }
            finally
            {
                UIHelper.Ins.ManualResetEventSlim.Set();
            }
        }

        /// <summary>
        /// Unlike ShowPasswordWinNotSetPrj, this also writes the dialog's PwdMd5 into the project's
        /// PrjPwd on OK, and hands the same value back through the ref parameter.
        /// </summary>
        private bool ShowPasswordWin(ref string pwd)
        {
            var frm = new PwdFrm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                pwd = frm.PwdMd5;
                UIHelper.Ins.Project.Setting.PrjPwd = pwd;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the save target to the recent-projects list in user configuration, at most once per
        /// path under exact, case-sensitive string equality. The list object is cached in
        /// HMICore.Ins.RecentOpenPrj, and the whole list is written back under the HisPrj key after
        /// every save.
        /// </summary>
        private void SaveRecentlyOpen(string path)
        {
            // Nothing loads the list at the start: the first save reads the one it stored before.
            HisPrj hisPrj = (HisPrj)(HMICore.Ins.RecentOpenPrj ?? (HMICore.Ins.RecentOpenPrj = new XConfigImple().GetUser("HisPrj", new HisPrj())));

            //精确查找 path  
            var isContained = hisPrj.HisPrjPaths.Find(t => t == path);
            if (!string.IsNullOrEmpty(isContained))
            {
                isContained = path;
            }
            else
            {
                hisPrj.HisPrjPaths.Add(path);
            }

            XConfigImple m_cfg = new XConfigImple();
            m_cfg.SetUser<HisPrj>("HisPrj", hisPrj);
            m_cfg.SaveUser<string>("HisPrj");
        }

        /// <summary>
        /// Asks before a close only when the project is edited or has no file on disk
        /// (BeforeCloseCheck). Yes returns true and No returns false. Cancel also returns false but
        /// sets IsCancelCloseProject so the caller can stop. With nothing to save it returns false
        /// without a prompt.
        /// </summary>
        private bool WarnSavePrjMsg()
        {
            if (UIHelper.Ins.Project.Setting.IsPrjEdited || BeforeCloseCheck())
            {
                var res = MessageBox.Show(LanguageHelper.Ins.GetValueFromText("工程已经修改，是否保存"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (res == DialogResult.Cancel)
                {
                    ConstValueBase.IsCancelCloseProject = true;
                }
                return res == DialogResult.Yes;
            }

            return false;
        }

        /// <summary>
        /// True when the project has never been saved or its file no longer exists, so closing
        /// without a save would lose the work.
        /// </summary>
        private bool BeforeCloseCheck()
        {
            if (string.IsNullOrEmpty(UIHelper.Ins.Project.Info.Path))
            {
                return true;
            }

            if (!File.Exists(UIHelper.Ins.Project.Info.Path))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Calls the public static Clear of MacroMapHelper by reflection, found by assembly and
        /// type name through ReflectHelper. If the type or the method is not found it does nothing,
        /// so a renamed type fails silently.
        /// </summary>
        public void ClearMacroMapList()
        {
            var type = ReflectHelper.GetType("Hmi.Units.Component", "Hmi.Units.Component.Macro.MacroMapHelper");
            if (type != null)
            {
                var method = type.GetMethod("Clear", BindingFlags.Public | BindingFlags.Static);
                if (method != null)
                {
                    method.Invoke(null, null);
                }
            }
        }

        /// <summary>
        /// Runs the save prompt and acts on the answer. On Yes it makes sure a target exists, since
        /// path is normally empty after the previous save's finally block; a cancelled save dialog
        /// sets IsCancelCloseProject and returns false. On No or Cancel the ChangeFlag of every
        /// BDockContent window is cleared so they do not ask again, and the macro map is cleared
        /// only on No, since Cancel has set IsCancelCloseProject.
        /// </summary>
        private bool WarnSavePrj()
        {
            if (WarnSavePrjMsg())
            {
                if (string.IsNullOrEmpty(path))
                {
                    // SetSaveConfig returns true without a dialog when the project has a path and
                    // its encryption state is unchanged, so this only prompts for new or
                    // re-encrypted projects.
                    if (Ins.SetSaveConfig())
                    {
                        ClearMacroMapList();
                        return SaveProject();
                    }
                    else
                    {
                        ConstValueBase.IsCancelCloseProject = true;
                        return false;
                    }
                }

                ClearMacroMapList();
                return SaveProject();
            }
            else
            {
                HMICore.Ins.Frame.IMainForm.EachWin(iwin =>
                {
                    if (iwin is BDockContent win)
                    {
                        win.ChangeFlag = false;
                    }
                });
                if (!ConstValueBase.IsCancelCloseProject)
                {
                    ClearMacroMapList();
                }
                return false;
            }
        }

        /// <summary>
        /// Public entry for the save-before-close prompt. Callers read
        /// ConstValueBase.IsCancelCloseProject afterwards to learn whether the user cancelled or
        /// the save failed, as MainForm_DragDrop does.
        /// </summary>
        public void SavePrj()
        {
            if (UIHelper.Ins.Project == null)
                return;
            Ins.WarnSavePrj();
        }

        /// <summary>
        /// Shows the plain save dialog and returns the chosen file, or an empty string when the
        /// dialog is cancelled or the name is blank; SetSaveConfig treats both as a cancel.
        /// Exceptions are logged and rethrown to the caller.
        /// </summary>
        private string GetPrjSavePath()
        {
            try
            {
                string savepath = String.Empty;
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Filter = "HMI file(*.xjp)|*.xjp|HMITmp(*.xjtmp)|*.xjtmp";
                fileDialog.FilterIndex = 0;
                fileDialog.RestoreDirectory = true;
                fileDialog.Title = LanguageHelper.Ins.GetValueFromText("保存工程");
                fileDialog.FileName = "工程.xjp";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (fileDialog.FileName.Trim() == "")
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入要保存的文件名"), LanguageHelper.Ins.GetValueFromText("提示"));
                    }
                    else
                    {
                        savepath = fileDialog.FileName;
                    }
                }
                return savepath;
            }
            catch (Exception e)
            {
                LoggingService.Error(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Works like GetPrjSavePath but for *.xep, with one more rule: choosing the project's
        /// current file is refused with a message and returns an empty string, which SetSaveConfig
        /// reports as a cancel.
        /// </summary>
        private string GetPrjEncryptSavePath()
        {
            string savepath = string.Empty;
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "HMI Encrypt file(*.xep)|*.xep";
            fileDialog.FilterIndex = 0;
            fileDialog.RestoreDirectory = true;
            fileDialog.Title = LanguageHelper.Ins.GetValueFromText("加密保存工程");
            fileDialog.FileName = "工程.xep";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                if (fileDialog.FileName.Trim() == "")
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入要保存的文件名"), LanguageHelper.Ins.GetValueFromText("提示"));
                }
                else if (fileDialog.FileName == UIHelper.Ins.Project.Info.Path)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请勿覆盖未加密工程"));
                }
                else
                {
                    savepath = fileDialog.FileName;
                }
            }
            return savepath;
        }

        /// <summary>
        /// Lets the user pick an existing *.xjp or *.xep file and passes it to
        /// OpenProjectAsyncAfterOk; closing the dialog without OK does nothing.
        /// </summary>
        public void OpenProjectAsync()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = LanguageHelper.Ins.GetValueFromText("打开(Open)");
            fileDialog.Filter = "HMI file(*.xjp)|*.xjp|HMI Encrypt file(*.xep)|*.xep";
            fileDialog.FilterIndex = 0;
            fileDialog.RestoreDirectory = true;
            fileDialog.ValidateNames = true;
            fileDialog.CheckFileExists = true;
            fileDialog.CheckPathExists = true;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                OpenProjectAsyncAfterOk(fileDialog.FileName);
            }
        }

        /// <summary>
        /// Opens the given file as the current project. Once CheckProjectPath passes,
        /// OnProjectClose is raised for the project still open, and OpenProjectByPath loads the
        /// file behind the waiting form; a null result means the user has already been told why.
        /// Device types are then realigned with the protocol database, the project is installed in
        /// UIHelper and ProjectControl, and the upgrade passes run. Being async void, it returns no
        /// task, so exceptions after the await do not reach the caller.
        /// </summary>
        public async void OpenProjectAsyncAfterOk(string fileName)
        {
            string checkmessaage;
            if (!CheckProjectPath(fileName, out checkmessaage))
            {
                MessageBox.Show(checkmessaage, LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            if (UIHelper.Ins.Project != null)
            {
                if (UIHelper.Ins.Frame.Events.OnProjectClose != null)
                    UIHelper.Ins.Frame.Events.OnProjectClose(this, new ProjectEventArgs(UIHelper.Ins.Project, UIHelper.Ins.Project.Setting.IsEncrypt));
            }
            var prj = await UIHelper.Ins.WaittingFormCaller.RunWaittingTaskAsync(OpenProjectByPath, LanguageHelper.Ins.GetValueFromText("正在打开中"), fileName);
            if (prj == null)
                return;
            ProjectDataBase projectDataBase = new ProjectDataBase();
            // Each device's DevType is replaced by the type the database gives its ProtocolId, so
            // a stored type that no longer fits the protocol is corrected on every open.
            foreach (var dev in prj.projectDevice.Devs.Values)
            {
                string type = projectDataBase.GetDeviceTypeByProtocol(dev.ProtocolId);
                if (type != dev.DevType)
                {
                    dev.DevType = type;
                }
            }
            if (prj != null)
            {
                UIHelper.Ins.Project = prj;
                // ProjectControl.Instance must point at the new project before
                // HandleDatavarInfoDbid and VersionConvert run, because they read the project
                // through it.
                ProjectControl.SetInstance(prj);
                UIHelper.Ins.UpdateRegMax();
                this.HandleDatavarInfoDbid();
                this.VersionConvert();
                // The stamp must come after VersionConvert: each pass there compares FmtVer with
                // its own threshold, and the current version would make it skip.
                prj.Info.FmtVer = ConvertHelper.GetAppVersion(ConstValue.AppVersion);
                FillProjectLanguage(prj);
                ProjectDataBase pdb = new ProjectDataBase();
                UIHelper.Ins.Project.Setting.Features = pdb.GetFeatureByModel(prj.Setting.SelSeries.ScreenModel);

                if (HMICore.Ins.Frame.Events.OnProjectOpen != null)
                    HMICore.Ins.Frame.Events.OnProjectOpen(this, new ProjectEventArgs(UIHelper.Ins.Project, UIHelper.Ins.Project.Setting.IsEncrypt,ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.AlarmOperation)));
                HMIApp.Ins.Core.Frame.IMainForm.OtherInfoStatus(prj.Setting.SelSeries.ScreenModel);
                // The first argument is true when any network port description of the selected
                // series is not empty.
                HMIApp.Ins.Core.Frame.IMainForm.IPAddrShown(prj.Setting.SelSeries.HmiPortDesc.NetDesc.Values.ToList().Find(t => !t.IsEmpty) != null, prj.projectDevice.LocalNet.IsAuto, prj.projectDevice.LocalNet.IpAddr);
                // Devices are grouped by communication port name, and those without one are left
                // out. Example: two devices on COM1 and one on COM2 give COM1 → both DevTypeCE
                // values and COM2 → one, which PLCDevShown receives.
                var devs = (prj.projectDevice.Devs.Values.Where(t => !string.IsNullOrEmpty(t.CommName))).GroupBy(dev => dev.CommName).ToDictionary(p => p.Key, p => p.ToList());
                var desc = devs.ToDictionary(t => t.Key, t => t.Value.Select(n => n.DevTypeCE).ToList());
                HMIApp.Ins.Core.Frame.IMainForm.PLCDevShown(desc);
                HMICore.Ins.Frame.IMainForm.BindFontSizeCollection(prj.Info.FontUnit);
            }
        }

        /// <summary>
        /// Records the UI language the project is opened in. Only a change of CurrentLanguage
        /// refreshes the lower-computer texts; a different CreateLanguage on its own is just
        /// logged. Example: a project created in one language and both last and now opened in
        /// another writes the log line but refills nothing, because CurrentLanguage already
        /// matches.
        /// </summary>
        public void FillProjectLanguage(HMIProject prj)
        {
            if (prj.LanguagerInfo == null)
            {
                prj.LanguagerInfo = new ProjectLanguager();
            }
            string lng = LanguageHelper.Ins.GetLanguage();
            if (prj.LanguagerInfo.CreateLanguage != lng || prj.LanguagerInfo.CurrentLanguage != lng)
            {
                LoggingService.Info($"工程创建时软件使用语言{prj.LanguagerInfo.CreateLanguage},上次被打开时软件使用语言{prj.LanguagerInfo.CurrentLanguage},当前软件语言{lng}");
                if (prj.LanguagerInfo.CurrentLanguage != lng)
                {
                    prj.LanguagerInfo.CurrentLanguage = lng;
                    FillLanguageForLC(prj);
                }
            }
        }

        /// <summary>
        /// Fills LanguageDisplayForLowerComputer with the two fixed keys, translated into the
        /// current UI language. Existing values under those keys are overwritten, and other keys
        /// are left alone.
        /// </summary>
        public void FillLanguageForLC(HMIProject prj)
        {
            if (prj.LanguagerInfo == null)
            {
                prj.LanguagerInfo = new ProjectLanguager();
            }
            if (prj.LanguagerInfo.LanguageDisplayForLowerComputer == null)
            {
                prj.LanguagerInfo.LanguageDisplayForLowerComputer = new Dictionary<string, string>();
            }

            Dictionary<string, string> fields = new Dictionary<string, string>()
            {
                { "DongleEjectText", "未检测到加密狗，程序运行两小时后自动退出" },
                { "DongleTip", "提示" },
            };
            foreach (var item in fields)
            {
                string key = item.Key;
                string value = LanguageHelper.Ins.GetValueFromText(item.Value);
                if (!prj.LanguagerInfo.LanguageDisplayForLowerComputer.ContainsKey(key))
                {
                    prj.LanguagerInfo.LanguageDisplayForLowerComputer.Add(key, value);
                }
                else
                {
                    prj.LanguagerInfo.LanguageDisplayForLowerComputer[key] = value;
                }
            }
        }

        /// <summary>
        /// Looks only at the first dropped file and allows the drop only when its extension equals
        /// ConstValueBase.ExtensionName, ignoring case. A file with EncryptExtensionName is refused
        /// here, although CheckProjectPath would accept it.
        /// </summary>
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            string path = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            string extension = Path.GetExtension(path);
            if (string.Compare(extension, ConstValueBase.ExtensionName, true) == 0)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Offers to save the current project first. If that prompt was cancelled or the save
        /// failed, the flag is reset so it does not affect the next close, and the drop is
        /// abandoned; otherwise the first dropped file is opened.
        /// </summary>
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            SavePrj();
            if (ConstValueBase.IsCancelCloseProject)
            {
                ConstValueBase.IsCancelCloseProject = false;
                return;
            }
            string path = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            OpenProjectAsyncAfterOk(path);
        }

        /// <summary>
        /// Keeps two OpenProjectByPath calls from loading into the shared workplace at the same
        /// time.
        /// </summary>
        private readonly object openlockobj = new object();

        /// <summary>
        /// Loads a project file and returns it, or returns null after telling the user why. The
        /// file module opens the file, the file is locked, and the project is loaded from the
        /// module's WorkPlacePath, which also becomes TemporaryPrjPath. Each failure after the lock
        /// releases it again: a null load, a format newer than this application, an IOException or
        /// InvalidDataException (both reported as a damaged file). Any other exception is logged
        /// and rethrown. IsLoadingPrj is reset in finally however the method exits.
        /// </summary>
        private HMIProject OpenProjectByPath(string path)
        {
            try
            {
                lock (openlockobj)
                {
                    if (!File.Exists(path))
                    {
                        MessageBox.Show($"{LanguageHelper.Ins.GetValueFromText("文件夹")}{path}{LanguageHelper.Ins.GetValueFromText("不存在,打开失败。")}", LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    }
                    HMICore.Ins.ProjectManager.FModule.Open(path);
                    UIHelper.Ins.ProjectLockHelper.Lock(path);
                    HMIBaseTool.Ins.Env.TemporaryPrjPath = HMICore.Ins.ProjectManager.FModule.WorkPlacePath;
                    HMIProject prj = HMICore.Ins.ProjectManager.Load(HMIBaseTool.Ins.Env.TemporaryPrjPath);
                    if (prj == null)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("工程打开失败"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        UIHelper.Ins.ProjectLockHelper.UnLock(path);
                        return null;
                    }
                    // Example: if this application's version converts to 20300 and the project's
                    // FmtVer is 20400, IsProjectAvailable is false and the open is refused; an
                    // equal or older format passes.
                    if (!IsProjectAvailable(ConstValue.AppVersion, prj.Info.FmtVer))
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("软件版本过低无法打开工程"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        UIHelper.Ins.ProjectLockHelper.UnLock(path);
                        return null;
                    }
                    prj.Info.Path = path;
                    // CallCloseOpenFrmWaitting marshals onto the main form's thread, so the
                    // waiting form can be closed from within the waiting task.
                    CallCloseOpenFrmWaitting();

                    var projectDb = new ProjectDataBase();
                    prj.Setting.Features = projectDb.GetFeatureByModel(prj.Setting.SelSeries.ScreenModel);
                    return prj;
                }
            }
            catch (IOException iae)
            {
                CallCloseOpenFrmWaitting();
                LoggingService.Error("工程文件错误" + iae.ToString());
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("工程文件打开错误，请检查工程文件是否损坏。"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                UIHelper.Ins.ProjectLockHelper.UnLock(path);
            }
            catch (InvalidDataException)
            {
                CallCloseOpenFrmWaitting();
                LoggingService.Error(LanguageHelper.Ins.GetValueFromText("工程文件错误"));
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("工程文件打开错误，请检查工程文件是否损坏。"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                UIHelper.Ins.ProjectLockHelper.UnLock(path);
            }
            catch (Exception oe)
            {
                CallCloseOpenFrmWaitting();
                LoggingService.Error(LanguageHelper.Ins.GetValueFromText("工程打开异常") + oe.Message);
                UIHelper.Ins.ProjectLockHelper.UnLock(path);
                throw;
            }
            finally
            {
                HMIBaseTool.Ins.IsLoadingPrj = false;
            }
            return null;
        }

        private bool IsProjectAvailable(string version, int prjVersion)
        {
            return ConvertHelper.GetAppVersion(version) >= prjVersion;
        }

        /// <summary>
        /// Opens a temporary project file and deletes the file afterwards, whether or not it
        /// loaded. The lock taken by OpenProjectByPath is released first if it is still held, so
        /// the lock does not block the delete. Unlike OpenProjectAsyncAfterOk, it raises no
        /// OnProjectClose and skips CheckProjectPath and the device-type correction.
        /// </summary>
        public async void OpenTempProject(string tempProjectPath)
        {
            var prj = await UIHelper.Ins.WaittingFormCaller.RunWaittingTaskAsync(OpenProjectByPath, LanguageHelper.Ins.GetValueFromText("正在打开中"), tempProjectPath);
            try
            {
            if (prj != null)
            {
                UIHelper.Ins.Project = prj;
                ProjectControl.SetInstance(prj);
                    this.HandleDatavarInfoDbid();
                    this.VersionConvert();
                    prj.Info.FmtVer = ConvertHelper.GetAppVersion(ConstValue.AppVersion);
                    FillProjectLanguage(prj);
                    ProjectDataBase pdb = new ProjectDataBase();
                    UIHelper.Ins.Project.Setting.Features = pdb.GetFeatureByModel(prj.Setting.SelSeries.ScreenModel);

                    if (HMICore.Ins.Frame.Events.OnProjectOpen != null)
                        HMICore.Ins.Frame.Events.OnProjectOpen(this, new ProjectEventArgs(UIHelper.Ins.Project, UIHelper.Ins.Project.Setting.IsEncrypt, ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.AlarmOperation)));
                    HMIApp.Ins.Core.Frame.IMainForm.OtherInfoStatus(prj.Setting.SelSeries.ScreenModel);
                    HMIApp.Ins.Core.Frame.IMainForm.IPAddrShown(prj.Setting.SelSeries.HmiPortDesc.NetDesc.Values.ToList().Find(t => !t.IsEmpty) != null, prj.projectDevice.LocalNet.IsAuto, prj.projectDevice.LocalNet.IpAddr);
                    var devs = (prj.projectDevice.Devs.Values.Where(t => !string.IsNullOrEmpty(t.CommName))).GroupBy(dev => dev.CommName).ToDictionary(p => p.Key, p => p.ToList());
                    var desc = devs.ToDictionary(t => t.Key, t => t.Value.Select(n=>n.DevTypeCE).ToList());
                    HMIApp.Ins.Core.Frame.IMainForm.PLCDevShown(desc);
                    HMICore.Ins.Frame.IMainForm.BindFontSizeCollection(prj.Info.FontUnit);
                }
            }
            finally
            {
                if (UIHelper.Ins.ProjectLockHelper[tempProjectPath])
                {
                    UIHelper.Ins.ProjectLockHelper.UnLock(tempProjectPath);
                }
                File.Delete(tempProjectPath);
            }
        }

        #region 等待窗口
        /// <summary>
        /// Closes the waiting form on the main form's thread through Control.Invoke, which blocks
        /// until the UI thread has run the action.
        /// </summary>
        private void CallCloseOpenFrmWaitting()
        {
            HMICore.Ins.Frame.IMainForm.MForm.Invoke(
                new Action(() =>
                {
                    UIHelper.Ins.WaittingFormCaller.CloseWaittingForm();
                }));
        }
        #endregion

        /// <summary>
        /// Pre-checks a path before any project is closed. The extension must equal ExtensionName
        /// or EncryptExtensionName exactly (a case-sensitive comparison), the file must exist and
        /// be non-empty, and it must not be occupied for reading. The first failing rule sets
        /// message and returns false; success leaves message empty.
        /// </summary>
        private bool CheckProjectPath(string projectPath, out string message)
        {
            if (Path.GetExtension(projectPath) != ConstValueBase.ExtensionName && Path.GetExtension(projectPath) != ConstValueBase.EncryptExtensionName)
            {
                message = LanguageHelper.Ins.GetValueFromText("拓展名错误");
                return false;
            }
            var fileInfo = new FileInfo(projectPath);
            if (!fileInfo.Exists)
            {
                message = $"{LanguageHelper.Ins.GetValueFromText("文件夹")}{projectPath}{LanguageHelper.Ins.GetValueFromText("不存在,打开失败。")}";
                return false;
            }
            if (fileInfo.Length <= 0)
            {
                message = LanguageHelper.Ins.GetValueFromText("文件为空!");
                return false;
            }

            if (Hmi.BaseTool.FileLockHelper.IsFileOccupied(projectPath, FileAccess.Read))
            {
                message = LanguageHelper.Ins.GetValueFromText("该工程已经被打开!");
                return false;
            }
            message = string.Empty;
            return true;
        }


        /// <summary>
        /// Click handler for a recent-project menu item whose Text is the file path. A project that
        /// is still open first gets the save prompt through SavePrj and then OnProjectClose; after
        /// that the new file is loaded and installed as in OpenProjectAsyncAfterOk, without the
        /// device-type correction.
        /// </summary>
        public async void OpenRecentRelateProject(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                string checkmessaage;
                if (!CheckProjectPath(item.Text, out checkmessaage))
                {
                    MessageBox.Show(checkmessaage, LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                if (UIHelper.Ins.Project != null)
                {
                    Ins.SavePrj();
                    if (UIHelper.Ins.Frame.Events.OnProjectClose != null)
                        UIHelper.Ins.Frame.Events.OnProjectClose(this, new ProjectEventArgs(UIHelper.Ins.Project, UIHelper.Ins.Project.Setting.IsEncrypt));
                }

                var prj = await UIHelper.Ins.WaittingFormCaller.RunWaittingTaskAsync(OpenProjectByPath, LanguageHelper.Ins.GetValueFromText("正在打开中"), (sender as ToolStripMenuItem).Text);

                if (prj == null)
                    return;
                if (prj != null)
                {
                    UIHelper.Ins.Project = prj;
                    ProjectControl.SetInstance(prj);
                    this.HandleDatavarInfoDbid();
                    this.VersionConvert();
                    prj.Info.FmtVer = ConvertHelper.GetAppVersion(ConstValue.AppVersion);
                    FillProjectLanguage(prj);
                    ProjectDataBase pdb = new ProjectDataBase();
                    UIHelper.Ins.Project.Setting.Features = pdb.GetFeatureByModel(prj.Setting.SelSeries.ScreenModel);

                    if (HMICore.Ins.Frame.Events.OnProjectOpen != null)
                        HMICore.Ins.Frame.Events.OnProjectOpen(this, new ProjectEventArgs(UIHelper.Ins.Project, UIHelper.Ins.Project.Setting.IsEncrypt, ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.AlarmOperation)));
                    HMIApp.Ins.Core.Frame.IMainForm.OtherInfoStatus(prj.Setting.SelSeries.ScreenModel);
                    HMIApp.Ins.Core.Frame.IMainForm.IPAddrShown(prj.Setting.SelSeries.HmiPortDesc.NetDesc.Values.ToList().Find(t => !t.IsEmpty) != null, prj.projectDevice.LocalNet.IsAuto, prj.projectDevice.LocalNet.IpAddr);
                    var devs = (prj.projectDevice.Devs.Values.Where(t => !string.IsNullOrEmpty(t.CommName))).GroupBy(dev => dev.CommName).ToDictionary(p => p.Key, p => p.ToList());
                    var desc = devs.ToDictionary(t => t.Key, t => t.Value.Select(n => n.DevTypeCE).ToList());
                    HMIApp.Ins.Core.Frame.IMainForm.PLCDevShown(desc);
                    HMICore.Ins.Frame.IMainForm.BindFontSizeCollection(prj.Info.FontUnit);
                }
            }
        }

        /// <summary>
        /// Adjusts the loaded variables. With ConvertOPCUA set, WString label ranges are first
        /// reduced to two thirds for each device from GetAllCodeSysDevices (see ReCalcWString).
        /// Then every variable with DBId 91 gets DBId 88. Still under ConvertOPCUA, variables bound
        /// to labels of type UsedCodeSysLabel that are WString have CodesysCount, and usually
        /// Count, cut to two thirds, and a Word variable of that label type with Count 2 gets Count
        /// and CodesysCount 1.
        /// </summary>
        private void HandleDatavarInfoDbid()
        {
            if (HMIBaseTool.Ins.ConvertOPCUA)
            {
                List<PrjDev> codesysDevices = ProjectControl.Instance.ProjectDeviceControl.GetAllCodeSysDevices();
                if (codesysDevices.Count > 0)
                {
                    codesysDevices.ForEach(x =>
                    {
                        CodeSysVarLabel label = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysRoot(x.ID);
                        ReCalcWString(label);
                    });
                }
            }


            List<DataVarIdRef> allVars = ProjectControl.Instance.GetProjectDataVars(false);
            for (int i = 0; i < allVars.Count; i++)
            {
                DataVarIdRef varIdRef = allVars[i];
                if (varIdRef?.VarInfo == null)
                    continue;
                if (varIdRef.VarInfo.DBId == 91)
                {
                    varIdRef.VarInfo.DBId = 88;
                }
                if (HMIBaseTool.Ins.ConvertOPCUA && varIdRef.VarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                {
                    var varlabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(varIdRef.VarInfo.UsedLabelName, varIdRef.VarInfo.DevId);
                    if (varlabel != null && varlabel.IsWString)
                    {
                        // Integer arithmetic: 30 becomes 30 * 2 / 3 = 20, and 31 becomes 62 / 3 =
                        // 20 as well.
                        varIdRef.VarInfo.CodesysCount = varIdRef.VarInfo.CodesysCount * 2 / 3;
                        //指令页中因为数组申请方式特殊所以不修改
                        if (varIdRef.VarInfo.CtrlName.StartsWith("FB") && !varIdRef.VarInfo.IsAllowCompile)
                        {
                        }
                        else
                            varIdRef.VarInfo.Count = varIdRef.VarInfo.Count * 2 / 3;
                    }
                    // This check sits outside the WString branch, so it applies to every variable
                    // of that label type, WString or not.
                    if (varIdRef.VarInfo.DataType == (ushort)VarDataTypes.Word && varIdRef.VarInfo.Count == 2)
                    {
                        varIdRef.VarInfo.Count = 1;
                        varIdRef.VarInfo.CodesysCount = 1;
                    }
                }
            }
        }


        /// <summary>
        /// Walks a label tree. A WString label has its MaxRange, and the MaxRange of its first
        /// range, cut to two thirds, and its DataVar Count set to MaxRange + 1; any other label
        /// recurses into its SubLabels. Example: MaxRange 29 → 58 / 3 = 19, so Count becomes 20.
        /// The children of a WString label are not visited.
        /// </summary>
        private void ReCalcWString(CodeSysVarLabel label)
        {
            if (label == null) return;
            if (label.IsWString)
            {
                label.MaxRange = label.MaxRange * 2 / 3;
                if (label.Ranges.Count > 0)
                {
                    label.Ranges[0].MaxRange = label.Ranges[0].MaxRange * 2 / 3;
                }

                if (label.VarInfo?.DataVar != null)
                {
                    label.VarInfo.DataVar.Count = label.MaxRange + 1;
                }

            }
            else if (label.SubLabels.Count > 0)
            {
                label.SubLabels.ForEach(x => ReCalcWString(x));
            }
        }


        /// <summary>
        /// Runs the upgrade passes in a fixed order on the newly installed project. Four of the
        /// seven passes return at once when Info.FmtVer is above their threshold;
        /// VerifyRecipeTables, VerifyShapeProperty and CreateWindowsTopAndBottom run on every open.
        /// Finally the project is compared with its template, and UpdateTemplateForm is shown only
        /// when they differ.
        /// </summary>
        private void VersionConvert()
        {
            this.ConvertDataVarBaseNum();
            this.VerifyRecipeTables();
            this.VerifyShapeProperty();
            this.ConvertOldVersionMacros();
            this.VerifyImportAndExportCSV();
            this.VerifySystemLabels();
            this.CreateWindowsTopAndBottom();
            using (UpdateTemplateForm frm = new UpdateTemplateForm(UIHelper.Ins.Project))
            {
                if (!frm.CompareToTemplate(UIHelper.Ins.Project))
                {
                    frm.ShowDialog();
                }
            }
        }
       
        #region 数据变量转换
        /// <summary>
        /// 将数据变量的 Addr 和 HLAddr 统一为10进制（供转换程序使用）
        /// </summary>
        public void ConvertDataVarBaseNum()
        {
            // Only formats up to 10001 are converted. The stored decimal digits are reparsed in
            // the device's base: with GetAddrBase 1, Addr 17 becomes octal 17 = 15, and with 2 it
            // becomes hex 17 = 23. An octal parse with a digit 8 or 9 throws, and that address is
            // kept as it is; other base values are left alone.
            if (UIHelper.Ins.Project.Info.FmtVer > 10001)
                return;
            var dataVars = ProjectControl.Instance.GetProjectDataVars(false);
            foreach (var dataVar in dataVars)
            {
                if (dataVar.IsEmpty) continue;

                var addrbase = ProjectControl.Instance.ProjectDeviceControl.GetAddrBase(dataVar.VarInfo.DevId, dataVar.VarInfo.RegType, false);
                //說明:在之前的版本(10000)中数据变量的变量地址是根据设备不同而显示为10进制或8进制或16进制,统一改为十进制
                //根据编辑目标变量选择器界面的"修改地址大小放大方法"进行修改,因为之前版本中只对8进制和16进制进行了转换,所修改的数据变量地址均不允许当前地址小于0,所以地址为0时不需要修改
                if (addrbase == 1)//说明之前采用8进制作为变量地址的表达方式,需要转换为10进制
                {
                    try
                    {
                        dataVar.VarInfo.Addr = Convert.ToInt32(dataVar.VarInfo.Addr.ToString(), 8);
                    }
                    catch (Exception)
                    {
                        //如果遇到8进制不能表达的数字,不做装换
                    }
                }
                else if (addrbase == 2)//说明之前采用16进制作为变量地址的表达方式,需要转换为10进制
                {
                    dataVar.VarInfo.Addr = Convert.ToInt32(dataVar.VarInfo.Addr.ToString(), 16);
                }
            }
        }
        #endregion

        #region 配方表转换
        /// <summary>
        /// Normalises every recipe item on each open. BCD becomes DF, and types ordered before BCD
        /// in VarDataTypes are forced to UsedNum 1. IntegerNum is clamped to 1..NumericLen, then
        /// DecimalNum to 0..MaxLen. Example: NumericLen 5 and IntegerNum 7 give IntegerNum 5, which
        /// leaves 0 decimal digits, so a DecimalNum of 2 becomes 0. Index references without a
        /// control name get a fixed default name.
        /// </summary>
        public void VerifyRecipeTables()
        {
            List<RecipeTable> recipes = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetAllTable();
            foreach (RecipeTable item in recipes)
            {
                foreach (RecipeItem subitem in item.Get())
                {
                    //单独BCD型在软件版本10101之前有,之后去除,值转成带小数点十进制
                    if (subitem.DataType == VarDataTypes.BCD)
                    {
                        subitem.DataType = VarDataTypes.DF;
                    }
                    //保证BCD型数据原功能有效
                    else if (subitem.DataType < VarDataTypes.BCD && subitem.UsedNum != 1)
                    {
                        subitem.UsedNum = 1;
                    }
                    if (subitem.IntegerNum < 1)
                    {
                        subitem.IntegerNum = 1;
                    }
                    else if (subitem.IntegerNum > subitem.NumericLen)
                    {
                        subitem.IntegerNum = subitem.NumericLen;
                    }

                    // MaxLen is the smaller of the digits left after the integer part and
                    // ConvertHelper.DecimalLen for the item's format. It is computed after the
                    // IntegerNum clamp, so it uses the corrected integer width.
                    int MaxLen = Math.Min(subitem.NumericLen - subitem.IntegerNum, ConvertHelper.DecimalLen(subitem.DataFmtStr, subitem.DataTypeStr, true));
                    if (subitem.DecimalNum < 0)
                    {
                        subitem.DecimalNum = 0;
                    }
                    else if (subitem.DecimalNum > MaxLen)
                    {
                        subitem.DecimalNum = MaxLen;
                    }
                }
                if (!item.VarIdRef.IsEmpty && string.IsNullOrEmpty(item.VarIdRef.VarInfo.CtrlName))
                {
                    item.VarIdRef.VarInfo.CtrlName = "配方索引地址";
                }

                if (!item.NameVarIdRef.IsEmpty && string.IsNullOrEmpty(item.NameVarIdRef.VarInfo.CtrlName))
                {
                    item.NameVarIdRef.VarInfo.CtrlName = "配方索引地址";
                }
            }
        }
        #endregion

        #region 动画设置添加ResGroupInfo
        /// <summary>
        /// The font sizes UpdateStringStyle may snap to, rebuilt for the project's font unit at the
        /// start of every VerifyShapeProperty run.
        /// </summary>
        private List<float> fontSizeCollection = new List<float>();
        /// <summary>
        /// Checks every control on every page on each open. It first fills fontSizeCollection: 4 to
        /// 63 in steps of one for point units (60 sizes), otherwise
        /// ConstValueBase.FontSizeCollection. Controls over their maximum count are deleted. The
        /// rest have their variables, string styles and own properties checked; unions left with
        /// one child are flattened, empty ones removed, and stale public ids reset. Older formats
        /// then reset window numbers on global-window variables, and alarm read addresses take
        /// their user label's device id.
        /// </summary>
        public void VerifyShapeProperty()
        {
            fontSizeCollection.Clear();
            if (ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == (int)HMIProjectFontUnitEnum.Pt)
            {
                for (int i = 4; i < 64; i++)
                {
                    fontSizeCollection.Add(i);
                }
            }
            else
            {
                fontSizeCollection.AddRange(ConstValueBase.FontSizeCollection);
            }
            // One Graphics object from a new Control serves all VerifyControlProperty calls and is
            // disposed when the page loop ends.
            using (Graphics g = new Control().CreateGraphics())
            {
                foreach (var item in ProjectControl.Instance.ProjectPagesControl.GetAllPages())
                {
                    foreach (HMIWindow win in item.Values)
                    {
                        #region 将重复的控件依次复制一份
                        // Applies to format 20300 exactly: every shape after the first with a
                        // given CtrlName is passed to OnCopyed with zero offset, and its page is
                        // registered as changed.
                        if (UIHelper.Ins.Project.Info.FmtVer == 20300)
                        {
                            var usedshapdic = win.shapes.Where(t => !string.IsNullOrEmpty(t.CtrlName)).GroupBy(t => t.CtrlName).ToDictionary(t => t.Key, t => t.ToList());

                            foreach (var sameNameShapes in usedshapdic)
                            {
                                if (sameNameShapes.Value.Count == 1)
                                {
                                    continue;
                                }
                                for (int shIndex = 1; shIndex < sameNameShapes.Value.Count; shIndex++)
                                {
                                    sameNameShapes.Value[shIndex].OnCopyed(sameNameShapes.Value[shIndex], 0, 0, win.WinId);
                                    Hmi.Project.ProjectManager.Ins.RegisterChangedPage(win.WinId, false);
                                }
                            }
                        }
                        #endregion
                        // j advances only when the current shape stays, because after RemoveAt the
                        // next shape has moved into index j. Example: with shapes [A, B] and A
                        // over its maximum, A is removed and B is checked at j = 0.
                        int j = 0;
                        while (j < win.shapes.Count)
                        {
                            if (win.shapes[j] is UnionShape union)
                            {
                                #region union中的公用控件
                                //形成楼层树的时候会根据ctrlName进行排序，因而union中的公用控件不存在证明当前控件是重复的，将其重新复制一份。
                                for (int l = 1; l < union.shapes.Count; l++)
                                {
                                    // FindIndex returns the first shape with this name; when that
                                    // lies before l, the shape at l is a duplicate and is copied.
                                    // The first shape (index 0) is never copied.
                                    var ctrlName = union.shapes[l].CtrlName;
                                    var firstIndex = union.shapes.FindIndex(t => t.CtrlName == ctrlName);
                                    if (firstIndex < l)
                                    {
                                        union.shapes[l].OnCopyed(union.shapes[l], 0, 0, win.WinId);
                                        Hmi.Project.ProjectManager.Ins.RegisterChangedPage(win.WinId, false);
                                    }
                                }
                                #endregion
                                int k = 0;
                                while (k < union.shapes.Count)
                                {
                                    if (union.shapes[k] is BaseSelectedControl ctrl)
                                    {
                                        //由于引入了但前页面和系统页面都会出现控件超数的情况。所以提前进行判断是否超数
                                        //超数控件进行删除，初始化和属性修改控件不在此进行判断
                                        if (ctrl.IsUpToMaximum(false))
                                        {
                                            ctrl.OnDeleted(false);
                                            // k is not advanced after the removal, for the same
                                            // reason as j in the outer loop.
                                            union.shapes.RemoveAt(k);
                                            continue;
                                        }
                                        VerifyShapeVars(ctrl);
                                        VerifyStringStyle(ctrl);
                                        if (ctrl is IVerifyControlProperty verifyControl)
                                        {
                                            verifyControl.VerifyControlProperty(g);
                                        }
                                    }
                                    k++;
                                }
                                // A union emptied by deletions is removed from the window. A union
                                // left with one child is replaced by that child at the same index,
                                // so the public-id check below runs on the child.
                                if (union.shapes.Count == 0)
                                {
                                    win.shapes.RemoveAt(j);
                                    continue;
                                }
                                else if (union.shapes.Count == 1)
                                {
                                    win.shapes.RemoveAt(j);
                                    win.shapes.Insert(j, union.shapes[0]);
                                }
                            }
                            else
                            {
                                if (win.shapes[j] is BaseSelectedControl ctrl)
                                {
                                    if (ctrl.IsUpToMaximum(false))
                                    {
                                        ctrl.OnDeleted(false);
                                        win.shapes.RemoveAt(j);
                                        continue;
                                    }
                                    //不进行剩余控件操作限制的控件进行再次检测，已删除的控件不再进行检测。
                                    VerifyShapeVars(ctrl);
                                    VerifyStringStyle(ctrl);
                                    if (ctrl is IVerifyControlProperty verifyControl)
                                    {
                                        verifyControl.VerifyControlProperty(g);
                                    }
                                }
                            }
                            // A shape keeps its PublicId only if GetCommonShapes for that id still
                            // lists it; otherwise the id is reset to -1. IsPublic is then
                            // recomputed from PublicId for every remaining shape.
                            if (win.shapes[j].PublicId >= 0)
                            {
                                var allcommonshapes = ProjectControl.Instance.ProjectPagesControl.GetCommonShapes(win.shapes[j].PublicId);
                                if (allcommonshapes == null || !allcommonshapes.Contains(win.shapes[j]))
                                {
                                    win.shapes[j].PublicId = -1;
                                }
                            }
                            win.shapes[j].IsPublic = win.shapes[j].PublicId >= 0;
                            j++;
                        }
                    }
                }
            }

            //由于此处更改了DataVar中的开始地址，此处需要根据性质进行验证，不能在之前位置进行改变
            if (UIHelper.Ins.Project.Info.FmtVer <= 10106)
            {
                //由于数组部分进行了页面备份改变，此处需要将FistAddr更改为0
                List<DataVarIdRef> vars = new List<DataVarIdRef>();
                // Applies only to formats up to 10106. It runs after the page loop, which set
                // WinNo from each control. Global-window variables and their offset variables get
                // WinNo 0, and each offset variable takes its owner's CtrlName.
                ProjectControl.AddVars(vars, ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow());
                vars.ForEach((varIdRef) =>
                {
                    if (varIdRef == null || varIdRef.IsEmpty) return;

                    if (varIdRef.VarInfo.WinNo != 0)
                    {
                        varIdRef.VarInfo.WinNo = 0;
                    }
                    if (varIdRef.VarInfo.OffsetDataVar != null)
                    {
                        varIdRef.VarInfo.OffsetDataVar.CtrlName = varIdRef.VarInfo.CtrlName;
                        varIdRef.VarInfo.OffsetDataVar.WinNo = 0;
                    }
                });
            }

            // Each alarm whose read address uses a user label takes that label's device id. An
            // alarm whose label is not found keeps its device id.
            BindingList<ConfigInfo> alarms = ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().AlarmLogin.AlarmConfigProperty.ConfigInfoLst;
            foreach (var alarm in alarms)
            {
                if (alarm.ReadAddress.VarInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
                {
                    DataVarLabel label = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(alarm.ReadAddress.VarInfo.UsedLabelName);
                    if (label != null)
                    {
                        if (label.DataVar.DevId != alarm.ReadAddress.VarInfo.DevId)
                        {
                            alarm.ReadAddress.VarInfo.DevId = label.DataVar.DevId;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies UpdateStringStyle to each of the control's string styles and to each style in
        /// its MutiStyles list.
        /// </summary>
        private void VerifyStringStyle(BaseSelectedControl ctrl)
        {
            foreach (var item in ctrl.GetStringStyle())
            {
                this.UpdateStringStyle(item);
                if (item.MutiStyles != null)
                {
                    foreach (var style in item.MutiStyles)
                    {
                        this.UpdateStringStyle(style);
                    }
                }
            }
        }

        /// <summary>
        /// Makes a style's font name usable and its size one of fontSizeCollection. The name is
        /// looked up in FontManager.SysFonts; the code treats entry 0 of the result as the plain
        /// face and entry 1 as the bold face. A bold name without a bold face drops " bold" if a
        /// plain face exists, otherwise falls back to the fixed default family in bold. A plain
        /// name without a plain face gains " bold" if a bold face exists, otherwise falls back to
        /// the default family. Names missing from SysFonts are kept.
        /// </summary>
        private void UpdateStringStyle(StringStyle css)
        {
            string fontStr = Hmi.BaseTool.FontStatic.ToFontString(css.Fonts.Name);
            if (FontManager.SysFonts.ContainsKey(fontStr))
            {
                string[] fonts = FontManager.SysFonts[fontStr];
                if (css.Fonts.Name.Contains(" bold") && fonts[1] == null)
                {
                    if (fonts[0] != null)
                    {
                        css.Fonts.Name = css.Fonts.Name.Replace(" bold", "");
                    }
                    else
                    {
                        System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
                        if (css.Fonts.Name.Contains(" italic"))
                        {
                            style = System.Drawing.FontStyle.Italic;
                        }
                        css.Fonts.Name = "微软雅黑 bold";
                        if (style == System.Drawing.FontStyle.Italic)
                        {
                            css.Fonts.Name += " italic";
                        }
                    }
                }
                else if (!css.Fonts.Name.Contains(" bold") && fonts[0] == null)
                {
                    if (fonts[1] != null)
                    {
                        System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
                        if (css.Fonts.Name.Contains(" italic"))
                        {
                            style = System.Drawing.FontStyle.Italic;
                            css.Fonts.Name = css.Fonts.Name.Replace(" italic", "");
                        }
                        // Example: "X italic" with only a bold face loses " italic", then becomes
                        // "X bold italic", so the italic suffix always follows bold.
                        css.Fonts.Name = $"{css.Fonts.Name} bold{(style == System.Drawing.FontStyle.Italic ? " italic" : "")}";

                    }
                    else
                    {
                        System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
                        if (css.Fonts.Name.Contains(" italic"))
                        {
                            style = System.Drawing.FontStyle.Italic;
                        }
                        css.Fonts.Name = "微软雅黑";
                        if (style == System.Drawing.FontStyle.Italic)
                        {
                            css.Fonts.Name += " italic";
                        }
                    }
                }
            }
            // Sizes are clamped to the collection's range and otherwise rounded down to the
            // nearest entry. With point units (4 to 63): 2 → 4, 70 → 63, and 10.5 → FindIndex
            // finds 11 at index 7, which differs, so index 6 gives 10. Min and Max throw on an
            // empty collection, so VerifyShapeProperty must fill it first.
            if (css.Fonts.Size < fontSizeCollection.Min())
            {
                css.Fonts.Size = fontSizeCollection.Min();
            }
            else if (css.Fonts.Size > fontSizeCollection.Max())
            {
                css.Fonts.Size = fontSizeCollection.Max();
            }
            else
            {
                int minsizeIndex = fontSizeCollection.FindIndex(t => t >= css.Fonts.Size);
                if (fontSizeCollection[minsizeIndex] != css.Fonts.Size)
                {
                    css.Fonts.Size = fontSizeCollection[Math.Max(minsizeIndex - 1, 0)];
                }
            }
        }

        /// <summary>
        /// CallInitVarManagerList refreshes the control's ResGroupInfo.Vars, and each non-empty
        /// variable is then aligned. WinNo comes from the control, and the offset variable takes
        /// the control's CtrlName and WinNo. Station numbers come from the device found by DevId.
        /// Variables on a user label take DataFmt and DataType from the label's DataVar. A device
        /// or label that is not found leaves the values unchanged.
        /// </summary>
        private void VerifyShapeVars(BaseSelectedControl ctrl)
        {
            ctrl.CallInitVarManagerList();
            ctrl.ResGroupInfo.Vars.ForEach((varIdRef) =>
            {
                if (varIdRef == null || varIdRef.IsEmpty) return;

                if (varIdRef.VarInfo.WinNo != ctrl.WinNo)
                {
                    varIdRef.VarInfo.WinNo = (ushort)ctrl.WinNo;
                }
                if (varIdRef.VarInfo.OffsetDataVar != null)
                {
                    varIdRef.VarInfo.OffsetDataVar.CtrlName = ctrl.CtrlName;
                    varIdRef.VarInfo.OffsetDataVar.WinNo = (ushort)ctrl.WinNo;
                }
                // A DevId of 0 or below means no device is looked up.
                if (varIdRef.VarInfo.DevId > 0)
                {
                    var dev = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(varIdRef.VarInfo.DevId);
                    if (dev != null && dev.StaNo != varIdRef.VarInfo.StaNo)
                    {
                        varIdRef.VarInfo.StaNo = dev.StaNo;
                    }
                }
                if (varIdRef.VarInfo.OffsetDataVar != null && varIdRef.VarInfo.OffsetDataVar.DevId > 0)
                {
                    var dev = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(varIdRef.VarInfo.OffsetDataVar.DevId);
                    if (dev != null && dev.StaNo != varIdRef.VarInfo.OffsetDataVar.StaNo)
                    {
                        varIdRef.VarInfo.OffsetDataVar.StaNo = dev.StaNo;
                    }
                }
                if (varIdRef.VarInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
                {
                    DataVarLabel label = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(varIdRef.VarInfo.UsedLabelName);
                    if (label != null && label.DataVar != null)
                    {
                        if (varIdRef.VarInfo.DataFmt != label.DataVar.DataFmt)
                        {
                            varIdRef.VarInfo.DataFmt = label.DataVar.DataFmt;
                        }
                        if (varIdRef.VarInfo.DataType != label.DataVar.DataType)
                        {
                            varIdRef.VarInfo.DataType = label.DataVar.DataType;
                        }
                    }
                }
            });
        }
        #endregion

        #region 宏文件添加头尾
        /// <summary>
        /// 将以前版本的宏文件强制转换为新式的
        /// </summary>
        public void ConvertOldVersionMacros()
        {
            // Only formats up to 10101. The Vanisher macro Gfunc becomes a header: it gets a .h
            // suffix, is moved to the Limnus macros when it has content, and is removed from the
            // Vanisher set. isGlobalUsed then makes every other macro include it. Each remaining
            // macro has its text wrapped in the template by CreateContent and its name given a .c
            // suffix. Its key loses any extension, so "Start.c" becomes "Start", and the set is
            // written back sorted by key.
            if (UIHelper.Ins.Project.Info.FmtVer > 10101)
                return;
            bool isGlobalUsed = false;
            //van 宏 文件
            var MacroInfos = ProjectControl.Instance.ProjectMacrosControl.GetMacros(MacroLanguage.Vanisher);

            //默认函数进行伪处理
            if (MacroInfos.ContainsKey("Gfunc"))
            {
                var gFunc = MacroInfos["Gfunc"];
                if (!gFunc.Name.EndsWith(".h"))
                {
                    gFunc.Name += ".h";
                }
                if (!string.IsNullOrEmpty(gFunc.Context))
                {
                    ProjectControl.Instance.ProjectMacrosControl.AddMacro("Gfunc", gFunc, MacroLanguage.Limnus);
                    isGlobalUsed = true;
                }
                ProjectControl.Instance.ProjectMacrosControl.RemoveMacro("Gfunc", MacroLanguage.Vanisher);
                MacroInfos.Remove("Gfunc");
            }
            var macroInfosList = MacroInfos.ToList<KeyValuePair<string, PrjMacro>>();
            for (int i = 0; i < macroInfosList.Count; i++)
            {
                string key = System.IO.Path.GetFileNameWithoutExtension(macroInfosList[i].Key);
                PrjMacro value = macroInfosList[i].Value;
                CreateContent(value, isGlobalUsed);
                if (!value.Name.EndsWith(".c"))
                {
                    value.Name += ".c";
                }
                // Replacing the entry at i keeps the loop index valid, since the list length does
                // not change.
                macroInfosList.RemoveAt(i);
                macroInfosList.Insert(i, new KeyValuePair<string, PrjMacro>(key, value));
            }
            ProjectControl.Instance.ProjectMacrosControl.SetMacros(macroInfosList.OrderBy(k => k.Key).ToDictionary(k => k.Key, k => k.Value), MacroLanguage.Vanisher);
        }

        /// <summary>
        /// Reads the template file at UserMacroContextPath and fills its $$Name$$, $$Author$$,
        /// $$Date$$, $$Descript$$, $$Header$$, $$MacroContext$$ and $$Func$$ markers, then stores
        /// the result as the macro's Context. It runs before the .c suffix is appended, so $$Name$$
        /// gets the name as it was; $$Func$$ is the name without extension either way. Header
        /// becomes an include of Gfunc.h only when the global macro had content.
        /// </summary>
        private void CreateContent(PrjMacro macro, bool isGlobalUsed)
        {
            string contextTemp = File.ReadAllText(ConstValueBase.UserMacroContextPath);
            ReplaceParam("Name", ref contextTemp, macro.Name);
            ReplaceParam("Author", ref contextTemp, macro.Author);
            ReplaceParam("Date", ref contextTemp, macro.CreateTime.ToShortDateString());
            ReplaceParam("Descript", ref contextTemp, macro.Descript);
            ReplaceParam("Header", ref contextTemp, isGlobalUsed ? "#include \"Gfunc.h\"" : "");
            ReplaceParam("MacroContext", ref contextTemp, macro.Context);
            ReplaceParam("Func", ref contextTemp, System.IO.Path.GetFileNameWithoutExtension(macro.Name));
            macro.Context = contextTemp;
        }

        /// <summary>
        /// Replaces every $$pattern$$ marker, matched case-insensitively, so $$name$$ is replaced
        /// as well as $$Name$$. A null value leaves the marker in the text, while an empty string
        /// removes it.
        /// </summary>
        private void ReplaceParam(string pattern, ref string content, string value)
        {
            if (value == null) return;
            Regex regex = new Regex("\\$\\$" + pattern + "\\$\\$", RegexOptions.IgnoreCase);
            content = regex.Replace(content, value);
        }
        #endregion

        #region 将Function对象中的Csv处理方式给予转换
        /// <summary>
        /// Only formats up to 10101. Shapes whose runtime type is named FunctionKeyControl or
        /// FunctionDomainControl, at top level or one level inside a union, have their public
        /// DealCSVFunc invoked by reflection. Matching is by simple type name, so a class of that
        /// name in any namespace qualifies.
        /// </summary>
        public void VerifyImportAndExportCSV()
        {
            if (UIHelper.Ins.Project.Info.FmtVer > 10101)
                return;
            foreach (var shape in ProjectControl.Instance.ProjectPagesControl.EnumlateAllShape())
            {
                if (shape is BaseSelectedControl)
                {
                    //2.0版本转换下来的多功能键或者导入导出组态控件
                    Type type = shape.GetType();
                    if (type.Name == "FunctionKeyControl" || type.Name == "FunctionDomainControl")
                    {
                        var method = type.GetMethod("DealCSVFunc");
                        method.Invoke(shape, null);
                    }
                }
                else if (shape is UnionShape union)
                {
                    foreach (var item in union.shapes)
                    {
                        Type type = item.GetType();
                        if (type.Name == "FunctionKeyControl" || type.Name == "FunctionDomainControl")
                        {
                            var method = type.GetMethod("DealCSVFunc");
                            method.Invoke(item, null);
                        }
                    }
                }
            }
        }
        #endregion

        #region 系统图库替换
        private void ReplaceProjectTemplate()
        {
            string templateName = ProjectControl.Instance.ProjectSettingControl.GetDesc()?.TemplateName;

            if (string.IsNullOrEmpty(templateName) || !File.Exists(templateName) || Hmi.BaseTool.FileHelper.IsDirectoryOccupied(templateName))
                return;

            try
            {
                using (ZipArchive zipfile = ZipFile.OpenRead(templateName))
                {
                    ZipArchiveEntry ZpEntry = zipfile.GetEntry(@"PagesGroup\Pages");
                    Project_Loader_V3.PagesGroup pg = UnzipStream<Project_Loader_V3.PagesGroup>(ZpEntry.Open());
                    if (pg != null)
                    {
                        UIHelper.Ins.Project.Pages.GlobalWindow.AdvanceFunctions = pg.Pages.GlobalWindow.AdvanceFunctions;
                    }
                    if (UIHelper.Ins.Project.Info.FmtVer <= 10103)
                    {
                        //2.0 版本的消防页面五合一图库
                        ZpEntry = zipfile.GetEntry(@"PageScreens\25003");
                        HMIWindow win = UnzipStream<HMIWindow>(ZpEntry.Open());
                        if (win != null)
                        {
                            ProjectControl.Instance.ProjectPagesControl.SetWindow(25003, win);
                        }
                    }
                    if (UIHelper.Ins.Project.Info.FmtVer <= 10104)
                    {
                        //2.0 版本的道闸五合一图库
                        ZpEntry = zipfile.GetEntry(@"PageScreens\25015");
                        HMIWindow win = UnzipStream<HMIWindow>(ZpEntry.Open());
                        if (win != null)
                        {
                            if (ProjectControl.Instance.ProjectPagesControl.ContainWin(25015))
                            {
                                ProjectControl.Instance.ProjectPagesControl.SetWindow(25015, win);
                            }
                            else
                            {
                                ProjectControl.Instance.ProjectPagesControl.AddWindow(win, 25015);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("当前软件工程模板已损坏"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LoggingService.Error(ex.Message);
            }
        }

        private T UnzipStream<T>(Stream stream)
        {
            T t = default(T);
            using (StreamReader sr = new StreamReader(stream))
            {
                using (JsonReader reader = new JsonTextReader(sr))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.TypeNameHandling = TypeNameHandling.All;
                    t = (T)serializer.Deserialize(reader, typeof(T));
                }
            }
            return t;
        }
        #endregion

        #region 统一系统变量
        public void VerifySystemLabels()
        {
            // Only formats up to 10102. Each variable bound to a system label has its label name
            // translated, renamed through sysLblNames, and looked up among the database's system
            // labels. Without a match the variable is unbound (label type None, empty name). With
            // a match its VarInfo is replaced by a clone of the label's DataVar, keeping only the
            // old CtrlName and WinNo, and bound to the new name.
            if (UIHelper.Ins.Project.Info.FmtVer > 10102)
                return;
            ProjectDataBase db = new ProjectDataBase();
            Dictionary<string, DataVarLabel> sysLabel = db.GetAllSystemLabels();
            List<DataVarIdRef> allVars = ProjectControl.Instance.GetProjectDataVars(false);
            foreach (DataVarIdRef varIdRef in allVars)
            {
                if (varIdRef.IsEmpty)
                    continue;

                if (varIdRef.VarInfo.UsedLabelType == LabelUsedType.UsedSystemLabel)
                {
                    string labelName = Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(varIdRef.VarInfo.UsedLabelName);
                    if (sysLblNames.ContainsKey(labelName))
                    {
                        labelName = sysLblNames[labelName];
                    }
                    DataVarLabel label = null;
                    if (sysLabel.ContainsKey(labelName))
                    {
                        label = sysLabel[labelName];
                    }
                    if (label == null)
                    {
                        varIdRef.VarInfo.UsedLabelType = LabelUsedType.None;
                        varIdRef.VarInfo.UsedLabelName = string.Empty;
                    }
                    else
                    {
                        string ctrlName = varIdRef.VarInfo.CtrlName;
                        ushort WinNo = varIdRef.VarInfo.WinNo;
                        varIdRef.VarInfo = label.DataVar.Clone();
                        varIdRef.VarInfo.CtrlName = ctrlName;
                        varIdRef.VarInfo.WinNo = WinNo;
                        varIdRef.VarInfo.UsedLabelType = LabelUsedType.UsedSystemLabel;
                        varIdRef.VarInfo.UsedLabelName = labelName;
                    }
                }
            }
        }

        /// <summary>
        /// Maps old system-label names to current ones. Both sides are translated when the Ins
        /// instance is constructed, so the keys follow the UI language active at that moment. Two
        /// entries map a name to itself.
        /// </summary>
        private Dictionary<string, string> sysLblNames = new Dictionary<string, string>()
        {
            { LanguageHelper.Ins.GetValueFromText("剩余存储空间"),LanguageHelper.Ins.GetValueFromText("剩余存储空间标志")},
            { LanguageHelper.Ins.GetValueFromText("背景灯控件"),LanguageHelper.Ins.GetValueFromText("背景灯状态标志")},
            { LanguageHelper.Ins.GetValueFromText("通讯口1通信失败次数"),LanguageHelper.Ins.GetValueFromText("通讯口1通信错误次数") },
            { LanguageHelper.Ins.GetValueFromText("通讯口2通信失败次数"),LanguageHelper.Ins.GetValueFromText("通讯口2通信错误次数") },
            { LanguageHelper.Ins.GetValueFromText("HMI自身IP地址"),LanguageHelper.Ins.GetValueFromText("HMI自身IP地址")},
            { LanguageHelper.Ins.GetValueFromText("HMI自身默认掩码"),LanguageHelper.Ins.GetValueFromText("HMI自身子网掩码")},
            { LanguageHelper.Ins.GetValueFromText("HMI自身默认网关"),LanguageHelper.Ins.GetValueFromText("HMI自身默认网关")},
        };
        #endregion

        #region 统一添加上下栈和沉底页面的Id
        /// <summary>
        /// Rebuilds the reverse links for top and bottom windows: window X's UsedTopWinIds lists
        /// every window whose Tempelement.TopWinId is X, and UsedBtmWinIds does the same for
        /// BottomWinId. All lists are cleared in a separate first pass, because a single pass would
        /// wipe entries already added to windows visited later. Example: windows 5 and 6 with
        /// TopWinId 10 leave window 10 with [5, 6]. Ids of 0 or below and windows not found are
        /// skipped, and Contains prevents duplicates.
        /// </summary>
        public void CreateWindowsTopAndBottom()
        {
            var allPages = ProjectControl.Instance.ProjectPagesControl.GetAllPages();
            for (int i = 0; i < allPages.Count; i++)
            {
                foreach (var win in allPages[i].Values)
                {
                    win.UsedTopWinIds.Clear();
                    win.UsedBtmWinIds.Clear();
                }
            }
            for (int i = 0; i < allPages.Count; i++)
            {
                foreach (HMIWindow iWin in allPages[i].Values)
                {
                    if (iWin.Tempelement.TopWinId > 0)
                    {
                        HMIWindow topwin = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(iWin.Tempelement.TopWinId);
                        if (topwin != null && !topwin.UsedTopWinIds.Contains(iWin.WinId))
                            topwin.UsedTopWinIds.Add(iWin.WinId);
                    }
                    if (iWin.Tempelement.BottomWinId > 0)
                    {
                        HMIWindow btmwin = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(iWin.Tempelement.BottomWinId);
                        if (btmwin != null && !btmwin.UsedBtmWinIds.Contains(iWin.WinId))
                            btmwin.UsedBtmWinIds.Add(iWin.WinId);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Created by the type's static initialization before first use; its constructor subscribes
        /// the drag, backup and project-change handlers once.
        /// </summary>
        public static readonly PrjHelper Ins = new PrjHelper();
    }
}
