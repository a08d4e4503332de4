/*
 * A user control that pairs a check box or radio button with a button naming a data variable; it
 * is used to pick and commit the variable behind a DataVarIdRef. InitVarByRef loads the
 * reference's variable, or builds a default word, bit or string variable when the reference is
 * empty, and shows the button only while the check is on. Clicking the button opens
 * IndirectAddrInfo to edit the working varInfo. When checked, OnOk writes that back, or fills an
 * array of references at consecutive addresses; when unchecked, it clears the references.
 * Switching XJCheckControl swaps the check control in the layout and rewires CheckedChanged, which
 * keeps the button visibility in step and raises ValueChanged.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Format;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Var;
using Hmi.Units.CommUI.SettingForms.SetAddress;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class XJVarInfo : UserControl
    {
        public delegate void ValueHandler(object sender, EventArgs e);
        public event ValueHandler ValueChanged;
        private DataVarInfo varInfo;
        private DataVarIdRef varIdRef;
        /// <summary>
        /// Set only by the array overload of InitVarByRef; when non-null, OnOk writes to every
        /// element instead of to varIdRef.
        /// </summary>
        private DataVarIdRef[] varIdCopy;
        private TableLayoutPanel TabLayoutCheck;
        private Button btnVar;

        /// <summary>
        /// =0默认，=1bit，=2字符串
        /// </summary>
        public int varType = 0;

        [Browsable(false)]
        public DataVarInfo VarInfo => varInfo;

        [Browsable(false)]
        public bool Used
        {
            get
            {
                if (CheckStyle is RadioButton)
                {
                    return (CheckStyle as RadioButton).Checked;
                }
                else
                {
                    return (CheckStyle as CheckBox).Checked;
                }
            }
            set
            {
                if (CheckStyle is RadioButton)
                {
                    (CheckStyle as RadioButton).Checked = value;
                }
                else
                {
                    (CheckStyle as CheckBox).Checked = value;
                }
            }
        }
        [Browsable(false)]
        public string RegAddr
        {
            get
            {
                if (varInfo == null)
                    return string.Empty;
                // Register name from the device control followed by the address number, e.g. name
                // "X" with Addr 100 gives "X100"; empty when no variable is loaded.
                return ProjectControl.Instance.ProjectDeviceControl.GetRegName(varInfo) + varInfo.Addr;
            }
        }

        private System.ComponentModel.IContainer components = null;

        public XJVarInfo()
        {
            // InitializeComponent must run first, because SetControlStyle adds the check control
            // to TabLayoutCheck, which is created there. The CheckBox made by the field
            // initializer is replaced so the handler is attached to the instance that actually
            // gets added.
            this.InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            checkStyle = new CheckBox();
            (checkStyle as CheckBox).CheckedChanged += new System.EventHandler(this.ChkVar_CheckedChanged);
            InitRegisterEvent();
            SetControlStyle();
            // Long variable names are cut with an ellipsis instead of overflowing the button.
            btnVar.AutoEllipsis = true;
        }

        public void InitVarByRef(DataVarIdRef varIdRef, int vertype = 0)
        {
            // A null reference leaves the control unchanged.
            if (varIdRef == null)
                return;
            this.varIdRef = varIdRef;
            this.varType = vertype;
            if (!varIdRef.IsEmpty)
            {
                // The dialog edits varInfo, and OnOk assigns it back to the reference.
                varInfo = varIdRef.VarInfo.Clone();
            }
            else
            {
                // For an empty reference a default variable is built by type: 0 word, 1 bit, 2
                // string; any other vertype leaves varInfo unchanged.
                switch (vertype)
                {
                    case 0:
                        varInfo = DataVarInfo.WordVar(0);
                        break;
                    case 1:
                        varInfo = DataVarInfo.BitVar(0, 0, -1, true);
                        break;
                    case 2:
                        varInfo = DataVarInfo.StringVar(0);
                        break;
                }
            }
            // Chained assignment: the check is set from whether the reference holds a variable,
            // and the button is shown only in that case; setting Used can also fire CheckedChanged
            // and ValueChanged.
            btnVar.Visible = Used = !varIdRef.IsEmpty;
            btnVar.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
        }

        public void InitVarByRef(DataVarIdRef[] varIdRef, int varType = 0)
        {
            // The whole array is kept for OnOk, while only its first element sets up the display,
            // so the array needs at least one element.
            varIdCopy = varIdRef;              
            InitVarByRef(varIdRef[0], varType);
        }
        public void SetTitle(string title)
        {
            if (title != null)
                this.XJSelectBoxDesc = title;
        }
        public void OnOk(string ctrlName, int winno = -1)
        {
            bool bOut = false;
            if (this.CheckStyle is CheckBox)
            {
                bOut = (this.CheckStyle as CheckBox).Checked;
            }
            else if (this.CheckStyle is RadioButton)
            {
                bOut = (this.CheckStyle as RadioButton).Checked;
            }
            if (bOut)
            {
                varInfo.CtrlName = ctrlName;
                // -1 means use the id of HMIApp.Ins.CurObvitec.
                if (winno == -1)
                    winno = HMIApp.Ins.CurObvitec.ObvitecId;
                // The cast to ushort keeps only the low 16 bits, so an id above 65535 wraps
                // around.
                varInfo.WinNo = (ushort)winno;

                // An offset variable, when present, gets the same control name and window number,
                // and RawAddr is set to the current Addr.
                if (varInfo.OffsetDataVar != null)
                {
                    varInfo.OffsetDataVar.CtrlName = ctrlName;
                    varInfo.OffsetDataVar.WinNo = varInfo.WinNo;
                    varInfo.RawAddr = varInfo.Addr;
                }
                if (varIdCopy != null)
                {
                    // GetVarInfos builds new references at consecutive addresses starting at
                    // varInfo.Addr, and Array.Copy writes them into the same array the caller
                    // passed in, so the caller sees the result.
                    Array.Copy(GetVarInfos(varIdCopy.Length, varInfo), varIdCopy, varIdCopy.Length);
                }
                else
                {
                    varIdRef.VarInfo = varInfo;
                }
            }
            else
            {
                // Unchecked: every reference in the array, or the single reference, is cleared.
                if (varIdCopy != null)
                {
                    for (int i = 0; i < varIdCopy.Length; i++)
                    {
                        varIdCopy[i].Clear();
                    }
                }
                else
                {
                    varIdRef.Clear();
                }
            }
        }

        #region BtnClickEvent

        private void InitRegisterEvent()
        {
            this.btnVar.MouseClick += new MouseEventHandler(this.BtnVar_MouseClick);
        }

        private void BtnVar_MouseClick(object sender, MouseEventArgs e)
        {
            // varInfo is passed by ref so the dialog result can replace it; an empty name
            // (cancelled dialog) leaves the button and event untouched.
            string str = this.ApplyForVarForm(ref this.varInfo, this.varType);
            if (string.IsNullOrEmpty(str))
                return;
            btnVar.Text = str;
            // ValueChanged receives the mouse event args as its EventArgs.
            if (ValueChanged != null) ValueChanged(this, e);

        }

        private string ApplyForVarForm(ref DataVarInfo varInfo, int type)
        {
            string btnName = string.Empty;
            using (IndirectAddrInfo form = new IndirectAddrInfo(varInfo, type))
            {
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // On OK the working variable is replaced from the dialog's IndirectVarInfo; on
                    // any other result varInfo stays as it was and an empty name is returned.
                    varInfo = BaseVar.Clone(form.IndirectVarInfo) as DataVarInfo;
                    btnName = form.BtnName;
                }
            }
            return btnName;
        }

        #endregion
        
        private void ChkVar_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            { 
                // The button is shown only while the check is on, and ValueChanged is raised on
                // every check change.
                btnVar.Visible = (this.checkStyle as RadioButton).Checked;
            }
            else
            {
                btnVar.Visible = (this.checkStyle as CheckBox).Checked;
            }
            if (ValueChanged != null) ValueChanged(this, e);

        }

        private DataVarIdRef[] GetVarInfos(int count, DataVarInfo varInfo)
        {
            // The register info supplies the register's data type; without it the method throws,
            // with the DBId and RegType in the message.
            OuterDeviceRegInfo regInfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(varInfo.DBId, varInfo.RegType);
            if (regInfo == null)
            {
                throw new Exception(string.Format(LanguageHelper.Ins.GetValueFromText("无法找到dbid={0},regtype={1}的数据"), varInfo.DBId, varInfo.RegType));
            }
            // regInfo.DataType is a string parsed as a VarDataTypes name; Enum.Parse throws if it
            // names no member.
            VarDataTypes dataType = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), regInfo.DataType);
            int devDataType = varInfo.DataType;
            // The address step per element is the variable's data type divided by the register's
            // data type as integers; e.g. 4 over 2 gives a step of 2, and any remainder is
            // dropped.
            int dataLength = devDataType / (int)dataType;
            DataVarIdRef[] result = new DataVarIdRef[count];
            if (result[0] == null)
            {
                result[0] = new DataVarIdRef();
            }
            // Element 0 keeps the variable's own address.
            result[0].VarInfo = BaseVar.Clone( varInfo) as DataVarInfo;

            for (int i = 1; i < count; i++)
            {
                if (result[i] == null)
                {
                    result[i] = new DataVarIdRef();
                }
                // Each later element copies the previous one and adds the step, capped at
                // regInfo.GetAddrMax(); e.g. start 100, step 2, count 3 gives 100, 102, 104, and
                // near the top of the range the last elements all sit at the maximum.
                result[i].VarInfo = BaseVar.Clone(result[i - 1].VarInfo) as DataVarInfo;
                int nextAddr = result[i].VarInfo.Addr + dataLength;
                if (nextAddr > regInfo.GetAddrMax())
                {
                    nextAddr = (int)regInfo.GetAddrMax();
                }
                result[i].VarInfo.Addr = nextAddr;
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TabLayoutCheck = new System.Windows.Forms.TableLayoutPanel();
            this.btnVar = new System.Windows.Forms.Button();
            this.TabLayoutCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabLayoutCheck
            // 
            this.TabLayoutCheck.ColumnCount = 2;
            this.TabLayoutCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TabLayoutCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TabLayoutCheck.Controls.Add(this.btnVar, 1, 0);
            this.TabLayoutCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabLayoutCheck.Location = new System.Drawing.Point(0, 0);
            this.TabLayoutCheck.Margin = new System.Windows.Forms.Padding(0);
            this.TabLayoutCheck.Name = "TabLayoutCheck";
            this.TabLayoutCheck.RowCount = 1;
            this.TabLayoutCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TabLayoutCheck.Size = new System.Drawing.Size(150, 26);
            this.TabLayoutCheck.TabIndex = 0;
            // 
            // btnVar
            // 
            this.btnVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVar.Location = new System.Drawing.Point(1, 1);
            this.btnVar.Margin = new System.Windows.Forms.Padding(1);
            this.btnVar.Name = "btnVar";
            this.btnVar.Size = new System.Drawing.Size(148, 24);
            this.btnVar.TabIndex = 0;
            this.btnVar.Text = "M0";
            this.btnVar.UseVisualStyleBackColor = true;
            // 
            // XJVarInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabLayoutCheck);
            this.Name = "XJVarInfo";
            this.Size = new System.Drawing.Size(150, 26);
            this.TabLayoutCheck.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Control拓展属性对象

        /// <summary>
        /// Starts as a CheckBox; the constructor and SwitchCheck replace it with the instance
        /// actually placed in the layout.
        /// </summary>
        private ButtonBase checkStyle = new CheckBox();
        private CheckControl checkControl = CheckControl.CheckBox;
        private string lbDesc = "Check1";
        /// <summary>
        /// Extra pixels added to the measured text width of the check control.
        /// </summary>
        private int extraLength = 0;
        private bool checkBoxEnable = true;

        /// <summary>
        /// 拓展方法，检查控件类型
        /// </summary>
        public ButtonBase CheckStyle
        {
            get
            {
                return checkStyle;
            }
            set { checkStyle = value; }
        }

        /// <summary>
        /// 控制选择属性
        /// </summary>
        [Description("控件类型"), Category("自定义")]
        [Browsable(true)]
        public CheckControl XJCheckControl
        {
            get
            {
                return checkControl;
            }
            set
            {
                // The old check control is removed from the layout and a new one of the chosen
                // type is created and added; its check state is not carried over and its text goes
                // back to "check1".
                checkControl = value;
                DelControl();
                SwitchCheck(checkControl);
            }
        }

        /// <summary>
        /// 拓展属性描述
        /// </summary>
        [Description("复选框描述信息"), Category("自定义")]
        [Browsable(true)]
        public virtual string XJSelectBoxDesc
        {
            get
            {
                return lbDesc;
            }
            set
            {
                lbDesc = value;
                checkStyle.Text = lbDesc;
                // Width is the measured text width plus 20 pixels plus ExtraLength; e.g. text
                // measuring 60 px with ExtraLength 10 gives 90.
                checkStyle.Width = (int)this.CreateGraphics().MeasureString(checkStyle.Text, checkStyle.Font).Width + 20 + extraLength;
            }
        }
        /// <summary>
        /// 额外添加长度值
        /// </summary>
        [Description("扩展描述尺寸"), Category("自定义")]
        [Browsable(true)]
        public virtual int ExtraLength
        {
            get
            {
                return extraLength;
            }
            set
            {
                extraLength = value;
                checkStyle.Width = (int)this.CreateGraphics().MeasureString(checkStyle.Text, checkStyle.Font).Width + 20 + extraLength;
            }
        }
        /// <summary>
        /// 拓展属性使能
        /// </summary>
        [Description("复选按钮使能"), Category("自定义")]
        [Browsable(true)]
        public bool XJCheckBoxEnable
        {
            get
            {
                // The getter also pushes the stored flag onto the current control, so a newly
                // swapped check control picks it up when the property is read.
                this.checkStyle.Enabled = checkBoxEnable;
                return checkBoxEnable;
            }
            set
            {
                checkBoxEnable = value;
                this.checkStyle.Enabled = checkBoxEnable;
                // Disabling forces a fixed state: a CheckBox is checked, and a RadioButton is
                // unchecked.
                if (!this.checkBoxEnable)
                {
                    if (this.checkStyle is CheckBox)
                    {
                        (this.checkStyle as CheckBox).Checked = true;
                    }
                    else
                    {
                        (this.checkStyle as RadioButton).Checked = false;
                    }
                }
            }
        }
        #endregion
        private void DelControl()
        {
            // Removal finds the control by the fixed name that SetControlStyle gives every check
            // control, and only the first match is removed.
            if (this.TabLayoutCheck?.Controls.Count > 0) this.TabLayoutCheck.Controls.Remove(this.GetControl());
        }

        private void AddControl(Control ctrl, int rowIndex, int colIndex)
        {
            // TableLayoutPanel's Controls.Add takes the column before the row, hence the swapped
            // argument order.
            this.TabLayoutCheck?.Controls.Add(ctrl, colIndex, rowIndex);
        }

        private Control GetControl()
        {
            Control crlToDel = null;
            foreach (object o in this.TabLayoutCheck.Controls)
            {
                if (o is Control)
                {
                    if ((o as Control).Name == "CheckBoxName")
                    {
                        crlToDel = o as Control;
                        break;
                    }
                }
            }
            return crlToDel;
        }

        private void SetControlStyle()
        {
            // The fixed name lets GetControl find this control later for removal.
            this.checkStyle.Name = "CheckBoxName";
            this.checkStyle.Text = "check1";
            this.checkStyle.Dock = DockStyle.Fill;
            this.checkStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Placed in row 0, column 0, beside btnVar in column 1; column 0 is auto-sized and
            // column 1 takes the remaining width.
            this.AddControl(checkStyle, 0, 0);
            checkStyle.Text = "check1";
            // This width uses the default text only, without ExtraLength; XJSelectBoxDesc or
            // ExtraLength recompute it later.
            checkStyle.Width = (int)this.CreateGraphics().MeasureString(checkStyle.Text, checkStyle.Font).Width + 20;
        }

        private void SwitchCheck(CheckControl checkControl)
        {
            switch (checkControl)
            {
                case CheckControl.CheckBox:
                    // Controls made here and in the constructor get ChkVar_CheckedChanged, which
                    // keeps the button's visibility in step with the check.
                    this.checkStyle = new CheckBox();
                    (checkStyle as CheckBox).CheckedChanged += new System.EventHandler(this.ChkVar_CheckedChanged);
                    break;
                case CheckControl.RadioButton:
                    this.checkStyle = new RadioButton();
                    (checkStyle as RadioButton).CheckedChanged += new System.EventHandler(this.ChkVar_CheckedChanged);
                    break;
            }
            this.SetControlStyle();
        }
        #endregion
    }
}
