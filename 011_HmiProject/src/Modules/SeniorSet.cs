using System;
using System.Collections.Generic;

namespace Hmi.Project.Modules
{
    /// <summary>
    /// PLC 的高级设置：名称 -> 设置对象（如 "HighLowByte"、"CommFunction"），及其 JSON 文本
    /// </summary>
    [Serializable]
    public class SeniorSet
    {
        public Dictionary<string, object> AdvanceSetUp { get; set; } = new Dictionary<string, object>();
        public string AdvanceConfig { get; set; } = string.Empty;
    }
}
