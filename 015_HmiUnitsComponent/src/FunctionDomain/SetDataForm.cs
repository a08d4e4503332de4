/*
 * Checks and stores a set-data function's source and constant. The constructor only builds the
 * controls, and Load resets three selection boxes when the constant box shows 0. OnOk validates
 * the address and offers to open the variable manager when no source variable is chosen. It then
 * writes SetDataFrom and the Constant value and type on the function held in BaseStyleCtrl.
 */
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class SetDataForm : UI.Forms.HMIBaseForm
    {
        public SetDataForm(SetDataFunc dataFunc, int action = -1)
        {
            InitializeComponent();

        }

        private void SetDataForm_Load(object sender, EventArgs e)
        {
            // Only the constant text 0 triggers the reset; each of cmbH, cmbD and cmbP then
            // selects its first entry if it has any.
            if (cmbConst.Text == "0"&&cmbConst.Text != "")
            {
                if (cmbH.Items.Count > 0)
                {
                    cmbH.SelectedIndex = 0;
                }
                if (cmbD.Items.Count > 0)
                {
                    cmbD.SelectedIndex = 0;
                }
                if (cmbP.Items.Count > 0)
                {
                    cmbP.SelectedIndex = 0;
                }
            }
        }


        protected override void OnOk()
        {
            // A blank address shows a message and returns before base.OnOk, so nothing is written.
            if (string.IsNullOrWhiteSpace(tbAddr.Text))
            {
                string msg = "位数据块数据块中的地址";
                UITable.CustomMessageBox.ShowDialog(UIStringManager.GetInstance().GetUIString(msg), "设定参数异常", MessageBoxButtons.OK, MessageBoxIcon.Error, 5);
                return;
            }
            // Server index 0 means no source variable is chosen; the user is asked whether to
            // create one.
            if (GetServerIndex(cmbSequ) == 0)
            {
                var ret = MsgBoxAdapter.GetInstance().Show(UIStringManager.GetInstance().GetUIString("点击确定打开变量管理器新建变量，点击取消不新建变量"),
                    "无可用意图地址", true, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1,
                    MessageBoxIcon.Error);
                if (DialogResult.OK == ret)
                {
                    // The walk goes from the active child window to its work panel and the unit
                    // inside it, whose first selected item supplies the name and caption passed to
                    // the menu form.
                    var idx = HmiHost.GetExplorerManager().ActivedChildWindow;//当前的子窗口
                    var view = HmiHost.GetExplorerManager().GetComponent(idx);//得到创建功能域父级控件所在窗口
                    var mainview = view.Controls[HmiExplorerViewSet.WorkCeilPanelName];
                    var child = mainview.Controls[HmiExplorerViewSet.WorkCeilUnitName] as UI.Units.UnitLedit;//得到父级控键
                    if (cmbSequ is DDHMIComboBox ifCmb2)
                    {
                        ifCmb2.Select();//找到父级控件中被选中的comboBox,相当于让下边的变量输入公式有东西
                    }
                    HmiMenuFrm.PublicDataCommonFormInfo transInfo = null;
                    var view2 = HmiHost.GetExplorerManager().GetComponent(0);
                    
                    view2.m_toolTip.CreateHandle();
                    var alternationCtrl = child.SelectedItemsList[0] as MulAlternationCtrl;//在选择被生成器标红的定时器
                    var caption = alternationCtrl?.Controls[0].GetText() ?? "";
                    // Only the second space-separated word is kept; for example a caption A B C
                    // becomes B, and a single word is kept whole.
                    if (caption.Split(' ').Length > 1)
                        caption = caption.Split(' ')[1];
                    // The site string joins control name and caption with a semicolon, missing
                    // parts as empty strings; name T1 and caption B give T1;B.
                    var site = (alternationCtrl?.Controls[0].Name ?? "") + ";" + caption;
                    transInfo = new HmiMenuFrm.PublicDataCommonFormInfo(1, site);
                    
                    HmiMenuFrm hmimenufrm = new HmiMenuFrm(transInfo);
                    hmimenufrm.ShowDialog();
                    cmbSequ.Focus();
                    // After the menu form closes, the combo box takes focus and OnOk returns, so
                    // the user must press OK again.
                    return;
                }
            }
            // Reached after a cancel or a nonzero index; a cancel with the index still 0 returns
            // without writing.
            if (GetServerIndex(cmbSequ) == 0)
            {
                return;
            }
            if (cmbSequ.SelectedItem != null)
            {
                ((SetDataFunc)BaseStyleCtrl).SetDataFrom =
                    DataManager.GetInstance().GetProjectData().Vars[cmbSequ.SelectedItem.ToString()];
            }

            // With no entries in cmbConst, or with the text box enabled, the typed text is stored
            // with a type derived from the data form's type.
            if (cmbConst.Items.Count == 0)
            {
                ((SetDataFunc)BaseStyleCtrl).Constant.Value = tbConst1.Text;
                ((SetDataFunc)BaseStyleCtrl).Constant.DataType = getDataConstType(((SetDataFunc)BaseStyleCtrl).DataForm.DataType);
                
            }
            else
            {
                if(tbConst1.Enabled == true)
                {
                    ((SetDataFunc)BaseStyleCtrl).Constant.Value = tbConst1.Text;
                    ((SetDataFunc)BaseStyleCtrl).Constant.DataType = getDataConstType(((SetDataFunc)BaseStyleCtrl).DataForm.DataType);
                }
                else
                {
                    // Otherwise Formula stores the formula text. Any other entry is a variable
                    // name cut at the first parenthesis, stored as VariableSame; for example
                    // Speed(Int) looks up Speed.
                    if(cmbConst.Text == "Formula")
                    {
                        ((SetDataFunc)BaseStyleCtrl).Constant.Value = tbFormula.Text;
                        ((SetDataFunc)BaseStyleCtrl).Constant.DataType = DataConstType.Formula;
                    }
                    else
                    {
                        var className = cmbConst.Text;
                        if (className.Contains("("))
                        {
                            className = className.Split('(')[0];
                        }
                        ((SetDataFunc)BaseStyleCtrl).Constant.Value = DataManager.GetInstance().GetProjectData().Vars[className];
                        ((SetDataFunc)BaseStyleCtrl).Constant.DataType = DataConstType.VariableSame;
                    }
                }
            }
            // base.OnOk runs only after every write above.
            base.OnOk();
        }

        #region designer code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion designer code
    }
}
