/*
 * Keeps a file marked as in use by holding an open Win32 handle on it from kernel32 _lopen, and
 * releases that handle with CloseHandle. Lock skips files that are missing or that IsFileOccupied
 * reports as held. It then stores the new handle and sets the flag that UnLock checks before
 * closing. Each instance tracks a single handle, so locking another path releases the earlier one.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Hmi.UI
{
    public class ProjectLockHelper
    {
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 64;
        /// <summary>
        /// _lopen returns -1 on failure, and Lock compares its result with this value before
        /// keeping the handle.
        /// </summary>
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);
        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        private bool isLocked = false;
        public bool IsLocked
        {
            get { return isLocked; }
        }

        /// <summary>
        /// This handle means something only while isLocked is true.
        /// </summary>
        private IntPtr lockHandle;

        /// <summary>
        /// 哵斷哪倖恀璃岆瘕蚚誧
        /// </summary>
        /// <param name="filePath">恀璃瑾噫耀噤</param>
        /// <param name="fileAccess">訧蚚耀訐</param>
        public static bool IsFileOccupied(string filePath, FileAccess fileAccess = FileAccess.Read)
        {
            bool result;
            if (!File.Exists(filePath))
            {
                result = false;
            }
            else
            {
                FileStream fileStream = null;
                try
                {
                    // Asking for no sharing makes the open fail if any other handle on the file
                    // exists, so success means no one else holds it. The stream is closed again in
                    // finally.
                    fileStream = File.Open(filePath, FileMode.Open, fileAccess, FileShare.None);
                    result = false;
                }
                catch (IOException)
                {
                    result = true;
                }
                catch (Exception)
                {
                    // Any other failure, such as access being denied, is also reported as
                    // occupied.
                    result = true;
                }
                finally
                {
                    if (fileStream != null)
                        fileStream.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 蚚誧恀璃
        /// 蚚誧笱轎師燴
        /// </summary>
        /// <param name="filePath">恀璃瑾噫耀噤</param>
        public void Lock(string filePath)
        {
            if (!File.Exists(filePath))
                return;

            if (IsFileOccupied(filePath))
                return;

            // Releases the handle this instance already holds before taking a new one.
            if (isLocked)
                CloseHandle(lockHandle);//源乩蛁塘蚚誧

            //蚚誧恀璃剒猁蛁塘城眻諉源乩颲
            IntPtr hFileTemp = _lopen(filePath, OF_READWRITE | OF_SHARE_DENY_NONE);

            if (hFileTemp == HFILE_ERROR)
                return;

            lockHandle = hFileTemp;
            isLocked = true;
        }

        /// <summary>
        /// 窒耋蚚誧
        /// </summary>
        /// <param name="filePath">恀璃瑾噫耀噤</param>
        public void UnLock(string filePath)
        {
            // The path only gates the call. The handle closed is whatever Lock last stored,
            // whichever file it was opened on.
            if (!File.Exists(filePath))
                return;

            if (!isLocked)
                return;

            CloseHandle(lockHandle);
            isLocked = false;
        }
    }

}
