/*
 * Records file handles opened through the Win32 `_lopen` call so files can be held for the life of
 * the process, and probes whether another holder already has a file open. A single instance keeps
 * a dictionary from lower-cased path to open handle. Lock adds entries, the indexer reads them,
 * and UnLock closes and removes them, so every lock should be paired with UnLock on the same path
 * in any letter case. IsFileOccupied is static and uses none of that state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Hmi.BaseTool
{
    /// <summary>
    /// 文件锁定的工具类
    /// </summary>
    public class FileLockHelper
    {
        /// <summary>
        /// 打开方式：可读可写
        /// </summary>
        public const int OF_READWRITE = 2;

        /// <summary>
        /// 共享方式：当前程序打开后其他程序可读可写
        /// </summary>
        public const int OF_SHARE_DENY_NONE = 0x40;

        /// <summary>
        /// 表示文件不存在的句柄
        /// </summary>
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        /// <summary>
        /// 单一实例
        /// </summary>
        public static readonly FileLockHelper Instance = new FileLockHelper();

        /// <summary>
        /// 记录已被锁定的文件的文件名
        /// Key:文件名(完整路径)
        /// Value:文件句柄
        /// </summary>
        private Dictionary<string, IntPtr> entitys;

        //使用API创建文件（直接采用Win32）
        /*
         * 将lpPathName指定的文件或设备，打开，返回句柄，如果成功，返回“文件句柄”。
         * 
         * iReadWrite.文件打开后，如何操作文件，0：读，1：写，2：可读可写
         */
        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);

        //关闭文件句柄
        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// 判断文件是否已被程序读写
        /// </summary>
        /// <param name="filePath">要操作的文件</param>
        /// <param name="fileAccess">是读还是写</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFileOccupied(string filePath, FileAccess fileAccess = FileAccess.Read)
        {
            //文件不存在的情况下会发生异常
            if (!File.Exists(filePath)) return false;
            // The probe passes the share-deny-none flag value as the open mode.
            IntPtr vHandle;
            // Without kernel32 (Mono on Linux) Lock holds no file either, so none is occupied.
            try { vHandle = _lopen(filePath, OF_SHARE_DENY_NONE); }
            catch (EntryPointNotFoundException) { return false; }
            // An error handle means the open was refused, which is taken as another holder having
            // the file.
            if (vHandle == HFILE_ERROR) return true;
            // A successful probe handle is closed at once, so checking a file never leaves it
            // held.
            CloseHandle(vHandle);
            return false;

        }


        /// <summary>
        /// Private so that `Instance` is the only object and all locks share one dictionary.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private FileLockHelper()
        {
            entitys = new Dictionary<string, IntPtr>();
        }

        /// <summary>
        /// 根据文件名查询一个文件是否被锁定了
        /// 在一个进程中的
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public bool this[string file]
        {
            // Reports only locks recorded by `Lock` on this instance, not locks held by other
            // processes; a null file throws before the lookup.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return entitys.ContainsKey(file.ToLower()); }
        }

        /// <summary>
        /// 锁定文件，每锁定一个文件，
        /// 都保存该文件的文件名和锁定的文件句柄
        /// 同一个进程不能锁定，否则会发生异常
        /// </summary>
        /// <param name="filePath"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Lock(string filePath)
        {
            // Lower-casing makes lookups case-insensitive, matching the indexer and UnLock, so
            // "C:\A.TXT" and "c:\a.txt" share one key; a null path throws here, outside the try.
            string key = filePath.ToLower();
            FileLockEntity entity = new FileLockEntity(filePath, IntPtr.Zero);
            try //如果锁定失败，则会发生异常
            {
                //文件不存在，会发生异常
                IntPtr vHandle = _lopen(filePath, OF_READWRITE);
                // Only a valid handle is recorded; a refused open leaves the dictionary unchanged
                // and raises nothing.
                if (vHandle != HFILE_ERROR)
                {
                    entity.LockHandle = vHandle;
                    // A second Lock of an already recorded key makes `Add` throw, which the catch
                    // absorbs, so the first handle stays the recorded one.
                    entitys.Add(key, vHandle);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 先查找查询此文件是否存在，如果存在的话
        /// 则到锁定到文件的集合体中找到该文件的
        /// 文件句柄，然后解锁
        /// </summary>
        /// <param name="filePath"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnLock(string filePath)
        {
            // Same lower-cased key as `Lock`, so any letter case of the path finds the entry.
            string key = filePath.ToLower();
            // An unknown path is a no-op.
            if (entitys.ContainsKey(key))
            {
                // The handle is closed before the key is dropped, so no recorded handle is lost
                // without being closed.
                CloseHandle(entitys[key]);
                entitys.Remove(key);
            }

        }


    }

    /// <summary>
    /// 属性实体类
    /// </summary>
    internal class FileLockEntity
    {
        /// <summary>
        /// 文件句柄
        /// </summary>
        private IntPtr lockHandle;
        /// <summary>
        /// 文件完整路径
        /// </summary>
        private string fileName;

        /// <summary>
        /// 文件句柄
        /// </summary>
        internal IntPtr LockHandle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lockHandle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lockHandle = value; }
        }
        /// <summary>
        /// 文件完整路径
        /// </summary>
        internal string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fileName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fileName = value; }
        }


        /// <summary>
        /// Stores the path and handle as given; `Lock` creates it with a zero handle and fills the
        /// handle in only after a successful open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileLockEntity(string file, IntPtr handle)
        {
            this.fileName = file;
            this.lockHandle = handle;
        }

    }
}
