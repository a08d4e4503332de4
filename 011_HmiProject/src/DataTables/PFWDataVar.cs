/*
 * Plain serializable data; nothing here checks that Start is at most End or that the InfoList keys
 * fall inside the range.
 */
using System;
using System.Collections.Generic;

namespace Hmi.Project.DataTables
{
    /// <summary>
    /// 一段掉电保持字变量 [Start, End]，InfoList 以十进制地址为键
    /// </summary>
    [Serializable]
    public class PFWDataVar
    {
        public int Start;
        public int End;
        public Dictionary<string, string> InfoList = new Dictionary<string, string>();
    }
}
