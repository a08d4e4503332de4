/*
 * Lets a setting be either a typed number or a register reference, with the checkbox choosing
 * which one is active. The init methods load a stored value into the number box and into the
 * private varInfo field, then run ChkVar_CheckedChanged to sync which controls are enabled.
 * Checking the box with no register opens the IndirectAddrInfo dialog; cancelling it unticks the
 * box again. GetNumOrVar and GetVarIdRef build results from the current state and stamp the
 * control name and current window number onto varInfo.
 */
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units.Basic;
using Hmi.Project.Var;
using Hmi.BaseTool;
using Hmi.Units.CommUI.SettingForms.SetAddress;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.UI
{
    public partial class NumOrVarPanel : UserControl
    {
        /// <summary>
        /// These are public delegate fields, not events, so any caller can overwrite them with = as
        /// well as add handlers with +=.
        /// </summary>
        public EventHandler ValueChanged;
        public EventHandler FormatChanged;

        #region 外部属性
        /// <summary>
        /// 数值
        /// </summary>
        [Browsable(false)]
        public double NumVal
        {
            get { return txtNum.Number; }
            set { txtNum.Number = value; }
        }

        /// <summary>
        /// 数据最大值
        /// </summary>
        public double MaxValue
        {
            get { return txtNum.MaxValue; }
        }

        /// <summary>
        /// 数据最小值
        /// </summary>
        public double MinValue
        {
            get { return txtNum.MinValue; }
        }

        /// <summary>
        /// 使用的变量
        /// </summary>
        public bool VarInfoUsed
        {
            get { return chkVar.Checked; }
        }

        /// <summary>
        /// 使用的寄存器数据
        /// </summary>
        public DataVarInfo VarInfo
        {
            get { return varInfo; }
        }

        /// <summary>
        /// 寄存器
        /// </summary>
        private DataVarInfo varInfo = null;

        /// <summary>
        /// Picks the register kind: 0 makes ChkVar_CheckedChanged start from a word variable, any
        /// other value from a bit variable, and it is also passed to the address dialog.
        /// </summary>
        private int varType = 0;
        #endregion

        #region 构造函数
        public NumOrVarPanel()
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            txtNum.KeyUp += TxtNum_KeyUp;
            // Leaving the number box counts as committing the typed value, alongside the keys
            // handled in TxtNum_KeyUp.
            txtNum.LostFocus += (sender, e) => ValueChanged?.Invoke(this, e);

            chkVar.CheckedChanged += ChkVar_CheckedChanged;
            btnVar.MouseClick += BtnVar_MouseClick;
            btnVar.AutoEllipsis = true;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 初始化NumOrVarPanel相关控件状态
        /// </summary>
        public void InitNumOrVarPanel(NumOrVar nov, DigitalTypes type = DigitalTypes.ALL)
        {
            InitNumOrVarPanel(nov, type, -1, -1);
        }
        /// <summary>
        /// act and bct are passed unchanged to SetSupportType; the panel keeps the result of Clone
        /// rather than the object held by nov.
        /// </summary>
        public void InitNumOrVarPanel(NumOrVar nov, DigitalTypes type, int act, int bct)
        {
            if (nov == null) return;
            if (!nov.VarIdRef.IsEmpty)
            {
                varInfo = nov.VarIdRef.VarInfo.Clone();
                btnVar.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
            }
            else
            {
                varInfo = null;
                btnVar.Text = string.Empty;
            }
            txtNum.SetSupportType(type, act, bct);
            txtNum.Number = (nov.Num);
            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // handler is also called directly to refresh enabled states and events every time;
            // because varInfo is already set for a stored register, no dialog opens here.
            chkVar.Checked = !nov.VarIdRef.IsEmpty;
            ChkVar_CheckedChanged(chkVar, EventArgs.Empty);
        }

        /// <summary>
        /// Same loading steps as the NumOrVar overload, but from a separate number and reference
        /// with the default -1 limits.
        /// </summary>
        public void InitNumOrVarPanel(double num, DataVarIdRef varIdRef, DigitalTypes type)
        {
            if (!varIdRef.IsEmpty)
            {
                varInfo = varIdRef.VarInfo.Clone();
                btnVar.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
            }
            else
            {
                varInfo = null;
                btnVar.Text = string.Empty;
            }
            txtNum.SetSupportType(type, -1, -1);
            txtNum.Number = (num);
            chkVar.Checked = !varIdRef.IsEmpty;
            ChkVar_CheckedChanged(chkVar, EventArgs.Empty);
        }

        /// <summary>
        /// 获取NumOrVar对象
        /// </summary>
        public NumOrVar GetNumOrVar(string ctrlName)
        {
            // Num always takes the box value, even in register mode; VarIdRef stays default when
            // the box is unticked or no register is chosen.
            NumOrVar result = new NumOrVar(0) { Num = txtNum.Number };
            if (chkVar.Checked && varInfo != null)
            {
                // varInfo is changed in place and the same instance is placed in the result, so
                // repeated calls share it.
                varInfo.CtrlName = ctrlName;
                // Unchecked cast: a ObvitecId above 65535 keeps only its low 16 bits, e.g. 70000
                // becomes 4464.
                varInfo.WinNo = (ushort)HMIApp.Ins.CurObvitec.ObvitecId;
                if (varInfo.OffsetDataVar != null)
                {
                    varInfo.OffsetDataVar.CtrlName = ctrlName;
                    varInfo.OffsetDataVar.WinNo = varInfo.WinNo;
                    // With an offset register, the offset variable gets the same control name and
                    // window, and RawAddr is set from Addr.
                    varInfo.RawAddr = varInfo.Addr;
                }
                result.VarIdRef.VarInfo = varInfo;
            }
            return result;
        }

        /// <summary>
        /// 获取寄存器引用
        /// </summary>
        public DataVarIdRef GetVarIdRef(string ctrlName)
        {
            var varIdRef = new DataVarIdRef();
            if (chkVar.Checked && varInfo != null)
            {
                varInfo.CtrlName = ctrlName;
                varInfo.WinNo = (ushort)HMIApp.Ins.CurObvitec.ObvitecId;
                if (varInfo.OffsetDataVar != null)
                {
                    varInfo.OffsetDataVar.CtrlName = ctrlName;
                    varInfo.OffsetDataVar.WinNo = varInfo.WinNo;
                    varInfo.RawAddr = varInfo.Addr;
                }
                varIdRef.VarInfo = varInfo;
            }
            return varIdRef;
        }

        /// <summary>
        /// 清空相关值
        /// </summary>
        public void Clear()
        {
            // Only the register is dropped; checkbox and button text stay as they are, and ticking
            // the box again will open the dialog.
            if (varInfo != null)
            {
                varInfo = null;
            }
        }

        /// <summary>
        /// 设置类型
        /// </summary>
        public void SetType(DigitalTypes type, int act, int bct)
        {
            txtNum.SetSupportType(type, act, bct);
        }

        /// <summary>
        /// 设置小数点
        /// </summary>
        public void SetLmtValue(int act, int bct)
        {
            txtNum.SetMaxAndMin(act, bct);
        }

        /// <summary>
        /// 设置最大最小值
        /// </summary>
        public void SetMaxAndMin(double max, double min)
        {
            txtNum.SetMaxAndMin(max, min);
        }

        /// <summary>
        /// 设置最大值
        /// </summary>
        public void SetMax(double max)
        {
            // Reads back the current minimum so only the maximum changes.
            txtNum.SetMaxAndMin(max, txtNum.MinValue);
        }

        /// <summary>
        /// 设置最小值
        /// </summary>
        public void SetMin(double min)
        {
            txtNum.SetMaxAndMin(txtNum.MaxValue, min);
        }

        /// <summary>
        /// 回退到之前状态
        /// </summary>
        public void BackToPrev()
        {
            txtNum.Undo();
        }
        #endregion

        #region 内部方法
        private void TxtNum_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+S always commits; Ctrl+Z and Ctrl+R commit only when undo or redo is available;
            // Enter commits; other keys do nothing.
            if ((e.Control && e.KeyCode == Keys.S) ||
                (e.Control && e.KeyCode == Keys.Z && txtNum.CanUndo)
                || (e.Control && e.KeyCode == Keys.R && txtNum.CanRedo)
                || e.KeyCode == Keys.Enter)
            {
                ValueChanged?.Invoke(this, e);
            }
        }
        private void ChkVar_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVar.Checked && varInfo == null)
            {              
                // A new register starts at address 0 and is handed to the dialog to edit.
                varInfo = varType == 0 ? DataVarInfo.WordVar(0) : DataVarInfo.BitVar(0);
                btnVar.Text = ApplyForVarForm(ref varInfo, varType);
                // An empty name means the dialog was not confirmed (or gave a blank name).
                // Unticking here re-enters this handler, which resets the controls and raises
                // ValueChanged, and then this call raises it once more.
                if (string.IsNullOrEmpty(btnVar.Text))
                {
                    varInfo = null;
                    chkVar.Checked = false;
                }
            }
            // In register mode the number box is disabled; the button works only once a register
            // exists.
            btnVar.Enabled = chkVar.Checked && varInfo != null;
            txtNum.Enabled = !chkVar.Checked;
            ValueChanged?.Invoke(this, e);

            if(chkVar.Checked)
            {
                FormatChanged?.Invoke(this, e);
            }
        }

        private void BtnVar_MouseClick(object sender, MouseEventArgs e)
        {
            // On cancel varInfo and the button text stay unchanged and no event is raised.
            string varName = ApplyForVarForm(ref varInfo, varType);
            if (string.IsNullOrEmpty(varName)) return;
            btnVar.Text = varName;
            ValueChanged?.Invoke(this, e);
            FormatChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The ref parameter hides the field, but both callers pass the field, so a confirmed
        /// dialog replaces the panel's register. Returns BtnName on OK and an empty string on any
        /// other result; the using block disposes the form.
        /// </summary>
        private string ApplyForVarForm(ref DataVarInfo varInfo, int type)
        {
            string varName = ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
            using (IndirectAddrInfo frm = new IndirectAddrInfo(varInfo, type))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    varInfo = frm.IndirectVarInfo;
                    varName = frm.BtnName;
                }
                else
                {
                    return string.Empty;
                }
            }
            return varName;
        }
        #endregion
    }
}
