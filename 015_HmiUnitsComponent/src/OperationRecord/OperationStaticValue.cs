/*
 * Holds the ten column names saved per operation, in their default display and print order.
 */
using System.Collections.Generic;

namespace Hmi.Units.Component.OperationRecord
{
    /// <summary>
    /// 操作记录中保存的各项（显示、打印的列的名称与默认顺序）
    /// </summary>
    public static class OperationStaticValue
    {
        public static List<string> allSaveItemList = new List<string> { "序号", "日期", "时间", "控件ID", "控件描述", "地址", "动作", "用户名", "窗口", "操作信息" };
    }
}
