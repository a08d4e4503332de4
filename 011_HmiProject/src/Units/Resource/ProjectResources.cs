/*
 * Serializes the resource table to JSON with type names, so each item comes back as its own
 * subclass. OriginalFiles is skipped by JSON and is not restored on load. GuidDir gives each new
 * instance its own working subdirectory name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Units.Resource
{
    /// <summary>
    /// 工程的资源：键 -> 资源，哈希 -> 原始文件（原始文件另存为 Resource\OriginalFiles\哈希.xof）
    /// </summary>
    [Serializable]
    public class ProjectResources
    {
        /// <summary>
        /// 各资源带 $type，读回时还原为位图、SVG、声音等各自的类型
        /// </summary>
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public Dictionary<string, ProjectResourceItem> Reses = new Dictionary<string, ProjectResourceItem>();

        /// <summary>
        /// Empty after a JSON load, since the field is ignored; file contents are kept outside the
        /// project JSON.
        /// </summary>
        [JsonIgnore]
        public Dictionary<string, OriginalFile> OriginalFiles = new Dictionary<string, OriginalFile>();

        /// <summary>
        /// 资源在工作目录中的子目录名
        /// </summary>
        public string GuidDir = Guid.NewGuid().ToString("N");
    }
}
