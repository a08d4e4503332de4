/*
 * Tracks whether a tag-tree row is expanded and how deep it sits when shown in a grid.
 */
using System;

namespace Hmi.Project.Var
{
    /// <summary>
    /// 标签树在表格中显示时的展开状态与层级
    /// </summary>
    [Serializable]
    public class DatGridExpand
    {
        public bool IsExp { get; set; }
        public int Level { get; set; }
    }
}
