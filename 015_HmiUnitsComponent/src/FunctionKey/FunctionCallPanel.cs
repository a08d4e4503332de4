/*
 * Edits the function name of a call function through a drop-down of the project's type-1 macro
 * names. InitPanel fills the list and selects the stored name, and OnOk writes the choice back and
 * refreshes the title, so InitPanel has to run before the user picks.
 */
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Units.Component.FunctionDomain;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 调用函数的函数选择：列出工程的函数（类型 1 的宏），InitPanel 选中功能的函数名，OnOk 写回
    /// </summary>
    public class FunctionCallPanel : UserControl
    {
        private readonly ComboBox cmbFunc = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };

        public FunctionCallPanel()
        {
            var lbl = new Label { Text = LanguageHelper.Ins.GetValueFromText("函数"), Dock = DockStyle.Left, Width = 60, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            Controls.Add(cmbFunc);
            // The Fill combo is added before the Left label, so the label docks first and the
            // combo takes only the remaining width.
            Controls.Add(lbl);
        }

        public void InitPanel(FunctionCallFunc func)
        {
            cmbFunc.Items.Clear();
            cmbFunc.Items.AddRange(ProjectControl.Instance.ProjectMacrosControl.GetMacros(1).Keys.Cast<object>().ToArray());
            // A stored name that is no longer among the macros is still listed, so it stays
            // selected instead of being lost.
            if (!string.IsNullOrEmpty(func.FuncName) && !cmbFunc.Items.Contains(func.FuncName))
                cmbFunc.Items.Add(func.FuncName);
            cmbFunc.SelectedItem = func.FuncName;
        }

        public void OnOk(FunctionCallFunc func)
        {
            // With nothing selected the name becomes an empty string, never null.
            func.FuncName = cmbFunc.SelectedItem as string ?? string.Empty;
            func.SetTitle();
        }
    }
}
