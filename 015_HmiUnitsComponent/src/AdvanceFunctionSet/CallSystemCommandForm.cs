/*
 * Lets the user pick a system command name and the trigger settings for a
 * CallSystemCommandFunction. The constructor reads the command names once from an XML config under
 * the application base directory and binds them to the combo box. InitNew or Init sets the
 * function object and shows it. OnOk rejects an empty selection; otherwise it writes CommandName
 * and the trigger back before closing.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;

using Hmi.BaseTool;
using Hmi.UI.Forms;
using Hmi.Project.Units.AdvanceFunction;
using Hmi.Project.Control;


namespace Hmi.Units.Component.AdvanceFunctionSet
{
  public partial class CallSystemCommandForm : HMIBaseForm
  {
    public CallSystemCommandFunction CallSystemCmdFunction;

    /// <summary>
    /// 系统调用命令集合
    /// </summary>
    List<string> SystemCommands;


    public CallSystemCommandForm()
    {
      InitializeComponent();
      LanguageHelper.Ins.SetControlLaunguage(this);
      BindingMacrosData();
    }
    /// <summary>
    /// 绑定数据
    /// </summary>
    private void BindingMacrosData()
    {
      SystemCommands = ReadConfig();
      (xjInputSystemMacros.InputBox as ComboBox).DataSource = SystemCommands;
    }
    /// <summary>
    /// 读取配置文件
    /// </summary>
    private List<string> ReadConfig()
    {
      XmlDocument xml = new XmlDocument();
      // A null resolver stops the loader from fetching external resources such as DTDs.
      xml.XmlResolver = null;
      // Load throws if the file is missing or malformed, and nothing here catches that, so the
      // constructor fails with it.
      xml.Load(AppDomain.CurrentDomain.BaseDirectory + "\\HMI\\Config\\AdvanceFunctionConfig.xml");
      // Each value element under SystemCommands adds its first child's node value, normally its
      // text, in document order. No matching nodes gives an empty list.
      XmlNodeList nodelist = xml.SelectNodes("/root/SystemCommands/value");
      List<string> returnlist = new List<string>();
      foreach (XmlNode xn in nodelist)
      {
        returnlist.Add(xn.FirstChild.Value);
      }
      return returnlist;
    }
    /// <summary>
    /// 获得新的实例
    /// </summary>
    public void InitNew()
    {
      CallSystemCmdFunction = new CallSystemCommandFunction() { FunctionName = "CallSystemCommand", FunctionType = AdvanceFunctionType.调用系统指令 };
      SetForm();
    }

    /// <summary>
    /// 初始化实例
    /// </summary>
    /// <param name="callSystemCommandFunction">调用系统指令</param>
    public void Init(CallSystemCommandFunction callSystemCommandFunction)
    {
      CallSystemCmdFunction = callSystemCommandFunction;
      SetForm();
    }

    /// <summary>
    /// 设置界面
    /// </summary>
    private void SetForm()
    {
      // SetTrig runs first. An unknown CommandName then gives index -1, which clears the
      // selection.
      advanceFunctionTrigPanel1.SetTrig(CallSystemCmdFunction);
      (xjInputSystemMacros.InputBox as ComboBox).SelectedIndex = SystemCommands.FindIndex(x =>
        x == CallSystemCmdFunction.CommandName);
    }
    protected override void OnOk()
    {
      string commandName = (xjInputSystemMacros.InputBox as ComboBox).SelectedIndex == -1 ? string.Empty : (xjInputSystemMacros.InputBox as ComboBox).SelectedItem.ToString();
      if (commandName == string.Empty)
      {
        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择一个命令"));
        // None cancels the close so the user can still choose a command.
        DialogResult = DialogResult.None;
        return;
      }
      CallSystemCmdFunction.CommandName = commandName;
      advanceFunctionTrigPanel1.GetTrig();
      base.OnOk();
    }
  }
}
