/*
 * Adds the close mode and the number of the window to close to an advanced function.
 */
using System;

namespace Hmi.Project.Units.AdvanceFunction
{
    /// <summary>
    /// 关闭窗口：CloseWindowMode 0 关闭全部窗口，1 关闭 AssignCloseWindowNumber 指定的窗口
    /// </summary>
    [Serializable()]
    public class CloseWindowAdvFunction : BaseAdvanceFunction
    {
        public int CloseWindowMode { get; set; }

        public int AssignCloseWindowNumber { get; set; }

        public override bool Equals(BaseAdvanceFunction baseAdvanceFunction)
        {
            // Null or another subclass is unequal. The mode and window number are checked first,
            // then the shared fields.
            if (!(baseAdvanceFunction is CloseWindowAdvFunction other)) return false;
            if (CloseWindowMode != other.CloseWindowMode || AssignCloseWindowNumber != other.AssignCloseWindowNumber) return false;
            return base.Equals(baseAdvanceFunction);
        }
    }
}
