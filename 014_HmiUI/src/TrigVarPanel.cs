/*
 * WinForms user control for editing a trigger condition that is either a bit, with an ON/OFF
 * state, or a word, compared against a number with optional decimal places for float formats.
 * SetTrigVar loads an existing trigger and checks the matching radio button. That button's
 * CheckedChanged handler swaps the address panel's allowed data types and the condition list, and
 * saves the other mode's on-screen values into triggerBitVar or triggerRegVar so switching back
 * restores them. GetTrigVar builds a new trigger from the current controls and the address panel.
 * Edits in the child controls are forwarded as ValueChangedEvent. Both cached trigger fields start
 * null and are only filled by SetTrigVar or a mode switch, so SetTrigVar has to run before the
 * user toggles the type.
 */
using Hmi.Project.Var.Trig;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.Core.Tool;
using Hmi.Project.Enums;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.Project.Var;

namespace Hmi.UI
{
    /// <summary>
    /// 触发变量面板
    /// </summary>
    public class TrigVarPanel : UserControl
    {
        private GroupBox grpAddr;
        private RadioButton rdoWord;
        private RadioButton rdoBit;
        private GeneralAddrPanel addrPanel;
        private Panel pWord;
        /// <summary>
        /// Holds the comparison value for word triggers; its SupportType follows the address
        /// panel's type and format.
        /// </summary>
        private DigitalInputBox numWord;
        private ComboBox cmbOpt;
        private GroupBox grpType;
        private Label label3;
        private TableLayoutPanel tlpBase;
        /// <summary>
        /// Decimal places stored on word triggers; it is shown only for float formats. Its Minimum
        /// is the NumericUpDown default of 0.
        /// </summary>
        private NumericUpDown nudDecimal;
        private Label lblDecimal;
        private IContainer components = null;
        /// <summary>
        ///  the cmd queue prepare to undo or redo
        /// </summary>
        public List<UndoRedoCmd> Cmds = new List<UndoRedoCmd>();
        /// <summary>
        /// 位触发变量
        /// </summary>
        private TrigByteVar triggerBitVar = null;
        /// <summary>
        /// 字触发变量
        /// </summary>
        private TrigRegVar triggerRegVar = null;
        /// <summary>
        /// 查询状态
        /// </summary>
        private List<string> states = new List<string> { "ON", "OFF" };
        /// <summary>
        /// Raised for each change in the child controls and after each mode switch, with the
        /// originating control as sender.
        /// </summary>
        public delegate void ValueChangedDelegate(object sender, EventArgs e);
        public event ValueChangedDelegate ValueChangedEvent;
        /// <summary>
        /// Read only once, on Load, to show or hide the condition row; changing it after Load has
        /// no effect on the shown code path.
        /// </summary>
        private bool displayBottom = true;
        public bool DisplayBottom {
            get { return displayBottom; }
            set { displayBottom = value; }
        }
        public TrigVarPanel()
        {
            InitializeComponent();
            this.ResetUIByLanguager();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Both radio buttons share one handler, which ignores the unchecking event and acts
            // only for the button that became checked.
            this.rdoWord.CheckedChanged += RdoType_CheckedChanged;
            this.rdoBit.CheckedChanged += RdoType_CheckedChanged;
            this.grpType.Paint += (sender, e) => { GrpHelper.Paint(this.grpType); };
            this.grpAddr.Paint += (sender, e) => { GrpHelper.Paint(this.grpAddr); };
            this.pWord.Paint += (sender, e) =>
            {
                ControlPaint.DrawBorder(e.Graphics, this.pWord.ClientRectangle, Color.LightGray, ButtonBorderStyle.Solid);
            };
            this.Load += Panel_Load;
        }

        private void Panel_Load(object sender, EventArgs e)
        {
            this.pWord.Visible = this.DisplayBottom;
        }

        /// <summary>
        /// For en-US and ru-RU, the four condition-row controls are placed 60 pixels further right
        /// (for example, cmbOpt moves from 72 to 132). Every other language uses the same positions
        /// set in InitializeComponent.
        /// </summary>
        private void ResetUIByLanguager()
        {
            string language= LanguageHelper.Ins.GetLanguage();
            switch (language)
            {
                case "en-US":
                    this.cmbOpt.Location = new Point(132, 6);
                    this.numWord.Location = new Point(216, 7);
                    this.lblDecimal.Location = new Point(293, 10);
                    this.nudDecimal.Location = new Point(353, 7);
                    break;
                case "ru-RU":
                    this.cmbOpt.Location = new Point(132, 6);
                    this.numWord.Location = new Point(216, 7);
                    this.lblDecimal.Location = new Point(293, 10);
                    this.nudDecimal.Location = new Point(353, 7);
                    break;
                default:
                    this.cmbOpt.Location = new Point(72, 6);
                    this.numWord.Location = new Point(156, 7);
                    this.lblDecimal.Location = new Point(233, 10);
                    this.nudDecimal.Location = new Point(293, 7);
                    break;
            }
        }

        /// <summary>
        /// 设置触发变量
        /// </summary>
        /// <param name="trig">触发变量</param>
        public void SetTrigVar(TrigVar trig,int reg)
        {
            // A null trigger is logged with the caller's file name and line number, and the panel
            // is left unchanged.
            if (trig == null)
            {
                LoggingService.Error("Null object Error On:" + new StackTrace(1, true).GetFrame(0).GetFileLineNumber() + "," + new StackTrace(1, true).GetFrame(0).GetFileName());
                return;
            }
            // A reg value of 1 selects bit mode and any other value selects word mode. A trigger
            // of the other type is replaced by a new default trigger of the expected type.
            if (reg == 1)
            {
                if (trig != null && trig is TrigByteVar)
                    triggerBitVar = trig as TrigByteVar;
                else
                    triggerBitVar = new TrigByteVar();
                // Setting Checked raises RdoType_CheckedChanged, which fills the address panel and
                // condition list from the cached trigger. It does so only if the button was not
                // already checked.
                this.rdoBit.Checked = true;
            }
            else
            {
                if (trig != null && trig is TrigRegVar)
                    triggerRegVar = trig as TrigRegVar;
                else
                    triggerRegVar = new TrigRegVar();
                this.rdoWord.Checked = true;
                // Only float-format word variables get a decimal range. DWord and DDWord take
                // their Maximum from ConvertHelper.DecimalLen, and other types keep the current
                // Maximum. The stored DecimalNum is clamped into the range; for example, the -1
                // that GetTrigVar writes for non-float types becomes 0.
                if (!triggerRegVar.VarIdRef.IsEmpty && triggerRegVar.VarIdRef.VarInfo.DataFmt == (short)DigitalFmts.Float)
                {
                    if (triggerRegVar.VarIdRef.VarInfo.DataType == (short)VarDataTypes.DWord)
                    {
                        this.nudDecimal.Maximum = ConvertHelper.DecimalLen("Float", "DWord");
                    }
                    else if (triggerRegVar.VarIdRef.VarInfo.DataType == (short)VarDataTypes.DDWord)
                    {
                        this.nudDecimal.Maximum = ConvertHelper.DecimalLen("Float", "DDWord");
                    }
                    if (triggerRegVar.DecimalNum < nudDecimal.Minimum)
                    {
                        this.nudDecimal.Value = nudDecimal.Minimum;
                    }
                    else if (triggerRegVar.DecimalNum > nudDecimal.Maximum)
                    {
                        this.nudDecimal.Value = nudDecimal.Maximum;
                    }
                    else
                    {
                        this.nudDecimal.Value = triggerRegVar.DecimalNum;
                    }
                    this.lblDecimal.Visible = true;
                    this.nudDecimal.Visible = true;

                }
            }
        }
        /// <summary>
        /// 获取触发变量
        /// </summary>
        /// <returns></returns>
        public TrigVar GetTrigVar()
        {
            // A new trigger object is created each time; the cached triggerBitVar and
            // triggerRegVar are not returned.
            TrigVar trigVar;
            if (this.rdoBit.Checked)
            {
                // In bit mode the selected index of the ON/OFF list becomes the action state.
                trigVar = new TrigByteVar();
                ((TrigByteVar)trigVar).ActStat = this.cmbOpt.SelectedIndex;
            }
            else
            {
                // The operator's list index is cast directly to Conditions, so the list order
                // determines the stored condition.
                trigVar = new TrigRegVar();
                if (trigVar != null)
                {
                    ((TrigRegVar)trigVar).relation2Value = (Conditions)this.cmbOpt.SelectedIndex;
                    ((TrigRegVar)trigVar).value = this.numWord.Number;
                    // DecimalNum is the spinner value for Float_32Bit and Float_64Bit, and -1 for
                    // every other type.
                    if (this.numWord.SupportType == DigitalTypes.Float_32Bit || this.numWord.SupportType == DigitalTypes.Float_64Bit)
                    {
                        (trigVar as TrigRegVar).DecimalNum = (int)nudDecimal.Value;
                    }
                    else
                    {
                        (trigVar as TrigRegVar).DecimalNum = -1;
                    }
                }
            }
            // In both modes the address comes from addrPanel.
            trigVar.VarIdRef = this.addrPanel.GetAddr();
            return trigVar;
        }
        /// <summary>
        /// Returns true whatever addrPanel.OnOK does.
        /// </summary>
        public bool OnOK(string ctrlName)
        {
            this.addrPanel.OnOK(ctrlName, -10);
            return true;
        }
        /// <summary>
        /// Returns 1 for bit mode and 0 for word mode, the same encoding that SetTrigVar's reg
        /// argument takes.
        /// </summary>
        public int GetReg()
        {
            if (this.rdoBit.Checked)
                return 1;
            else
                return 0;
        }
        public bool InitialAddrPanel()
        {
            return this.addrPanel.InitialAddrPanel();
        }
        private void RdoType_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton == null || radioButton.Checked == false)
                return;
            switch (radioButton.Name)
            {
                case "rdoWord":
                    {
                        // A word trigger without an address gets a default word variable, so the
                        // address panel has something to show.
                        if (this.triggerRegVar.VarIdRef.IsEmpty)
                        {
                            this.triggerRegVar.VarIdRef.VarInfo = DataVarInfo.WordVar(0);
                        }
                        // The bit settings currently on screen are saved into triggerBitVar before
                        // the panel is cleared, so switching back to bit mode restores them. On
                        // the first switch a default bit trigger is created instead.
                        if (this.triggerBitVar == null)
                            this.triggerBitVar = new TrigByteVar();
                        else
                        {
                            this.triggerBitVar.ActStat = cmbOpt.SelectedIndex;
                            this.triggerBitVar.VarIdRef.VarInfo = this.addrPanel.GetAddrInfo();
                        }
                        // The order is Clear, then set the allowed types, then InitialAddrPanel.
                        // SetAddr runs only if initialization succeeds.
                        this.addrPanel.Clear();
                        this.addrPanel.DataTypeAttributes = "Byte,Word,DWord,DDWord";
                        if (this.addrPanel.InitialAddrPanel())
                        {
                            this.addrPanel.SetAddr(triggerRegVar.VarIdRef);
                        }
                        // Setting DataSource to null detaches the previous list before the new one
                        // is bound. The operator items added in InitializeComponent are replaced
                        // by the bound list.
                        this.cmbOpt.DataSource = null;//free first
                        this.cmbOpt.DataSource = new System.Windows.Forms.BindingSource() { DataSource = DataSources.TriWordCondition };
                        // The stored condition is applied only when it is a valid index in the new
                        // list; otherwise the binding's default selection stays.
                        if ((int)this.triggerRegVar.relation2Value >= 0 && (int)this.triggerRegVar.relation2Value < this.cmbOpt.Items.Count)
                        {
                            this.cmbOpt.SelectedIndex = (int)this.triggerRegVar.relation2Value;
                        }
                        this.numWord.Text = triggerRegVar.value.ToString();
                        this.numWord.Visible = true;
                        this.numWord.Number = triggerRegVar.value;
                        // The decimal controls are shown only when the restored address uses the
                        // float format.
                        this.lblDecimal.Visible = (this.triggerRegVar.VarIdRef.VarInfo.DataFmt == (short)DigitalFmts.Float);
                        this.nudDecimal.Visible = (this.triggerRegVar.VarIdRef.VarInfo.DataFmt == (short)DigitalFmts.Float);
                    }
                    break;
                case "rdoBit":
                    {
                        if (this.triggerBitVar.VarIdRef.IsEmpty)
                        {
                            this.triggerBitVar.VarIdRef.VarInfo = DataVarInfo.BitVar();
                        }
                        if (this.triggerRegVar == null)
                            this.triggerRegVar = new TrigRegVar();
                        else
                        {
                            // The word settings on screen are saved into triggerRegVar so that a
                            // later switch back to word mode restores them.
                            this.triggerRegVar.relation2Value = (Conditions)this.cmbOpt.SelectedIndex;
                            this.triggerRegVar.value = (float)this.numWord.Number;
                            this.triggerRegVar.VarIdRef.VarInfo = this.addrPanel.GetAddrInfo();
                            this.triggerRegVar.value = (float)this.numWord.Number;
                        }
                        this.addrPanel.Clear();
                        this.addrPanel.DataTypeAttributes = "Bit";
                        if (this.addrPanel.InitialAddrPanel())
                        {
                            this.addrPanel.SetAddr(triggerBitVar.VarIdRef);
                        }
                        this.cmbOpt.DataSource = null;//free first
                        // Bit mode offers only the ON/OFF states, and the numeric value and
                        // decimal controls are hidden.
                        this.cmbOpt.DataSource = new System.Windows.Forms.BindingSource() { DataSource = this.states };
                        if (this.triggerBitVar.ActStat >= 0 && this.triggerBitVar.ActStat < this.cmbOpt.Items.Count)
                        {
                            this.cmbOpt.SelectedIndex = this.triggerBitVar.ActStat;
                        }
                        this.numWord.Visible = false;
                        this.lblDecimal.Visible = false;
                        this.nudDecimal.Visible = false;
                    }
                    break;
            }
            // Raised after either mode switch, including the one that SetTrigVar triggers.
            ValueChangedEvent?.Invoke(sender,e);
        }
        private void AddrPanel_TypeFormatValueChanged(object sender, EventArgs e)
        {
            string newattr = this.addrPanel.GetTypeAndFormat();
            DigitalTypes typeAndFormat;
            // If the text does not parse as a DigitalTypes name, numWord keeps its previous type.
            if (Enum.TryParse(newattr, out typeAndFormat))
            {
                this.numWord.SupportType = typeAndFormat;
            }
            string[] split = newattr.Split('_');
            // A string of exactly two underscore-separated parts whose first part is Float sets
            // the decimal Maximum from both parts and shows the decimal controls. Any other string
            // hides them.
            if (split.Length == 2 && split[0] == "Float")
            {
                this.nudDecimal.Maximum = ConvertHelper.DecimalLen(split[0], split[1]);
                this.lblDecimal.Visible = true;
                this.nudDecimal.Visible = true;
            }
            else
            {
                this.lblDecimal.Visible = false;
                this.nudDecimal.Visible = false;
            }

            ValueChangedEvent?.Invoke(sender, e);
        }
        private void CmbxOperater_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChangedEvent?.Invoke(sender, e);
        }

        private void NumWord_TextChanged(object sender, EventArgs e)
        {
            ValueChangedEvent?.Invoke(sender, e);
        }

        private void AddrPanel_SelectedDeviceChanged(object sender, EventArgs e)
        {
            ValueChangedEvent?.Invoke(sender, e);
        }

        private void AddrPanel_SelectedTypeChanged(object sender, EventArgs e)
        {
            ValueChangedEvent?.Invoke(sender, e);
        }

        private void AddrPanel_AddrValueChanged(object sender, EventArgs e)
        {
            ValueChangedEvent?.Invoke(sender, e);
        }

        private void AddrPanel_DataTypeChanged(object sender, EventArgs e)
        {
            ValueChangedEvent?.Invoke(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout: the type choice (50 px), the address group (114 px), and the
        /// condition row, which fills the rest. The addrPanel events and the condition-row events
        /// are wired here to the forwarding handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAddr = new System.Windows.Forms.GroupBox();
            this.addrPanel = new GeneralAddrPanel();
            this.pWord = new System.Windows.Forms.Panel();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numWord = new DigitalInputBox(this.components);
            this.cmbOpt = new System.Windows.Forms.ComboBox();
            this.rdoBit = new System.Windows.Forms.RadioButton();
            this.rdoWord = new System.Windows.Forms.RadioButton();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.grpAddr.SuspendLayout();
            this.pWord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            this.grpType.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAddr
            // 
            this.grpAddr.Controls.Add(this.addrPanel);
            this.grpAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAddr.Location = new System.Drawing.Point(3, 53);
            this.grpAddr.Name = "grpAddr";
            this.grpAddr.Padding = new System.Windows.Forms.Padding(10, 3, 3, 6);
            this.grpAddr.Size = new System.Drawing.Size(473, 108);
            this.grpAddr.TabIndex = 1;
            this.grpAddr.TabStop = false;
            this.grpAddr.Text = "读取地址";
            // 
            // addrPanel
            // 
            this.addrPanel.AllowBit = true;
            this.addrPanel.DataTypeAttributes = "Bit";
            this.addrPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addrPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.addrPanel.FormatEnabled = true;
            this.addrPanel.IsAllowIndirect = true;
            this.addrPanel.IsAllowUseLabel = true;
            this.addrPanel.LabelUsed = LabelUsedType.None;
            this.addrPanel.Location = new System.Drawing.Point(10, 17);
            this.addrPanel.Name = "addrPanel";
            this.addrPanel.OffsetVarInfo = null;
            this.addrPanel.PlcDevice = "";
            this.addrPanel.Size = new System.Drawing.Size(460, 85);
            this.addrPanel.TabIndex = 9;
            this.addrPanel.TypeEnabled = true;
            this.addrPanel.SelectedDeviceChanged += new System.EventHandler(this.AddrPanel_SelectedDeviceChanged);
            this.addrPanel.SelectedTypeChanged += new System.EventHandler(this.AddrPanel_SelectedTypeChanged);
            this.addrPanel.AddrValueChanged += new System.EventHandler(this.AddrPanel_AddrValueChanged);
            this.addrPanel.TypeFormatValueChanged += new System.EventHandler(this.AddrPanel_TypeFormatValueChanged);
            this.addrPanel.DataTypeChanged += new System.EventHandler(this.AddrPanel_DataTypeChanged);
            // 
            // pWord
            // 
            this.pWord.Controls.Add(this.nudDecimal);
            this.pWord.Controls.Add(this.lblDecimal);
            this.pWord.Controls.Add(this.label3);
            this.pWord.Controls.Add(this.numWord);
            this.pWord.Controls.Add(this.cmbOpt);
            this.pWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pWord.Location = new System.Drawing.Point(3, 167);
            this.pWord.Name = "pWord";
            this.pWord.Size = new System.Drawing.Size(473, 37);
            this.pWord.TabIndex = 12;
            // 
            // nudDecimal
            // 
            this.nudDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudDecimal.Location = new System.Drawing.Point(293, 7);
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(72, 23);
            this.nudDecimal.TabIndex = 5;
            this.nudDecimal.Visible = false;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDecimal.Location = new System.Drawing.Point(233, 10);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(56, 17);
            this.lblDecimal.TabIndex = 4;
            this.lblDecimal.Text = "小数位数";
            this.lblDecimal.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.Location = new System.Drawing.Point(13, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "触发条件";
            // 
            // numWord
            // 
            this.numWord.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numWord.Location = new System.Drawing.Point(156, 7);
            this.numWord.Name = "numWord";
            this.numWord.Number = 0D;
            this.numWord.Size = new System.Drawing.Size(66, 23);
            this.numWord.SupportType = DigitalTypes.Unsigned_16Bit;
            this.numWord.TabIndex = 1;
            this.numWord.Text = "0";
            this.numWord.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWord.TextChanged += new System.EventHandler(this.NumWord_TextChanged);
            // 
            // cmbOpt
            // 
            this.cmbOpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbOpt.FormattingEnabled = true;
            this.cmbOpt.Items.AddRange(new object[] {
            "==",
            "!=",
            ">",
            "<",
            ">=",
            "<="});
            this.cmbOpt.Location = new System.Drawing.Point(72, 6);
            this.cmbOpt.Name = "cmbOpt";
            this.cmbOpt.Size = new System.Drawing.Size(78, 25);
            this.cmbOpt.TabIndex = 0;
            this.cmbOpt.SelectedIndexChanged += new System.EventHandler(this.CmbxOperater_SelectedIndexChanged);
            // 
            // rdoBit
            // 
            this.rdoBit.AutoSize = true;
            this.rdoBit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rdoBit.Location = new System.Drawing.Point(251, 14);
            this.rdoBit.Name = "rdoBit";
            this.rdoBit.Size = new System.Drawing.Size(38, 21);
            this.rdoBit.TabIndex = 8;
            this.rdoBit.TabStop = true;
            this.rdoBit.Text = "位";
            this.rdoBit.UseVisualStyleBackColor = true;
            // 
            // rdoWord
            // 
            this.rdoWord.AutoSize = true;
            this.rdoWord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoWord.Location = new System.Drawing.Point(72, 14);
            this.rdoWord.Name = "rdoWord";
            this.rdoWord.Size = new System.Drawing.Size(38, 21);
            this.rdoWord.TabIndex = 7;
            this.rdoWord.TabStop = true;
            this.rdoWord.Text = "字";
            this.rdoWord.UseVisualStyleBackColor = true;
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rdoWord);
            this.grpType.Controls.Add(this.rdoBit);
            this.grpType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpType.Location = new System.Drawing.Point(3, 3);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(473, 44);
            this.grpType.TabIndex = 12;
            this.grpType.TabStop = false;
            this.grpType.Text = "启用条件";
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 1;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.grpType, 0, 0);
            this.tlpBase.Controls.Add(this.pWord, 0, 2);
            this.tlpBase.Controls.Add(this.grpAddr, 0, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 3;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(479, 207);
            this.tlpBase.TabIndex = 10;
            // 
            // TrigVarPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpBase);
            this.Name = "TrigVarPanel";
            this.Size = new System.Drawing.Size(479, 207);
            this.grpAddr.ResumeLayout(false);
            this.pWord.ResumeLayout(false);
            this.pWord.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.tlpBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
