/*
 * Holds the settings for one download in five private fields. Each field is exposed through a
 * get/set property that reads or writes it directly, with no checks or conversion. Every accessor
 * is marked NoInlining, so the JIT calls it as a real method instead of folding it into the
 * caller.
 */
using System.Runtime.CompilerServices;

namespace Hmi.Download.DownLoads
{
    public class DownLoadParameter
    {
        private string sourcePath;
        private string targetPath;
        /// <summary>
        /// This is a raw int with no validation, so any value, negative ones included, is stored as
        /// given.
        /// </summary>
        private int mode;
        private string passWord;
        /// <summary>
        /// Because this is an int, the size is capped at int.MaxValue, and the setter accepts
        /// negative numbers unchanged.
        /// </summary>
        private int fileSize;

        /// <summary>
        /// Leaves every field at its default (both paths and the password null, mode and size 0)
        /// until the setters run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DownLoadParameter()
        {
        }

        public string SourcePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.sourcePath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.sourcePath = value;
            }
        }

        public string TargetPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.targetPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.targetPath = value;
            }
        }

        public int Mode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.mode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mode = value;
            }
        }

        public string PassWord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.passWord;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.passWord = value;
            }
        }

        public int FileSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.fileSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.fileSize = value;
            }
        }
    }
}
