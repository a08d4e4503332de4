/*
 * Lets the user pick a project macro name and the trigger settings for a CallMacroAdvFunction. The
 * constructor binds the macro names to the combo box. InitNew or Init must then set the function
 * object, which SetForm shows. OnOk writes the chosen name and trigger back before closing.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using Hmi.BaseTool;
using Hmi.UI.Forms;
using Hmi.Project.Units.AdvanceFunction;
using Hmi.Project.Control;


namespace Hmi.Units.Component.AdvanceFunctionSet
{
  public partial class CallMacrosAdvFuncForm : HMIBaseForm
  {
    /// <summary>
    /// 调用宏指令
    /// </summary>
    public CallMacroAdvFunction CallMacroAdvFunction;

    /// <summary>
    /// 宏指令数据
    /// </summary>
    List<string> macros;
    /// <summary>
    /// 构造函数
    /// </summary>
    public CallMacrosAdvFuncForm()
    {
      InitializeComponent();
      LanguageHelper.Ins.SetControlLaunguage(this);
      BindingMacrosData();
    }

    /// <summary>
    /// 绑定宏指令数据
    /// </summary>
    private void BindingMacrosData()
    {
      // The names are kept in a field so SetForm can look up indexes in the same order as the
      // combo box items bound to this list.
      macros = ProjectControl.Instance.ProjectMacrosControl.GetMacros(1).Keys.ToList();
      (xjInputSystemMacros.InputBox as ComboBox).DataSource = macros;
    }

    /// <summary>
    /// 初始化调用宏指令界面
    /// </summary>
    public void InitNew()
    {
      CallMacroAdvFunction = new CallMacroAdvFunction() { FunctionName = "CallMacros", FunctionType = AdvanceFunctionType.调用宏 };
      SetForm();
    }

    /// <summary>
    /// 初始化调用宏指令界面
    /// </summary>
    /// <param name="callMacrosAdvFunction">调用宏指令</param>
    public void Init(CallMacroAdvFunction callMacrosAdvFunction)
    {
      CallMacroAdvFunction = callMacrosAdvFunction;
      SetForm();
    }

    /// <summary>
    /// 设置窗体
    /// </summary>
    private void SetForm()
    {
      // If MacroName is not in the list, FindIndex returns -1 and the combo box is left with no
      // selection, so OnOk rejects it until one is picked.
      advanceFunctionTrigPanel1.SetTrig(CallMacroAdvFunction);
      (xjInputSystemMacros.InputBox as ComboBox).SelectedIndex = macros.FindIndex(x =>
        x == CallMacroAdvFunction.MacroName);
    }

    /// <summary>
    /// 确定按钮事件
    /// </summary>
    protected override void OnOk()
    {
      string macroName = (xjInputSystemMacros.InputBox as ComboBox).SelectedIndex == -1 ? string.Empty : (xjInputSystemMacros.InputBox as ComboBox).SelectedItem.ToString();
      if (macroName == string.Empty)
      {
        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择一个函数"));
        // None keeps the dialog open so the user can still pick a function.
        DialogResult = DialogResult.None;
        return;
      }
      CallMacroAdvFunction.MacroName = macroName;
      advanceFunctionTrigPanel1.GetTrig();
      base.OnOk();
    }
  }
}
