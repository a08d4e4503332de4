/*
 * Serializable key variant of the CSV import function; its constructor forwards the function code
 * to the base.
 */
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 导入 CSV 数据按键
    /// </summary>
    [Serializable]
    public class ImportCSVKeyFunc : Hmi.Units.Component.FunctionDomain.ImportCSVFunc
    {
        public ImportCSVKeyFunc(int func) : base(func) { }
    }
}
