/*
 * Starts the HMI simulator: stops any running Hmi.Main and Hmi.Addons.SPlatform processes, copies
 * the compiled configuration files from the simulate source folder into the project's temp
 * folders, then starts the programs from the run folder. StartSimulator starts both programs and
 * StartOffLineSimulator only the platform; both start nothing when stopping or copying fails.
 * CopyToRun(bool, bool) separately copies the .sqlite databases into the run folder's SQLite
 * subfolder, leaving some out according to its two flags. One instance is shared through
 * GetInstance.
 */
using Hmi.Core;
using Hmi.Project.Modules;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Hmi.Builder.Compile;
using Hmi.BaseTool;
using System;
using Hmi.Builder.Compile.CfgFile;
using Hmi.Tool.Service;

namespace Hmi.Simulator
{
    //VR与模拟器通讯管理类
    public class SimulateManager
    {
        /// <summary>
        /// Created on the first GetInstance call; GetInstance takes no lock.
        /// </summary>
        private static SimulateManager instance;

        /// <summary>
        /// Stored by CopyToRun from its arguments.
        /// </summary>
        private bool isCoverRecipe;
        private bool isHirepurchaseUsed;


        /// <summary>
        /// Delegates to User32.Windows.FindWindow; StartProcess uses it to find the window titled
        /// "HmiMain".
        /// </summary>
        private static IntPtr FindWindow(string lpClassName, string lpWindowName) => User32.Windows.FindWindow(lpClassName, lpWindowName);
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, uint wMsg, int wParam, int lParam);

        public static SimulateManager GetInstance()
        {
            if (instance == null)
            {
                instance = new SimulateManager();
            }

            return instance;
        }

        public void StartSimulator(string startPath)
        {
            // The processes must be stopped before the copy, and the copy must succeed before
            // anything starts. Hmi.Main is started before the platform, which gets startPath as
            // its argument.
            if (!KillProcess()) return;

            if (MoveFileToTargetPath())
            {
                StartProcess("Hmi.Main.exe");
                StartProcess("Hmi.Addons.SPlatform.exe", startPath);
            }
        }

        /// <summary>
        /// Runs CloseHmiMain first, then stops the platform, then Hmi.Main. CloseHmiMain and
        /// KillProcessByName both return true as written, so the result is true once they finish.
        /// </summary>
        public bool KillProcess()
        {
            if (!CloseHmiMain())
                return false;
            if (!KillProcessByName("Hmi.Addons.SPlatform"))
                return false;
            if (!KillProcessByName("Hmi.Main"))
                return false;

            return true;
        }

        /// <summary>
        /// Handles only the first process with that name. If no close message could be sent to a
        /// main window, the process is killed at once; otherwise it gets 3000 ms to exit before
        /// being killed. Returns true also when no process is found.
        /// </summary>
        private bool KillProcessByName( string processName)
        {
            Process process = FindProcess(processName);
            if (process != null)
            {
                bool closeRequested = process.CloseMainWindow();
                if (closeRequested == false)
                {
                    process.Kill();
                }
                else
                {
                    if (process.WaitForExit(3000) == false)
                    {
                        process.Kill();
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Matches ProcessName, which carries no ".exe" suffix, and returns only the first
        /// match; other processes of the same name stay running. (GetProcessesByName passes over
        /// a process that ends while the list is read, which under Mono would throw.)
        /// </summary>
        private Process FindProcess(string processName)
        {
            Process[] processes = Process.GetProcessesByName(processName);
            foreach (Process process in processes)
            {
                return process;
            }

            return null;
        }

        private void StartProcess(string processName, string para = "")
        {
            // An empty para means the process is started with no arguments.
            string dirName = PathService.SimulateRunPath;
            ProcessStartInfo processStartInfo = null;
            // The program is named by its path in the run folder: only Windows' shell looks it up in the working directory.
            if (para == "")
                processStartInfo = new ProcessStartInfo(Path.Combine(dirName, processName));
            else
                processStartInfo = new ProcessStartInfo(Path.Combine(dirName, processName),para);

            processStartInfo.WorkingDirectory = dirName;
            Process process = Process.Start(processStartInfo);

            // Waits at most 5000 ms for the new process to reach an idle message loop, then goes
            // on either way.
            process.WaitForInputIdle(5000);
            if (processName.Equals("Hmi.Main.exe"))
            {
                // For Hmi.Main only: after a further 100 ms, the window titled "HmiMain" is looked
                // up, and if it exists, ModifyVisible(false) is called on a new
                // EasyHMIServiceImpl.
                Thread.Sleep(100);
                IntPtr ptr = SimulateManager.FindWindow(null,"HmiMain");
                if (ptr != IntPtr.Zero)
                {
                    EasyDevice.PumaHMI.EasyHMIServiceImpl impl = new EasyDevice.PumaHMI.EasyHMIServiceImpl();
                    impl.ModifyVisible(false);
                }
            }
        }


        /// <summary>
        /// 启动离线模拟
        /// </summary>
        public void StartOffLineSimulator(string startPath)
        {
            if (!KillProcess()) return;

            if (!MoveFileToTargetPath()) return;

            // Offline mode starts only the platform process, not Hmi.Main.
            StartProcess("Hmi.Addons.SPlatform.exe", startPath);

        }

        /// <summary>
        /// 拷贝离线模拟用到的文件
        /// </summary>
        public bool MoveFileToTargetPath()
        {
            // Copies three groups of files from the simulate source folder and returns false at
            // the first failed copy, leaving files already copied in place. The first group goes
            // only to the project temp folder; the second goes to both the project temp and
            // simulate temp folders.
            string projPath = PathService.PrjPath;
            string srcPath = PathService.SimulateSourcePath;
            //temp和Simulator中共用的文件
            IList<string> comSources = new List<string>();
            //Simulator和run中共用的文件
            IList<string> comSources1 = new List<string>();

            #region .temp和Simulator中共用的文件
            comSources.Add(Path.Combine(srcPath, DevicesCfgFile.DevicesFilename));
            comSources.Add(Path.Combine(srcPath, CommonDefine.Hmi_Pages_Conf_File_Name));
            comSources.Add(Path.Combine(srcPath, CommonDefine.Hmi_Main_Config_File_Name));
            comSources.Add(Path.Combine(srcPath, CommonDefine.Hmi_Platform_Config_File_Name));
            comSources.Add(Path.Combine(srcPath, CommonDefine.Hmi_Macro_Config_File_Name));
            comSources.Add(Path.Combine(srcPath, VariablesCfgFile.Filename));
            comSources.Add(Path.Combine(srcPath, CommonDefine.Hmi_Macro_Bin_File_Name));
            foreach(string src in comSources)
            {
                string dst = Path.Combine(projPath, DirectorData.nProjTempFolder);
                dst = Path.Combine(dst, Path.GetFileName(src));
                if(!FileHelper.FileCopy(src, dst))
                    return false;
            }
            #endregion

            #region Simulator和run中共用的文件
            comSources1.Add(Path.Combine(srcPath, ConfigCfgFile.DriverSetFilename));
            comSources1.Add(Path.Combine(srcPath, CommonDefine.Udl_File_Name));
            comSources1.Add(Path.Combine(srcPath, CommonDefine.Udl_async_File_Name));
            comSources1.Add(Path.Combine(srcPath, GroupsCfgFile.Filename));
            comSources1.Add(Path.Combine(srcPath, PagesCfgFile.Filename));
            comSources1.Add(Path.Combine(srcPath, PageCtrlsCfgFile.Filename));
            comSources1.Add(Path.Combine(srcPath, AlarmsCfgFile.Filename));
            comSources1.Add(Path.Combine(srcPath, AlarmParamsCfgFile.Filename));
            comSources1.Add(Path.Combine(srcPath, AlarmChangeCfgFile.Filename));
            comSources1.Add(Path.Combine(srcPath, DefaultStatesCfgFile.Filename));
            foreach (string src in comSources1)
            {
                string dst = Path.Combine(projPath, DirectorData.nProjTempFolder);
                dst = Path.Combine(dst, Path.GetFileName(src));
                if(!FileHelper.FileCopy(src, dst))
                    return false;
                dst = Path.Combine(projPath, DirectorData.nSimulateTempFolder);
                dst = Path.Combine(dst, Path.GetFileName(src));
                if(!FileHelper.FileCopy(src, dst))
                    return false;
            }
            #endregion

            #region _pkg.cfg文件
            string srcG = Path.Combine(srcPath, GroupsCfgFile.Filename);
            // Group names come from the groups file in the source folder. For each name with the
            // ROM group prefix, the file named by the group name plus the pkg cfg postfix is
            // copied to both temp folders when it exists; a missing one is skipped without
            // failing.
            List<string> groups = GroupsCfgFile.GetGroupsName(srcG);
            //处理pkg组中的文件
            for (int k = 0; k < groups.Count; k++)
            {
                if (groups[k].StartsWith(CommonDefine.Rom_Group_Prefix))
                {
                    string tarfilename = groups[k] + CommonDefine.PkgCfg_File_Postfix;
                    string tarfile = Path.Combine(srcPath, tarfilename);
                    if (File.Exists(tarfile))
                    {
                        string tmpfilename = Path.Combine(projPath + DirectorData.nProjTempFolder, tarfilename);
                        if (!FileHelper.FileCopy(tarfile, tmpfilename))
                            return false;
                        tmpfilename = Path.Combine(projPath + DirectorData.nSimulateTempFolder, tarfilename);
                        if (!FileHelper.FileCopy(tarfile, tmpfilename))
                            return false;
                    }
                }
            }
            #endregion

            return true;
        }

        #region 数据库管理
        /// <summary>
        /// Copies the .sqlite files of the simulate source folder into the SQLite subfolder of the
        /// run folder. Each returned name is joined to both folders, so the names are used as bare
        /// file names.
        /// </summary>
        public void CopyToRun(bool coverRecipe, bool hirepurchaseUsed)
        {
            this.isCoverRecipe = coverRecipe;
            this.isHirepurchaseUsed = hirepurchaseUsed;

            //启动模拟，复制sqlite
            string srcPath = PathService.SimulateSourcePath;
            string dstPath = PathService.SimulateRunPath;

            dstPath = Path.Combine(dstPath, "SQLite");
            string[] sqlFiles = FileHelper.GetFilesNames(@".sqlite", srcPath);
            for (int j = 0; j < sqlFiles.Length; j++)
            {
                string tarFileName = Path.Combine(dstPath, sqlFiles[j]);
                // pfw.sqlite is skipped unless coverRecipe is set. With hirepurchaseUsed, the
                // alarm, history, pfw, operation and sample databases are skipped too, so with
                // both flags true pfw.sqlite is still skipped. Names are compared with Equals,
                // case and all, and the copy result is not checked.
                if (!isCoverRecipe && sqlFiles[j].Equals("pfw.sqlite"))
                    continue;

                if (hirepurchaseUsed)
                {
                    if (sqlFiles[j].Equals("alarm.sqlite") || sqlFiles[j].Equals("history.sqlite") || sqlFiles[j].Equals("pfw.sqlite") || sqlFiles[j].Equals("operation.sqlite") || sqlFiles[j].Equals("sample.sqlite"))
                        continue;
                }
                FileHelper.FileCopy(Path.Combine(srcPath, sqlFiles[j]), tarFileName);

            }  
        }
        #endregion 

        #region 模拟文件处理


        /// <summary>
        /// Unless isBin is set, the destination folder is deleted with its contents and recreated,
        /// so it ends up holding only the copies; with isBin, existing files stay. Only top-level
        /// files are copied. Each target path is made by replacing srcPath with dstPath in the file
        /// path, so srcPath\a.cfg becomes dstPath\a.cfg. The first failed copy returns false.
        /// </summary>
        private bool CopyToRun(string srcPath, string dstPath, bool isBin = false)
        {
            if (!isBin)
            {
                if (Directory.Exists(dstPath))
                {
                    Directory.Delete(dstPath, true);
                }
            }

            if (!Directory.Exists(dstPath))
            {
                Directory.CreateDirectory(dstPath);
            }

            string[] files = Directory.GetFiles(srcPath);
            for (int i = 0; i < files.Length; i++)
            {
                string tmpDstFile = files[i].Replace(srcPath, dstPath);
                if (!FileHelper.FileCopy(files[i], tmpDstFile))
                {
                    return false;
                }
            }

            return true;
        }

        private bool CloseHmiMain()
        {
            // Returns true at once, so KillProcess always goes on to the process kills.
            return true;
        }
        #endregion
    }
}
