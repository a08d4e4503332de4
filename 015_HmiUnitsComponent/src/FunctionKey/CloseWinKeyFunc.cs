/*
 * Extends the close-window function with two permission settings: a flag for prompting when
 * permission is missing, and an integer permission range. Both are plain fields behind get/set
 * properties.
 */
using Hmi.BaseTool;
using Hmi.Project.Var;
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 关闭窗口按键
    /// </summary>
    [Serializable]
    public class CloseWinKeyFunc : Hmi.Units.Component.FunctionDomain.CloseWinFunc
    {
        public CloseWinKeyFunc(int func) : base(func) { }

        #region 成员 -- 变量
        bool promptNoPerm = false;
        int permRange = 0;
        #endregion

        #region 属性
        /// <summary>
        /// [出错] 提示无权限
        /// </summary>
        public bool PromptNoPerm { get => promptNoPerm; set => promptNoPerm = value; }

        /// <summary>
        /// 权限范围
        /// </summary>
        public int PermRange { get => permRange; set => permRange = value; }
        #endregion
    }
}
