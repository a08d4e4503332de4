using System.Windows.Forms;
using Hmi.Project.Modules.Units.Alarm;

namespace Hmi.Units.Component.Alarm
{
    /// <summary>The edits the alarm registration dialog asks PermissionChecker about.</summary>
    public static class AddBlockStyleFrm
    {
        public enum handleType
        {
            Add,
            Delete,
            DeleteBlock,
            Modifier,
        }
    }

    /// <summary>
    /// 权限检查器: whether an edit of the alarm groups may go on. A project holds at most
    /// MaxGroupCount groups (the 255 names a loaded project is given), so adding past it is refused.
    /// </summary>
    public class PermissionChecker
    {
        public const int MaxGroupCount = 255;

        public PermissionChecker(AlarmConfig alarmConfig, string user)
        {
        }

        public bool CheckModifyOrNot(AddBlockStyleFrm.handleType type, int groupCount)
        {
            if (type == AddBlockStyleFrm.handleType.Add && groupCount >= MaxGroupCount)
            {
                MessageBox.Show(string.Format("报警组最多 {0} 个", MaxGroupCount));
                return false;
            }
            return true;
        }
    }

    /// <summary>The check column's header cell, holding whether all rows are checked.</summary>
    public class CheckType : DataGridViewColumnHeaderCell
    {
        public bool _checked;
    }
}
