/*
 * One stored copy of a source file, identified by Hash; resources point at it through their
 * FileHash, and RefCount tracks how many do.
 */
using System;

namespace Hmi.Project.Units.Resource
{
    /// <summary>
    /// 资源的原始文件：内容按哈希存放一次，RefCount 为引用它的资源数
    /// </summary>
    [Serializable]
    public class OriginalFile
    {
        public string Hash = string.Empty;
        public int RefCount;
        public byte[] FileData;
        /// <summary>
        /// 加入时的源文件路径
        /// </summary>
        public string Path = string.Empty;
    }
}
