/*
 * Edits one value that is either a constant typed into a number box or a bound device variable,
 * and converts it to and from a ManualOrVar object. InitPanel loads the object and fixes the
 * variable's size and format from the input type, GetManualOrVar or SaveObject write the state
 * back, and SetInputType can change the type later. The checkbox, the variable button, the Enter
 * key and focus loss all raise ValueChanged. The varInfo field is shared by every method; while it
 * is null no variable is bound, and checking the box starts a dialog to create one.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units.Basic;
using Hmi.Project.Var;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.UI
{
    /// <summary>
    /// 用于某些单元中，可以填写常量值或者寄存器偏移量的单元格面板
    /// </summary>
    public partial class ManualOrVarPanel : UserControl
    {
        public delegate void ValueHandler(object sender, EventArgs e);
        public event ValueHandler ValueChanged;
        /// <summary>
        /// Null means no variable is bound; it is built lazily when the checkbox is ticked or when
        /// InitPanel runs.
        /// </summary>
        private DataVarInfo varInfo;
        /// <summary>
        /// 0 for a word variable and 1 for a bit variable, as set from isBit in InitPanel; it picks
        /// the default variable and is passed to the address dialog.
        /// </summary>
        private int varType = 0;
        private DigitalTypes inputType = DigitalTypes.Signed_32Bit;

        #region 构造函数和属性
        public ManualOrVarPanel()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // ValueChanged is raised from the checkbox handler, the button handler and the box's
            // focus loss, so hosts get one event stream for all three inputs.
            chkVar.CheckedChanged += ChkVar_CheckedChanged;
            btnVar.MouseClick += BtnVar_MouseClick;
            txtManual.KeyUp += TxtManual_KeyUp;
            // LostFocus, not Leave: the box takes the typed value in its OnLostFocus, which comes
            // after Leave on Tab. Moving the mouse out or Enter moves the focus away, which commits
            // the typed value.
            txtManual.LostFocus += (sender, e) => ValueChanged?.Invoke(this, e);
            txtManual.MouseLeave += (sender, e) => pnlVar.Focus();
            btnVar.AutoEllipsis = true;
        }

        [Browsable(false)]
        public string TxtVal { get => txtManual.Text; }

        [Browsable(false)]
        public double NumVal { get => txtManual.Number; set => txtManual.Number = value; }

        /// <summary>
        /// Read-only here; the limits are changed through SetMaxAndMin.
        /// </summary>
        [Browsable(false)]
        public double MaxValue
        { get => txtManual.MaxValue; }

        [Browsable(false)]
        public double MinValue
        { get => txtManual.MinValue; }

        /// <summary>
        /// Moves only the variable button inside its panel, not the number box.
        /// </summary>
        [Category("外观")]
        [Browsable(true)]
        public AnchorStyles AnchorType
        {
            get => btnVar.Anchor;
            set => btnVar.Anchor = value;
        }

        /// <summary>
        /// The box sits in the auto-sized first column, so widening it shrinks the filled second
        /// column that holds the checkbox and button.
        /// </summary>
        [Category("外观")]
        [Browsable(true)]
        public int BoxWidth
        {
            get => txtManual.Width;
            set => txtManual.Width = value;
        }
        #endregion

        #region 数据模型与界面转换
        /// <summary>
        /// 通过单元数据，初始化面板
        /// </summary>
        /// <param name="mov"></param>
        /// <param name="isBit"></param>
        public void InitPanel(ManualOrVar mov, bool isBit = false, int inputType = (int)DigitalTypes.Signed_32Bit)
        {
            if (mov == null) return;
            // false gives 0 (word) and true gives 1 (bit).
            varType = Convert.ToInt32(isBit);
            if (!mov.VarIdRef.IsEmpty)
            {
                // Cloned so dialog edits do not touch the source object until it is saved back.
                varInfo = mov.VarIdRef.VarInfo.Clone();
            }
            else
            {
                varInfo = isBit ? DataVarInfo.BitVar(0, 0, -1, true) : DataVarInfo.WordVar(0);
            }

            if (!isBit)
            {
                // The enum name is split on '_', e.g. Signed_32Bit gives "Signed" and "32Bit": the
                // first part is parsed as the data format and the second sets the data type and
                // Count, the byte size (32Bit gives DWord and 4).
                string[] strs = ((DigitalTypes)inputType).ToString().Split('_');
                if (strs.Length == 2)
                {
                    if (Enum.TryParse(strs[0], out DigitalFmts res))
                        varInfo.DataFmt = (short)res;
                    if (strs[1] == "8Bit")
                    {
                        varInfo.DataType = (short)VarDataTypes.Byte;
                        varInfo.Count = 1;
                    }
                    else if (strs[1] == "16Bit")
                    {
                        varInfo.DataType = (short)VarDataTypes.Word;
                        varInfo.Count = 2;
                    }
                    else if (strs[1] == "32Bit")
                    {
                        varInfo.DataType = (short)VarDataTypes.DWord;
                        varInfo.Count = 4;
                    }
                    else if (strs[1] == "64Bit")
                    {
                        varInfo.DataType = (short)VarDataTypes.DDWord;
                        varInfo.Count = 8;
                    }
                }
            }

            btnVar.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
            chkVar.Checked = mov.ManualUsed == 1;
            // Called directly because assigning Checked only raises CheckedChanged when the value
            // actually changes; varInfo is already set here, so no dialog opens.
            ChkVar_CheckedChanged(chkVar, EventArgs.Empty);

            this.inputType = (DigitalTypes)inputType;
            txtManual.SetSupportType(this.inputType, -1, -1);
            txtManual.Number = mov.Num;
        }

        /// <summary>
        /// 获取可变值对象
        /// </summary>
        /// <returns></returns>
        public ManualOrVar GetManualOrVar(string ctrlName)
        {
            ManualOrVar mov = new ManualOrVar(0)
            {
                ManualUsed = Convert.ToInt32(chkVar.Checked),
                Num = txtManual.Number
            };
            // The control name and window number are written onto the panel's own varInfo, which
            // the returned object then shares by reference.
            if (chkVar.Checked && varInfo != null)
            {
                varInfo.CtrlName = ctrlName;
                varInfo.WinNo = (ushort)HMIApp.Ins.CurObvitec.ObvitecId;
                if (varInfo.OffsetDataVar != null)
                {
                    varInfo.OffsetDataVar.CtrlName = ctrlName;
                    varInfo.OffsetDataVar.WinNo = varInfo.WinNo;
                    // When an offset variable is present, the current Addr is copied to RawAddr.
                    varInfo.RawAddr = varInfo.Addr;
                }
                mov.VarIdRef.VarInfo = varInfo;
            }
            return mov;
        }

        /// <summary>
        /// 删除某个可变值时，解绑地址
        /// </summary>
        public void Clear()
        {
            if (varInfo != null)
            {
                // With varInfo null, ticking the checkbox again opens the address dialog for a
                // fresh variable.
                varInfo = null; 
            }
        }

        /// <summary>
        /// 保存数据到ManualOrVar对象里
        /// </summary>
        /// <param name="mov"></param>
        public void SaveObject(ManualOrVar mov)
        {
            mov.ManualUsed = Convert.ToInt32(chkVar.Checked);
            mov.Num = txtManual.Number;
            mov.Txt = txtManual.Text;
            // Both properties get the same reference, null included, so clearing the panel also
            // unbinds the saved object.
            mov.VarIdRef.VarInfo = varInfo;
            mov.VarInfo = varInfo;
        }

        public void SetInputType(int type, int act = -1, int bct = -1)
        {
            this.inputType = (DigitalTypes)type;
            txtManual.SetSupportType(this.inputType, act, bct);
            string strFmt = inputType.ToString();
            string[] strs = strFmt.Split('_');
            // Type names without exactly one '_' leave the variable unchanged after the box's type
            // is updated.
            if (strs.Length != 2) return;
            if (varInfo == null) return;
            if (strs[1] == "8Bit")
            {
                varInfo.DataType = (short)VarDataTypes.Byte;
                varInfo.Count = 1;
            }
            else if (strs[1] == "16Bit")
            {
                varInfo.DataType = (short)VarDataTypes.Word;
                varInfo.Count = 2;
            }
            else if (strs[1] == "32Bit")
            {
                varInfo.DataType = (short)VarDataTypes.DWord;
                varInfo.Count = 4;
            }
            else if (strs[1] == "64Bit")
            {
                varInfo.DataType = (short)VarDataTypes.DDWord;
                varInfo.Count = 8;
            }

            if (Enum.TryParse(strs[0], out DigitalFmts res))
            {
                varInfo.DataFmt = (short)res;
            }
        }
        #endregion

        #region 界面交互实现效果
        /// <summary>
        /// 回退到上一次文本框的值
        /// </summary>
        public void BackToPrev()
        {
            txtManual.Undo();
        }

        public void SetMaxAndMin(double max, double min)
        {
            txtManual.SetMaxAndMin(max, min);
        }

        private void TxtManual_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Focusing the panel takes focus from the box, so its LostFocus handler commits
                // the typed value and raises ValueChanged.
                pnlVar.Focus();
            }
        }

        private void ChkVar_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVar.Checked && varInfo == null)
            {
                // Only when checked with nothing bound: a default word or bit variable is built
                // and shown in the dialog.
                varInfo = (varType == 0) ? DataVarInfo.WordVar(0) : DataVarInfo.BitVar(0, 0, -1, true);
                btnVar.Text = ApplyForVarForm(ref varInfo, varType);
                if (string.IsNullOrEmpty(btnVar.Text))
                {
                    // An empty name is treated as no address; unchecking re-enters this handler,
                    // which hides the button and re-enables the box before this call finishes.
                    varInfo = null;
                    chkVar.Checked = false;
                }
            }
            btnVar.Visible = chkVar.Checked && varInfo != null;
            // A bound variable replaces the typed constant, so the box is disabled while checked.
            txtManual.Enabled = !chkVar.Checked;
            ValueChanged?.Invoke(this, e);
        }

        private void BtnVar_MouseClick(object sender, MouseEventArgs e)
        {
            string varName = ApplyForVarForm(ref varInfo, varType);
            // A cancelled dialog returns the current name, so ValueChanged is still raised
            // whenever that name is non-empty.
            if (string.IsNullOrEmpty(varName)) return;
            btnVar.Text = varName;
            ValueChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The ref parameter shadows the field; callers pass the field, so an OK result replaces
        /// the panel's varInfo.
        /// </summary>
        private string ApplyForVarForm(ref DataVarInfo varInfo, int type)
        {
            // Kept as the return value when the dialog is not confirmed.
            string oldName = ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
            using (var dialog = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(varInfo, type))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // On OK both the variable and its display name come from the dialog; the using
                    // block disposes it either way.
                    varInfo = dialog.IndirectVarInfo;
                    oldName = dialog.BtnName;
                }
            }
            return oldName;
        }
        #endregion
    }
}
