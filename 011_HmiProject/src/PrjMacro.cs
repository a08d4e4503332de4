using System;
using System.Collections.Generic;

namespace Hmi.Project
{
    /// <summary>
    /// 一个宏或头文件：名称、内容，可加密
    /// </summary>
    [Serializable]
    public class PrjMacro
    {
        public string Name = string.Empty;
        public string Context = string.Empty;
        public string Author = string.Empty;
        public string Descript = string.Empty;
        public DateTime CreateTime = DateTime.Now;
        public bool IsEncrypt;
        public string Password = string.Empty;
        /// <summary>
        /// 使用此宏的控件：画面号 → 控件名列表 (as the project tree reads it, like the other UsedCtrls)
        /// </summary>
        public Dictionary<int, List<string>> UsedCtrls = new Dictionary<int, List<string>>();
    }
}
