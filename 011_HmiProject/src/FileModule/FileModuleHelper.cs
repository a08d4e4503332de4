/*
 * Open extracts into a fresh GUID-named folder under tempRoot. Save zips that folder back through
 * a .tmp file. Only one work folder exists at a time, because NewWorkPlace deletes the previous
 * one. A System.Threading.Timer runs BackUp on a thread-pool thread: it raises SaveProject, waits
 * for the caller's signal, copies the project file under a timestamped name and trims older
 * copies. ConfigurationTempFolders is static, so every instance shares it and each constructor
 * replaces it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;

namespace FileModule
{
    /// <summary>
    /// 工程文件与工作目录：打开时把工程文件（zip 包）解到一个新的工作目录，保存时把工作目录打包回工程文件；
    /// 另按时把工程文件备份到备份目录。
    /// </summary>
    public class FileModuleHelper
    {
        /// <summary>
        /// 工作目录所在的根目录，依次尝试；"XXX" 换为当前用户名，"AppFolder" 为程序目录
        /// </summary>
        public static List<string> ConfigurationTempFolders = new List<string>();

        /// <summary>
        /// Appended to each configured root other than "AppFolder", and used under the system temp
        /// folder as the last resort.
        /// </summary>
        public const string TempFolderName = "HmiTemp";

        private const string BakFolderName = "Backup";

        private readonly string tempRoot;
        /// <summary>
        /// Number of backups kept per project name. InitTempSave changes it, and each trim uses the
        /// value current at that time.
        /// </summary>
        private int maxBackupCount = 5;
        /// <summary>
        /// Only one timer exists at a time; StartTimingSave disposes the old one first.
        /// </summary>
        private Timer backupTimer;

        /// <summary>
        /// 到了自动备份的时间，由界面保存工程
        /// </summary>
        public event EventHandler SaveProject;

        public FileModuleHelper(List<string> configPath)
        {
            ConfigurationTempFolders = configPath ?? new List<string>();
            // Roots are tried lazily in order, so folders are created only until one succeeds;
            // e.g. "D:\XXX" becomes D:\<user name>\HmiTemp.
            tempRoot = ConfigurationTempFolders.Select(ResolveFolder).FirstOrDefault(CanWrite)
                ?? Path.Combine(Path.GetTempPath(), TempFolderName);
            // Created here so that work folders and BakDir have a parent.
            Directory.CreateDirectory(tempRoot);
            // The backup folder is only named here; BackUp creates it when first needed.
            BakDir = Path.Combine(tempRoot, BakFolderName);
        }

        /// <summary>
        /// 当前工程的工作目录
        /// </summary>
        public string WorkPlacePath { get; private set; }

        /// <summary>
        /// 自动备份的目录
        /// </summary>
        public string BakDir { get; private set; }

        private static string ResolveFolder(string item)
        {
            // "AppFolder" is used without an HmiTemp subfolder, so work folders land directly in
            // the program's directory.
            if (item == "AppFolder")
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
            // Every "XXX" in the item is replaced, not just the first.
            return Path.Combine(item.Replace("XXX", Environment.UserName), TempFolderName);
        }

        private static bool CanWrite(string dir)
        {
            try
            {
                // Creating the folder is the whole test; any exception, such as access denied or a
                // malformed path, means the root is skipped.
                Directory.CreateDirectory(dir);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 备份文件名形如 "工程名@时间@原工程名"
        /// </summary>
        public static bool IsTimerTempFolder(string name)
        {
            // A project name that itself contains '@' splits into more than three parts and is not
            // recognised.
            var strs = name.Split('@');
            DateTime time;
            return strs.Length == 3 && DateTime.TryParseExact(strs[1], "yyyyMMddHHmmss", null, DateTimeStyles.None, out time);
        }

        public void InitTempSave(int maxBackupCount)
        {
            // Takes effect at the next backup; copies already on disk are not trimmed here.
            this.maxBackupCount = maxBackupCount;
        }

        /// <summary>
        /// 新建一个空的工作目录
        /// </summary>
        public string NewWorkPlace()
        {
            // Deletes the previous work folder, unsaved edits included, before making the new one.
            Close();
            // A GUID without dashes keeps folder names unique, so instances sharing a root do not
            // collide.
            WorkPlacePath = Path.Combine(tempRoot, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkPlacePath);
            return WorkPlacePath;
        }

        /// <summary>
        /// 把工程文件解到新的工作目录
        /// </summary>
        public void Open(string path)
        {
            NewWorkPlace();
            // If extraction throws, for example on a non-zip file, the folder created just before
            // stays the current WorkPlacePath.
            ZipFile.ExtractToDirectory(path, WorkPlacePath);
        }

        /// <summary>
        /// 把工作目录打包为工程文件
        /// </summary>
        public void Save(string path)
        {
            // Needs a work folder from NewWorkPlace or Open; after Close there is none.
            if (string.IsNullOrEmpty(WorkPlacePath) || !Directory.Exists(WorkPlacePath))
            {
                throw new SaveFileException("没有工作目录");
            }
            var tmp = path + ".tmp";
            try
            {
                // A leftover .tmp from an earlier failure is deleted first, because
                // CreateFromDirectory does not overwrite.
                if (File.Exists(tmp)) File.Delete(tmp);
                ZipFile.CreateFromDirectory(WorkPlacePath, tmp);
                // The old project file is deleted only after a complete archive exists; e.g.
                // saving P.hmi writes P.hmi.tmp, deletes P.hmi, then renames the temporary file.
                if (File.Exists(path)) File.Delete(path);
                File.Move(tmp, path);
            }
            catch (Exception ex)
            {
                // Every failure, whether I/O or zip, surfaces as SaveFileException with the
                // original kept as the inner exception.
                throw new SaveFileException(ex.Message, ex);
            }
        }

        /// <summary>
        /// 关闭工程，删除工作目录
        /// </summary>
        public void Close()
        {
            if (!string.IsNullOrEmpty(WorkPlacePath) && Directory.Exists(WorkPlacePath))
            {
                // Recursive delete. If a file inside is still open, this throws and WorkPlacePath
                // stays set.
                Directory.Delete(WorkPlacePath, true);
            }
            WorkPlacePath = null;
        }

        /// <summary>
        /// 每 delay 毫秒让界面保存工程，再把工程文件复制到备份目录，只留最近 maxBackupCount 份
        /// </summary>
        public void StartTimingSave(int delay, BackUpTimerCallbackState state)
        {
            StopTimingSave();
            // First run after delay ms, then every delay ms. Callbacks run on thread-pool threads,
            // so one run can overlap the next if it takes longer than delay.
            backupTimer = new Timer(BackUp, state, delay, delay);
        }

        public void StopTimingSave()
        {
            // Disposing does not wait for a backup that is already running.
            backupTimer?.Dispose();
            backupTimer = null;
        }

        private void BackUp(object obj)
        {
            var state = (BackUpTimerCallbackState)obj;
            // Raised on the timer thread, before the path check, so handlers run even when the
            // project file does not exist yet and must marshal UI work themselves.
            SaveProject?.Invoke(this, EventArgs.Empty);
            if (string.IsNullOrEmpty(state.ProjectPath) || !File.Exists(state.ProjectPath)) return;
            // Blocks this thread until the caller sets Wait; if it is never set, this run never
            // returns.
            state.Wait.Wait();
            // Releases the caller's hold on the project file so it can be copied. The Lock call in
            // the finally block takes it back even if the copy or trim throws.
            state.UnLock?.Invoke();
            try
            {
                Directory.CreateDirectory(BakDir);
                var name = Path.GetFileNameWithoutExtension(state.ProjectPath);
                // The name is the project name, the time to the second, then the full file name,
                // e.g. P@<time>@P.hmi, the shape IsTimerTempFolder accepts. Two backups in the
                // same second overwrite each other.
                var bak = Path.Combine(BakDir, name + "@" + DateTime.Now.ToString("yyyyMMddHHmmss") + "@" + Path.GetFileName(state.ProjectPath));
                File.Copy(state.ProjectPath, bak, true);
                // The fixed-width timestamp makes name order match time order, so sorting
                // descending and skipping maxBackupCount deletes all but the newest; e.g. with 5
                // kept and 7 present, the 2 oldest go.
                foreach (var old in new DirectoryInfo(BakDir).GetFiles(name + "@*").OrderByDescending(f => f.Name).Skip(maxBackupCount))
                {
                    old.Delete();
                }
            }
            finally
            {
                state.Lock?.Invoke();
            }
        }
    }
}
