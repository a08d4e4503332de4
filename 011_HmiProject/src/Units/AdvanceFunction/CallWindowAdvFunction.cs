/*
 * Adds the target window, the call mode and the password option to an advanced function.
 */
using System;

namespace Hmi.Project.Units.AdvanceFunction
{
    /// <summary>
    /// 调用窗口：CallWindowMode 0 切换、1 弹出、2 返回上一窗口
    /// </summary>
    [Serializable()]
    public class CallWindowAdvFunction : BaseAdvanceFunction
    {
        public int CallWindowMode { get; set; }

        public int WindowNumber { get; set; }

        /// <summary>
        /// 是否先弹出密码窗口
        /// </summary>
        public bool IsShowPasswordWindow { get; set; }

        public override bool Equals(BaseAdvanceFunction baseAdvanceFunction)
        {
            // Null or any other subclass is unequal. The own fields are checked before the shared
            // name, type and trigger.
            if (!(baseAdvanceFunction is CallWindowAdvFunction other)) return false;
            if (CallWindowMode != other.CallWindowMode || WindowNumber != other.WindowNumber || IsShowPasswordWindow != other.IsShowPasswordWindow) return false;
            return base.Equals(baseAdvanceFunction);
        }
    }
}
