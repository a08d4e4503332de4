/*
 * Holds a project's identifying data and saved settings: names, author, commit text, format
 * version, font unit, current state and language numbers and a hash string. Every field except
 * Path is written when the project is serialized.
 */
using System;

namespace Hmi.Project
{
    /// <summary>
    /// 工程信息
    /// </summary>
    [Serializable]
    public class ProjectInfo
    {
        public string Name = string.Empty;
        public string PrjName = string.Empty;
        public string Author = string.Empty;
        public string Commit = string.Empty;
        /// <summary>
        /// 保存工程的软件版本
        /// </summary>
        public int FmtVer;
        /// <summary>
        /// 字体单位，0 像素，1 磅
        /// </summary>
        public int FontUnit;
        public int CurrentStateNo;
        public int CurrentLangNo;
        /// <summary>
        /// Only stored here; nothing in this class computes or checks it.
        /// </summary>
        public string MD5Str = string.Empty;

        /// <summary>
        /// 工程文件所在的路径，不随工程保存
        /// </summary>
        [NonSerialized, Newtonsoft.Json.JsonIgnore]
        public string Path = string.Empty;
    }
}
