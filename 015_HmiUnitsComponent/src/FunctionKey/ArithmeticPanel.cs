/*
 * Edits an arithmetic function: the operator, left and right operands, optional upper and lower
 * limits, and the write address, with a live text preview. InitPanel copies the function's
 * operands into private clones, loads the controls and wires their handlers. The handlers keep the
 * clones, the operand input types and the preview in step as the user edits. OnOk then writes the
 * operator, clones, limits and address back into the function passed to it. currentType, parsed
 * from the write address's type, sets the input type of all four operand panels.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Units.Basic;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.Units.Component.FunctionDomain;
using System;
using System.Text;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionKey
{
    public partial class ArithmeticPanel : UserControl
    {
        public ArithmeticPanel()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // All four radio buttons share one handler, so each operator switch raises it twice,
            // once for the button losing the check and once for the one gaining it.
            rdoPlus.CheckedChanged += RdoBtn_CheckedChanged;
            rdoMinus.CheckedChanged += RdoBtn_CheckedChanged;
            rdoMultiply.CheckedChanged += RdoBtn_CheckedChanged;
            rdoDivide.CheckedChanged += RdoBtn_CheckedChanged;
            // Each group box is repainted through GrpHelper; the upper and lower boxes also pass
            // their check box.
            grpOpt.Paint += (s, e) => GrpHelper.Paint(grpOpt, GroupStyle.Solid);
            grpLeft.Paint += (s, e) => GrpHelper.Paint(grpLeft, GroupStyle.Solid);
            grpRight.Paint += (s, e) => GrpHelper.Paint(grpRight, GroupStyle.Solid);
            grpUpper.Paint += (s, e) => GrpHelper.Paint(grpUpper, chkUpper, GroupStyle.Solid);
            grpLower.Paint += (s, e) => GrpHelper.Paint(grpLower, chkLower, GroupStyle.Solid);
            grpWrite.Paint += (s, e) => GrpHelper.Paint(grpWrite, GroupStyle.Solid);
            grpReView.Paint += (s, e) => GrpHelper.Paint(grpReView, GroupStyle.Solid);
        }
        /// <summary>
        /// 左操作数
        /// </summary>
        private ManualOrVar tmpMovLeft;
        /// <summary>
        /// 右操作数
        /// </summary>
        private ManualOrVar tmpMovRight;
        /// <summary>
        /// 上限值
        /// </summary>
        private ManualOrVar tmpMovUpper;
        /// <summary>
        /// 下限值
        /// </summary>
        private ManualOrVar tmpMovLower;
        /// <summary>
        /// 当前运算式
        /// </summary>
        private string curOpt = string.Empty;
        /// <summary>
        /// 当前数据类型
        /// </summary>
        private DigitalTypes currentType = DigitalTypes.Unsigned_32Bit;
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="arithmeticFunc"></param>
        public void InitPanel(Hmi.Units.Component.FunctionDomain.ArithmeticFunc arithmeticFunc)
        {
            // The stored address is loaded and currentType replaced only when InitialAddrPanel
            // returns true and the type text parses; otherwise currentType keeps its
            // Unsigned_32Bit default.
            if (dvWrite.InitialAddrPanel())
            {
                dvWrite.SetAddrPanel(arithmeticFunc.VarInfo);
                if (Enum.TryParse(dvWrite.GetTypeAndFormat(), out DigitalTypes dt))
                {
                    currentType = dt;
                }
            }
            // SelectedTypeChanged and DataTypeChanged share one handler, which returns early when
            // the type text already matches currentType, so a repeated event does no second
            // update.
            dvWrite.SelectedTypeChanged += DvWrite_DataTypeChanged;
            dvWrite.AddrValueChanged += DvWrite_ValueChanged;
            dvWrite.DataTypeChanged += DvWrite_DataTypeChanged;
            // Operands are edited as clones, so arithmeticFunc is only changed when OnOk writes
            // them back.
            tmpMovLeft = ManualOrVar.Clone(arithmeticFunc.LeftVal.Value);
            movPanelLeft.InitPanel(tmpMovLeft, false, (int)currentType);
            movPanelLeft.ValueChanged += MovPanel_ValueChanged;
            tmpMovRight = ManualOrVar.Clone(arithmeticFunc.RightVal.Value);
            movPanelRight.InitPanel(tmpMovRight, false, (int)currentType);
            movPanelRight.ValueChanged += MovPanel_ValueChanged;
            // The box is set before its handler is subscribed, so the handler is called once by
            // hand to match the label and panel visibility to the stored flag.
            chkUpper.Checked = arithmeticFunc.UpperUsed;
            chkUpper.CheckedChanged += ChkLmt_CheckedChanged;
            ChkLmt_CheckedChanged(chkUpper, EventArgs.Empty);
            tmpMovUpper = ManualOrVar.Clone(arithmeticFunc.UpperLmt);
            movPanelUpper.InitPanel(tmpMovUpper, false, (int)currentType);
            movPanelUpper.ValueChanged += MovPanel_ValueChanged;
            chkLower.Checked = arithmeticFunc.LowerUsed;
            chkLower.CheckedChanged += ChkLmt_CheckedChanged;
            ChkLmt_CheckedChanged(chkLower, EventArgs.Empty);
            tmpMovLower = ManualOrVar.Clone(arithmeticFunc.LowerLmt);
            movPanelLower.InitPanel(tmpMovLower, false, (int)currentType);
            movPanelLower.ValueChanged += MovPanel_ValueChanged;
            // SetOpt comes last because checking a radio button fires RdoBtn_CheckedChanged, which
            // reads tmpMovRight and builds the preview, so the clones must already exist.
            SetOpt(arithmeticFunc.Opt);
        }
        /// <summary>
        /// 赋值服务
        /// </summary>
        /// <param name="arithmeticFunc"></param>
        public void OnOk(Hmi.Units.Component.FunctionDomain.ArithmeticFunc arithmeticFunc)
        {
            // Maps plus to 0, minus to 1, multiply to 2 and any other state to 3; these are the
            // codes SetOpt reads back.
            arithmeticFunc.Opt = rdoPlus.Checked ? 0 : rdoMinus.Checked ? 1 : rdoMultiply.Checked ? 2 : 3;
            arithmeticFunc.LeftVal.Type = (int)currentType;
            // The clones themselves are assigned, while the limits below are saved by their panels
            // into the existing UpperLmt and LowerLmt objects.
            arithmeticFunc.LeftVal.Value = tmpMovLeft;
            arithmeticFunc.RightVal.Type = (int)currentType;
            arithmeticFunc.RightVal.Value = tmpMovRight;
            arithmeticFunc.UpperUsed = chkUpper.Checked;
            // Limit values are saved whether or not their box is checked; the Used flags record
            // whether they apply.
            movPanelUpper.SaveObject(arithmeticFunc.UpperLmt);
            arithmeticFunc.LowerUsed = chkLower.Checked;
            movPanelLower.SaveObject(arithmeticFunc.LowerLmt);
            arithmeticFunc.VarInfo = dvWrite.GetAddrInfo(false);
            // Called after every field is set, so the title reflects the new values.
            arithmeticFunc.SetTitle();
        }
        /// <summary>
        /// 设置运算符
        /// </summary>
        /// <param name="opt"></param>
        private void SetOpt(int opt)
        {
            // A value outside 0 to 3 leaves the radio buttons and curOpt unchanged.
            switch (opt)
            {
                case 0:
                    rdoPlus.Checked = true;
                    curOpt = rdoPlus.Text;
                    break;
                case 1:
                    rdoMinus.Checked = true;
                    curOpt = rdoMinus.Text;
                    break;
                case 2:
                    rdoMultiply.Checked = true;
                    curOpt = rdoMultiply.Text;
                    break;
                case 3:
                    rdoDivide.Checked = true;
                    curOpt = rdoDivide.Text;
                    break;
            }
        }
        /// <summary>
        /// 操作符更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // The unchecked half of a switch is ignored so the preview is rebuilt once per change.
            if (!rb.Checked) return;
            // Switching to divide with a right constant of 0 quietly sets it to 1, with no
            // warning; for example right 0, choose ÷, and the preview shows "… ÷ 1".
            if (rb.Name == "rdoDivide" && tmpMovRight.Num == 0)
            {
                tmpMovRight.Num = 1;
                movPanelRight.NumVal = tmpMovRight.Num;
            }
            curOpt = rb.Text;
            SetViewPanel(tmpMovLeft, tmpMovRight);
        }
        /// <summary>
        /// 常量值变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MovPanel_ValueChanged(object sender, EventArgs e)
        {
            ManualOrVarPanel mp = sender as ManualOrVarPanel;
            // Dispatch is by control Name, so a renamed panel silently falls through every case.
            switch (mp.Name)
            {
                case "movPanelLeft":
                    mp.SaveObject(tmpMovLeft);
                    SetViewPanel(tmpMovLeft, tmpMovRight);
                    break;
                case "movPanelRight":
                    mp.SaveObject(tmpMovRight);
                    if (rdoDivide.Checked && tmpMovRight.Num == 0)
                    {
                        // A right constant of 0 under divide is refused with a warning and the
                        // panel and tmpMovRight are reset to 1.
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("被除数不能置0"),
                                            LanguageHelper.Ins.GetValueFromText("警告"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                        movPanelRight.NumVal = tmpMovRight.Num = 1;
                    }
                    SetViewPanel(tmpMovLeft, tmpMovRight);
                    break;
                case "movPanelUpper":
                    // The upper limit must be strictly greater than the lower panel's value; for
                    // example with lower 10, entering 10 is refused and the panel reverts to the
                    // last accepted tmpMovUpper.Num. The check uses panel values even when a limit
                    // is unchecked.
                    if (mp.NumVal <= movPanelLower.NumVal)
                    {
                        mp.NumVal = tmpMovUpper.Num;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("上限值不能小于下限值"),
                                            LanguageHelper.Ins.GetValueFromText("提示"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Limit changes do not refresh the preview, which shows only the operands.
                    mp.SaveObject(tmpMovUpper);
                    break;
                case "movPanelLower":
                    // Mirrors the upper check: the lower limit must be strictly less than the
                    // upper panel's value, or it reverts to tmpMovLower.Num.
                    if (mp.NumVal >= movPanelUpper.NumVal)
                    {
                        mp.NumVal = tmpMovLower.Num;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("下限值不能大于上限值"),
                                            LanguageHelper.Ins.GetValueFromText("提示"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    mp.SaveObject(tmpMovLower);
                    break;
            }
        }
        /// <summary>
        /// 上下限是否启用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkLmt_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // Also dispatches by Name; the label and operand panel of a limit are shown only while
            // its box is checked.
            switch (chk.Name)
            {
                case "chkUpper":
                    lblUpper.Visible = chkUpper.Checked;
                    movPanelUpper.Visible = chkUpper.Checked;
                    break;
                case "chkLower":
                    lblLower.Visible = chkLower.Checked;
                    movPanelLower.Visible = chkLower.Checked;
                    break;
            }
        }
        /// <summary>
        /// 写入地址发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DvWrite_ValueChanged(object sender, EventArgs e)
        {
            // The preview starts with the write address, so it is rebuilt whenever the address
            // changes.
            SetViewPanel(tmpMovLeft, tmpMovRight);
        }
        /// <summary>
        /// 数据类型发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DvWrite_DataTypeChanged(object sender, EventArgs e)
        {
            string type = dvWrite.GetTypeAndFormat();
            // Compares against the enum member name, matching how InitPanel parses the same text.
            if (type == currentType.ToString())
                return;
            // Text that does not parse as DigitalTypes changes nothing.
            if (Enum.TryParse(type, out DigitalTypes dt))
            {
                movPanelLeft.SetInputType((int)dt);
                // Left and right are saved after their input type changes so the clones take the
                // values as the new type holds them; the limit clones are not re-saved here, and
                // OnOk saves the limits straight from their panels.
                movPanelLeft.SaveObject(tmpMovLeft);
                movPanelRight.SetInputType((int)dt);
                movPanelRight.SaveObject(tmpMovRight);
                movPanelUpper.SetInputType((int)dt);
                movPanelLower.SetInputType((int)dt);
                // currentType is updated before the preview so later calls see the new type.
                currentType = dt;
                SetViewPanel(tmpMovLeft, tmpMovRight);
            }
        }
        /// <summary>
        /// 设置预览
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        private void SetViewPanel(ManualOrVar left, ManualOrVar right)
        {
            // Before InitPanel creates the clones, the preview is left as is.
            if (left == null || right == null) return;
            StringBuilder sb = new StringBuilder(dvWrite.RegAddr);
            // ManualUsed 0 shows the constant as its panel displays it, otherwise the variable's
            // name; for example address A, constant 5, ＋ and variable V give "A = 5 ＋ V".
            sb.AppendFormat(" = {0} {1} {2}", left.ManualUsed == 0 ? movPanelLeft.TxtVal : PartHelper.GetVarInfoName(left.VarInfo), curOpt, right.ManualUsed == 0 ? movPanelRight.TxtVal : PartHelper.GetVarInfoName(right.VarInfo));
            lblView.Text = sb.ToString();
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only if it was created; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
