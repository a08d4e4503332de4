/*
 * Opens the current project's system settings dialog modally and centred when the menu command is
 * clicked.
 */
using Hmi.Frame.Comm;
using Hmi.Project.Control;
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component
{
    /// <summary>
    /// 系统设置：打开当前工程的系统设置窗口（工程树的工程属性与 SystemSetLocator 按名称反射调用）
    /// </summary>
    public class SysSetCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // The using block disposes the form once ShowDialog returns; closing a modal form only
            // hides it.
            using (SystemSetFrm form = new SystemSetFrm(ProjectControl.Instance.ProjectSystemSetControl.GetSystemSetUnit(), 0))
            {
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog();
            }
        }
    }
}
