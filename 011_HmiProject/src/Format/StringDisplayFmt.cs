using Hmi.Project.Modules;
using System;

namespace Hmi.Project.Format
{
    /// <summary>
    /// 字符串显示格式
    /// </summary>
    [Serializable]
    public  class StringDisplayFmt
    {
        /// <summary>
        /// 模式：0为Unicode16编码，1为char8，2为utf8,3 GB2312编码
        /// </summary>
        public int mode = 0;

        /// <summary>
        /// 数据方向：0为正码，1为反码
        /// </summary>
        public int encode = 0;

        /// <summary>
        /// 格式串
        /// </summary>
        public string format;
    }
}
