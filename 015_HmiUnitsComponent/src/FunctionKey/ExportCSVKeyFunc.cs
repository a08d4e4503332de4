/*
 * Serializable key variant of the CSV export function; the code passed in goes unchanged to the
 * base constructor.
 */
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 导出 CSV 数据按键
    /// </summary>
    [Serializable]
    public class ExportCSVKeyFunc : Hmi.Units.Component.FunctionDomain.ExportCSVFunc
    {
        public ExportCSVKeyFunc(int func) : base(func) { }
    }
}
