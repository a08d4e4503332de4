/*
 * Holds resources taken out of the project, by key, and their original files, by hash, so that
 * undoing the delete can restore them.
 */
using System;
using System.Collections.Generic;

namespace Hmi.Project.Units.Resource
{
    /// <summary>
    /// 撤销删除用的资源缓存：从工程中移出、还可能恢复的资源与原始文件
    /// </summary>
    [Serializable]
    public class CacheResource
    {
        public Dictionary<string, ProjectResourceItem> Reses = new Dictionary<string, ProjectResourceItem>();
        public Dictionary<string, OriginalFile> OriginalFiles = new Dictionary<string, OriginalFile>();
    }
}
