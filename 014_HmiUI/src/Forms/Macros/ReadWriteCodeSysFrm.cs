/*
 * Shows a dialog where the user picks a CodeSys device and one of its variable labels, then builds
 * the argument text for a read/write macro call. The constructor loads the devices and wires the
 * handlers. The register-type combo sets regType to word (2) or bit (1) and re-runs the device
 * handler. The device handler finds the device's label tree, restores the label remembered for
 * that device or picks the first matching one, and calls BindingCodeSysLabel to fill the label,
 * data type and count controls. Opening the label drop-down shows a tree picker, and OnOk turns
 * the final choices into FuncStr.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Hmi.UI.Forms;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets;
using Hmi.UI.UI.CustomControls;
using Hmi.BaseTool;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using Hmi.Project.Enums;
using Hmi.Project.Control;
namespace Hmi.UI.Forms.Macros
{
    /// <summary>
    /// 读写codesys宏引导界面
    /// </summary>
    public class ReadWriteCodeSysFrm : HMIBaseForm
    {
        /// <summary>
        /// 公式字符串
        /// </summary>
        public string FuncStr
        {
            get
            {
                // Stays empty until OnOk gets a device, a label and a data type that parses;
                // otherwise it keeps its previous value.
                return this.funcStr;
            }
        }

        private string funcStr = string.Empty;
        /// <summary>
        /// 记录寄存器的当前Label
        /// </summary>
        private Dictionary<int, string> codesysDic = new Dictionary<int, string>();
        /// <summary>
        /// Root of the current device's label tree. Each device change replaces it, and the
        /// drop-down handler reloads it when it is null.
        /// </summary>
        private CodeSysVarLabel rootLabelCheck = null;
        /// <summary>
        /// 2 means word and 1 means bit, both set from cmbRegType. 4 comes only from the
        /// constructor and means string mode. It is cast to LabelVarType flags to filter labels.
        /// </summary>
        private int regType = 2;  // 寄存器类型
        /// <summary>
        /// Set by BindingCodeSysLabel to the selected element's index in its parent array, or -1
        /// when the parent is not an array.
        /// </summary>
        private int address = -1;  // 数组的地址
        private ToolTip _tip = new ToolTip();

        #region 窗体逻辑
        public ReadWriteCodeSysFrm(int type)
        {
            // Must come first, because every control used below is created here.
            this.InitializeComponent();
            this.regType = type;  // 寄存器类型
            // 加载设备
            this.cmbCodeSysDevs.DataSource = ProjectControl.Instance.ProjectDeviceControl.GetAllCodeSysDevices();
            this.cmbCodeSysDevs.DisplayMember = "DevName";  //固定PrjDev
            this.cmbRegType.SelectedIndexChanged += this.CmbRegType_SelectedIndexChanged;
            this.cmbCodeSysDevs.SelectedIndexChanged += this.CmbCodeSysDevs_SelectedIndexChanged;
            this.cmbCodeSysLabels.DropDown += this.CmbCodeSysLabels_DropDown;  // label控件支持二次选择
            // In string mode the register-type combo is hidden, so the device handler is called
            // directly. Otherwise setting index 0 raises CmbRegType_SelectedIndexChanged, which
            // sets regType to 2 and loads the labels, so any type other than 4 starts in word
            // mode.
            if (type == 4)
            {
                // 字符串仅支持读，寄存器类型选择隐藏，长度输入显示
                this.CmbCodeSysDevs_SelectedIndexChanged(this.cmbCodeSysDevs, EventArgs.Empty);   // 需要手动触发绑定值
            }
            else
            {
                this.cmbRegType.SelectedIndex = 0;   // 需要手动选择一下
            }
            this.grpRegType.Visible = type != 4;
            this.lblLength.Visible = type == 4;  // 字符串长度输入
            this.nudLength.Visible = type == 4;
            // The string layout hides the register-type group and shows the length row instead.
            this.Height = type == 4 ? 239 : 267;  // 字符串输入只需要隐藏寄存器类型输入即可
            this.cmbCodeSysLabels.MouseHover += this.CmbCodeSysLabels_MouseHover;
        }
        private void CmbCodeSysLabels_MouseHover(object sender, EventArgs e)
        {
            this._tip.RemoveAll();
            // Shows empty text when the selected item is an OuterDeviceRegInfo. Otherwise it shows
            // the selected value.
            this._tip.Show((this.cmbCodeSysLabels.SelectedItem is Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo) ? "" : this.cmbCodeSysLabels.SelectedValue, this.cmbCodeSysLabels);
        }
        #endregion

        /// <summary>
        /// 回调根据弹出框返回值
        /// </summary>
        protected override void OnOk()
        {
            // The base handler runs before validation. A missing device or label then returns
            // silently and leaves funcStr unchanged.
            base.OnOk();
            if (this.cmbCodeSysDevs.SelectedItem == null || this.cmbCodeSysLabels.SelectedItem == null) return; // 校验异常
            PrjDev dev = this.cmbCodeSysDevs.SelectedItem as PrjDev;
            // txtDataType holds the label's TypeClass. It is upper-cased and spelled to match enum
            // names, e.g. "TimeOfDay" becomes "TIMEOFDAY" and then "TIME_OF_DAY". Any type
            // containing "REFERENCE" becomes "TYPE_REFERENCE".
            string dataType = this.txtDataType.Text.ToUpper();
            if (dataType == "TIMEOFDAY")  // 规避时间类型，无法与共享冲突
            {
                dataType = "TIME_OF_DAY";
            }
            else if (dataType == "DATEANDTIME")
            {
                dataType = "DATE_AND_TIME";
            }
            else if (dataType.Contains("REFERENCE"))  // REFEREMCE相关的都判定为IEC指针
            {
                dataType = "TYPE_REFERENCE";
            }
            // The default TryParse is case-sensitive, and on failure funcStr is not set. Example:
            // device "Dev1", label "A.B", an array with count 5, regType 2 gives _T("Dev1"),
            // "A.B", 5, <enum integer>, ***);. The count is 1 when nudCount is hidden, and in
            // string mode the fourth value is the length.
            if (Enum.TryParse(dataType, out CodeSysTypes dataTypeEnum))
            {
                // 返回字符串
                this.funcStr = $"_T(\"{dev.DevName}\"), \"{this.cmbCodeSysLabels.SelectedItem.ToString()}\", {(this.nudCount.Visible ? this.nudCount.Value : 1)}, {(this.regType == 4 ? this.nudLength.Value : (int)dataTypeEnum)}, ***);";
            }
        }
        /// <summary>
        /// 寄存器类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbRegType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbRegType.SelectedIndex >= 0 && this.cmbRegType.SelectedIndex < this.cmbRegType.Items.Count)
            {
                // Index 0 ("字", word) maps to 2 and index 1 ("位", bit) maps to 1. The labels are
                // then re-filtered for the new type.
                this.regType = (this.cmbRegType.SelectedIndex == 0) ? 2 : 1;
                this.CmbCodeSysDevs_SelectedIndexChanged(this.cmbCodeSysDevs, EventArgs.Empty);
            }
        }
        /// <summary>
        /// 设备改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbCodeSysDevs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbCodeSysDevs.SelectedItem == null) return;
            PrjDev dev = this.cmbCodeSysDevs.SelectedItem as PrjDev;
            // Looked up again on every device change, so switching devices never reuses another
            // device's tree.
            this.rootLabelCheck = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysRoot(dev.ID);
            if (this.rootLabelCheck == null)
            {
                // With no label tree, the label combo and type text are cleared. OnOk then returns
                // early because no label is selected.
                MessageBox.Show(dev.DevName + LanguageHelper.Ins.GetValueFromText("CodeSys标签为空"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cmbCodeSysLabels.DataSource = null;
                this.txtDataType.Text = "";
            }
            else
            {
                // 根节点存在，才允许继续操作
                LabelVarType tempLabeType = (LabelVarType)this.regType;
                // In string mode the WString flag is added, so the first-label search accepts both
                // string kinds.
                if ((tempLabeType & LabelVarType.String) == LabelVarType.String) // 字符串节点，只支持读操作
                {
                    // 增加字符串标记
                    tempLabeType |= LabelVarType.WString;
                }
                // codesysDic remembers the last label per device ID, so switching away and back
                // restores it. A device with no matching label stores a null name.
                if (!this.codesysDic.ContainsKey(dev.ID))
                {
                    // 不存在时，取出节点值
                    string dispLbName = this.rootLabelCheck.First(tempLabeType)?.LabelName;
                    this.BindingCodeSysLabel(dev.ID, dispLbName);
                    this.codesysDic.Add(dev.ID, dispLbName);
                }
                else
                {
                    // 存在时，校验节点是否匹配
                    CodeSysVarLabel node = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(this.codesysDic[dev.ID], dev.ID);
                    if (node != null)
                    {
                        // A remembered label is kept only if its data type fits regType: Bit for
                        // 1, Byte through DDWord for 2. In string mode (4) neither test passes, so
                        // the first matching label is always chosen again.
                        if ((this.regType == 1 && node.VarInfo.Datatype == VarDataTypes.Bit) || (this.regType == 2 && (node.VarInfo.Datatype >= VarDataTypes.Byte && node.VarInfo.Datatype <= VarDataTypes.DDWord)))
                        {
                            this.BindingCodeSysLabel(dev.ID, this.codesysDic[dev.ID]);
                        }
                        else
                        {
                            // 节点发生变化，取出节点值
                            string dispLbName = this.rootLabelCheck.First(tempLabeType)?.LabelName;
                            this.BindingCodeSysLabel(dev.ID, dispLbName);
                            this.codesysDic[dev.ID] = dispLbName;
                        }
                    }
                    else
                    {
                        // 节点不存在，不存在时，取出节点值
                        string dispLbName = this.rootLabelCheck.First(tempLabeType)?.LabelName;
                        this.BindingCodeSysLabel(dev.ID, dispLbName);
                        this.codesysDic[dev.ID] = dispLbName;
                    }
                }
            }
        }
        /// <summary>
        /// 撤件点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbCodeSysLabels_DropDown(object sender, EventArgs e)
        {
            // Needs a current label, because it seeds the picker's initial selection.
            if (this.cmbCodeSysDevs.SelectedItem == null || this.cmbCodeSysLabels.SelectedItem == null) return;
            PrjDev dev = this.cmbCodeSysDevs.SelectedItem as PrjDev;
            if (this.rootLabelCheck == null)
            {
                this.rootLabelCheck = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysRoot(dev.ID);
                if (this.rootLabelCheck == null)
                {
                    return;
                }
            }
            string initstrName = this.cmbCodeSysLabels.SelectedItem.ToString();
            OpcuaStringType stringType = OpcuaStringType.OnlyWString;
            LabelVarType tempLabeType = (LabelVarType)this.regType;
            if ((tempLabeType & LabelVarType.String) == LabelVarType.String) // 字符串节点，只支持读操作
            {
                // 增加字符串标记
                tempLabeType |= LabelVarType.WString;
                stringType = OpcuaStringType.OnlyString;
            }
            // The picker gets the tree, the type flags as an int, and the current label name. The
            // using block disposes it after ShowDialog.
            using (OPCUANEW frm = new OPCUANEW(this.rootLabelCheck, (int)tempLabeType, initstrName))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // An OK with nothing selected leaves the label and codesysDic unchanged.
                    if (frm.SelectedValue == null) return;
                    initstrName = frm.SelectedValue.VarInfo.LabelName;
                    // Rebinds first, then records the choice so later device switches restore it.
                    this.BindingCodeSysLabel(dev.ID, initstrName);
                    if (this.codesysDic.ContainsKey(dev.ID))
                    {
                        this.codesysDic[dev.ID] = initstrName;
                    }
                    else
                    {
                        this.codesysDic.Add(dev.ID, initstrName);
                    }
                }
            }
        }
        /// <summary>
        /// 绑定codesys标签
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="labelName"></param>
        private void BindingCodeSysLabel(int devId, string labelName)
        {
            // name1;name2;...;namen;nameN\r\type;len;count
            CodeSysVarLabel lb = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(labelName, devId);
            // An unknown label or a label without a parent returns early, leaving the combo, type
            // text and count row as they were.
            if (lb == null || lb.ParentNode == null) return;

            if (lb.ParentNode.IsArray) // 数组，需要显示专属的索引输入项
            {
                this.address = lb.ParentNode.IndexOfArray(lb.NodeName);  // 数组地址
                // Limits the count to the elements from the selected one to the end of the array.
                // For range 0..9 and an index of 3, the maximum is 9-0-3+1=7.
                this.nudCount.Maximum = lb.ParentNode.MaxRange - lb.ParentNode.MinRange - this.address + 1;  // 最大绑定为当前数组的总长度
                this.lblCount.Visible = true;
                this.nudCount.Visible = true;
            }
            else
            {
                this.address = -1;  // -1表示不是数组
                this.lblCount.Visible = false;
                this.nudCount.Visible = false;
            }
            // The combo always holds just this one full label path. Choosing another label goes
            // through the drop-down picker.
            this.cmbCodeSysLabels.DataSource = new List<string> { labelName };  // 显示完整节点，方便可以从根节点重新遍历选择
            // This text is what OnOk parses into a CodeSysTypes value.
            this.txtDataType.Text = lb.TypeClass;
        }
        #region 窗体布局
        #region 标记

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblLength = new Label();
            label3 = new Label();
            label1 = new Label();
            label2 = new Label();
            cmbCodeSysDevs = new ComboBox();
            cmbCodeSysLabels = new ComboBoxWithToolTip();
            lblCount = new Label();
            txtDataType = new TextBox();
            nudCount = new NumericUpDown();
            nudLength = new NumericUpDown();
            tableLayoutPanel2 = new TableLayoutPanel();
            grpRegType = new GroupBox();
            tlpRegType = new TableLayoutPanel();
            label4 = new Label();
            cmbRegType = new ComboBox();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudCount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudLength).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            grpRegType.SuspendLayout();
            tlpRegType.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            groupBox1.Location = new Point(6, 64);
            groupBox1.Margin = new Padding(6, 3, 6, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(12, 0, 3, 6);
            groupBox1.Size = new Size(422, 154);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "设备";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 62F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 122F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 122F));
            tableLayoutPanel1.Controls.Add(lblLength, 0, 3);
            tableLayoutPanel1.Controls.Add(label3, 0, 2);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(label2, 0, 1);
            tableLayoutPanel1.Controls.Add(cmbCodeSysDevs, 1, 0);
            tableLayoutPanel1.Controls.Add(cmbCodeSysLabels, 1, 1);
            tableLayoutPanel1.Controls.Add(lblCount, 2, 2);
            tableLayoutPanel1.Controls.Add(txtDataType, 1, 2);
            tableLayoutPanel1.Controls.Add(nudCount, 3, 2);
            tableLayoutPanel1.Controls.Add(nudLength, 1, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(12, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(407, 132);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lblLength
            // 
            lblLength.AutoSize = true;
            lblLength.Location = new Point(3, 105);
            lblLength.Margin = new Padding(3, 6, 3, 0);
            lblLength.Name = "lblLength";
            lblLength.Size = new Size(56, 17);
            lblLength.TabIndex = 8;
            lblLength.Text = "字符长度";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Location = new Point(3, 74);
            label3.Name = "label3";
            label3.Size = new Size(56, 17);
            label3.TabIndex = 5;
            label3.Text = "类      型";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(3, 8);
            label1.Name = "label1";
            label1.Size = new Size(56, 17);
            label1.TabIndex = 0;
            label1.Text = "设      备";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new Point(3, 41);
            label2.Name = "label2";
            label2.Size = new Size(56, 17);
            label2.TabIndex = 1;
            label2.Text = "标      签";
            // 
            // cmbCodeSysDevs
            // 
            cmbCodeSysDevs.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(cmbCodeSysDevs, 3);
            cmbCodeSysDevs.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCodeSysDevs.FormattingEnabled = true;
            cmbCodeSysDevs.Location = new Point(65, 4);
            cmbCodeSysDevs.Name = "cmbCodeSysDevs";
            cmbCodeSysDevs.Size = new Size(339, 25);
            cmbCodeSysDevs.TabIndex = 3;
            // 
            // cmbCodeSysLabels
            // 
            cmbCodeSysLabels.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(cmbCodeSysLabels, 3);
            cmbCodeSysLabels.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCodeSysLabels.FormattingEnabled = true;
            cmbCodeSysLabels.HasTip = true;
            cmbCodeSysLabels.Location = new Point(65, 39);
            cmbCodeSysLabels.Name = "cmbCodeSysLabels";
            cmbCodeSysLabels.SelectedValue = "";
            cmbCodeSysLabels.ShowID = false;
            cmbCodeSysLabels.Size = new Size(339, 25);
            cmbCodeSysLabels.TabIndex = 4;
            cmbCodeSysLabels.Text = null;
            cmbCodeSysLabels.ValueMember = null;
            // 
            // lblCount
            // 
            lblCount.Anchor = AnchorStyles.Right;
            lblCount.AutoSize = true;
            lblCount.Location = new Point(238, 74);
            lblCount.Name = "lblCount";
            lblCount.Size = new Size(44, 17);
            lblCount.TabIndex = 6;
            lblCount.Text = "标签数";
            // 
            // txtDataType
            // 
            txtDataType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtDataType.Enabled = false;
            txtDataType.Location = new Point(65, 71);
            txtDataType.Name = "txtDataType";
            txtDataType.Size = new Size(116, 23);
            txtDataType.TabIndex = 2;
            // 
            // nudCount
            // 
            nudCount.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            nudCount.Location = new Point(288, 71);
            nudCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudCount.Name = "nudCount";
            nudCount.Size = new Size(116, 23);
            nudCount.TabIndex = 7;
            nudCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudLength
            // 
            nudLength.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nudLength.Location = new Point(65, 102);
            nudLength.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            nudLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudLength.Name = "nudLength";
            nudLength.Size = new Size(116, 23);
            nudLength.TabIndex = 9;
            nudLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(grpRegType, 0, 0);
            tableLayoutPanel2.Controls.Add(groupBox1, 0, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(434, 221);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // grpRegType
            // 
            grpRegType.Controls.Add(tlpRegType);
            grpRegType.Dock = DockStyle.Fill;
            grpRegType.Font = new System.Drawing.Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            grpRegType.Location = new Point(6, 3);
            grpRegType.Margin = new Padding(6, 3, 6, 3);
            grpRegType.Name = "grpRegType";
            grpRegType.Padding = new Padding(12, 0, 3, 6);
            grpRegType.Size = new Size(422, 55);
            grpRegType.TabIndex = 7;
            grpRegType.TabStop = false;
            grpRegType.Text = "寄存器类型";
            // 
            // tlpRegType
            // 
            tlpRegType.ColumnCount = 2;
            tlpRegType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 62F));
            tlpRegType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpRegType.Controls.Add(label4, 0, 0);
            tlpRegType.Controls.Add(cmbRegType, 1, 0);
            tlpRegType.Dock = DockStyle.Fill;
            tlpRegType.Location = new Point(12, 16);
            tlpRegType.Name = "tlpRegType";
            tlpRegType.RowCount = 1;
            tlpRegType.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpRegType.Size = new Size(407, 33);
            tlpRegType.TabIndex = 2;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new Point(3, 8);
            label4.Name = "label4";
            label4.Size = new Size(56, 17);
            label4.TabIndex = 0;
            label4.Text = "类      型";
            // 
            // cmbRegType
            // 
            cmbRegType.Anchor = AnchorStyles.Left;
            cmbRegType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRegType.FormattingEnabled = true;
            cmbRegType.Items.AddRange(new object[] { "字", "位" });
            cmbRegType.Location = new Point(65, 6);
            cmbRegType.Name = "cmbRegType";
            cmbRegType.Size = new Size(116, 25);
            cmbRegType.TabIndex = 1;
            // 
            // ReadWriteCodeSysFrm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(434, 261);
            Controls.Add(tableLayoutPanel2);
            Name = "ReadWriteCodeSysFrm";
            Text = "";
            Controls.SetChildIndex(tableLayoutPanel2, 0);
            groupBox1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudCount).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudLength).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            grpRegType.ResumeLayout(false);
            tlpRegType.ResumeLayout(false);
            tlpRegType.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDataType;
        private System.Windows.Forms.ComboBox cmbCodeSysDevs;
        /// <summary>
        /// Custom combo with a tooltip. Its SelectedValue feeds the hover tooltip.
        /// </summary>
        private Hmi.UI.UI.CustomControls.ComboBoxWithToolTip cmbCodeSysLabels;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCount;
        /// <summary>
        /// The minimum is 1 and BindingCodeSysLabel sets the maximum for arrays. OnOk reads it only
        /// when it is visible.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudCount;
        private TableLayoutPanel tableLayoutPanel2;

        #endregion

        private GroupBox grpRegType;
        private TableLayoutPanel tlpRegType;
        private Label label4;
        private ComboBox cmbRegType;
        private Label lblLength;
        /// <summary>
        /// Accepts 1 to 1024. It is shown and used as OnOk's fourth value only in string mode (type
        /// 4).
        /// </summary>
        private NumericUpDown nudLength;
    }
}
