/*
 * Serializable unit data: two public strings that TestFrm shows and writes back on OK.
 */
using System;
using Hmi.Project.Units.Comm;

namespace Hmi.Units.Component.Test
{
    /// <summary>
    /// 测试控件的数据：资源哈希与标签
    /// </summary>
    [Serializable]
    public class TableUnit : BaseDisplayUnit
    {
        public string hash;
        public string label;
    }
}
