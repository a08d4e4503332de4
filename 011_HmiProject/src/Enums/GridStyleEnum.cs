/*
 * Flag-style grid line options combined with bitwise OR.
 */
namespace Hmi.Project.Enums
{
    using System;

    [Flags]
    public enum GridStyleEnum
    {
        None = 0,
        Horizontal = 1, // 表格样式：展现卡样式
        Vertical = 2, // 表格样式：垂直
        Inner = 3, // 表格样式：内表格线
        Outer = 4, // 表格样式：外表格线
        /// <summary>
        /// All is 3|4|2|1, which is 7.
        /// </summary>
        All = Inner | Outer | Vertical | Horizontal,
    }
}
