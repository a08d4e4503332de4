/*
 * Edits the settings of one or more data-table cells (DataCellUnit) in place, inside a dialog
 * built on HMIBaseForm. The constructor takes the cell list, a control name and a window number,
 * and Load fills the controls from the first cell only. The fill-type and address-type combos both
 * call LoadPanelByType, which shows either the address and format controls or the multi-language
 * text panel, and moves the grid cells around. OnOk copies the controls back into every cell, and
 * in address mode each later cell gets an address shifted by the chosen spacing. The fields
 * varInfo and numericLen are shared by Load, OnOk, LoadPanelByType and the two numeric handlers.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project.Enums;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.DataTables
{
    public class DataCellSetForm : HMIBaseForm
    {
        /// <summary>
        /// The caller's list, whose cells OnOk changes directly; DataCellObject hands back the same
        /// list.
        /// </summary>
        List<DataCellUnit> dataCellUnits = null;
        public List<DataCellUnit> DataCellObject
        {
            get => dataCellUnits;
            set => dataCellUnits = value;
        }
        /// <summary>
        /// Address description shared by the handlers: set in Load from the first cell or a
        /// default, rebuilt from dvAddr in OnOk, and passed back to dvAddr whenever LoadPanelByType
        /// reinitialises it.
        /// </summary>
        DataVarInfo varInfo = null;
        /// <summary>
        /// 数值长度
        /// </summary>
        int numericLen = 0;
        /// <summary>
        /// True when more than one cell is edited; only then are the address-spacing controls
        /// shown.
        /// </summary>
        private bool multiCells = false;
        private string ctrlName;
        private int winno;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// dataCellUnits must not be null, since Count is read here, and Load also reads element 0,
        /// so an empty list fails once the form loads.
        /// </summary>
        public DataCellSetForm(List<DataCellUnit> dataCellUnits, string ctrlName, int winno)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.dataCellUnits = dataCellUnits;
            this.ctrlName = ctrlName;
            this.winno = winno;
            multiCells = dataCellUnits.Count > 1;
            lblSpace.Visible = multiCells;
            cmbSpace.Visible = multiCells;
            this.Load += DataCellSetForm_Load;
            nudDecimal.ValueChanged += NudDecimal_ValueChanged;
            grpTypeFmt.Paint += (object sender, PaintEventArgs e) => {
                GrpHelper.Paint(grpTypeFmt, GroupStyle.Border);
            };
            // Overrides the height set in InitializeComponent; the dialog starts at 300.
            this.Height = 300;
            grpTypeFmt.Height = 74;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the Win32 extended style WS_EX_COMPOSITED, which paints the form and its
                // children double-buffered to reduce flicker while controls are moved and hidden.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void DataCellSetForm_Load(object sender, EventArgs e)
        {
            DataCellUnit dataCellUnit = dataCellUnits[0];

            cmbFillType.SelectedIndex = dataCellUnit.FillType;
            cmbFillType.SelectedIndexChanged += CmbFillType_SelectedIndexChanged;
            cmbAddrType.SelectedIndex = dataCellUnit.AddrType;
            cmbAddrType.SelectedIndexChanged += CmbAddrType_SelectedIndexChanged;
            CmbFillType_SelectedIndexChanged(cmbFillType, EventArgs.Empty);
            varInfo = dataCellUnit.VarIdRef.VarInfo;
            if (varInfo == null)
            {
                // With no stored variable, a default is chosen by comparing the combo text with
                // the translated numeric item: a word variable for numeric cells, otherwise a
                // string variable.
                if (cmbAddrType.Text == LanguageHelper.Ins.GetValueFromText("数值"))
                    varInfo = DataVarInfo.WordVar(0);
                else
                    varInfo = DataVarInfo.StringVar(0);
            }
            if (dvAddr.InitialAddrPanel())
            {
                dvAddr.SetAddrPanel(varInfo, null);
            }
            dvAddr.DataTypeChanged += DvAddr_DataTypeChanged;
            chkEditable.Checked = dataCellUnit.Editable;
            numericLen = dataCellUnit.NumericLen;
            // Limits are derived from the stored type and format. For example, NumericLen 5,
            // DecimalNum 3 and decLen 2 give decimalLen 2 and interLen 3, so IntegerNum 6 is
            // capped to 3. Each Maximum is set before its Value because NumericUpDown rejects a
            // value above its maximum.
            int decLen = ConvertHelper.DecimalLen(dataCellUnit.DataFmtStr, dataCellUnit.DataTypeStr, usePrecisionForFloat: true);
            int decimalLen = Math.Min(dataCellUnit.DecimalNum, decLen);
            int interLen = numericLen - decimalLen;
            if (interLen < 1)
                interLen = 1;
            int integerLen = Math.Min(dataCellUnit.IntegerNum, interLen);
            nudInteger.Maximum = interLen;
            nudInteger.Value = integerLen;
            nudDecimal.Maximum = decLen;
            // Setting this raises NudDecimal_ValueChanged (attached in the constructor), which
            // resets nudInteger.Maximum to numericLen minus the decimal count.
            nudDecimal.Value = decimalLen;
            chkIsFillZero.Checked = dataCellUnit.IsFillZero;
            cmbEncode.DataSource = Enum.GetValues(typeof(EncodeCode));
            // The selected index is used as the enum value, so this only matches when EncodeCode's
            // values run from 0 in declaration order.
            cmbEncode.SelectedIndex = (int)dataCellUnit.Encoding;
            cmbSpace.DataSource = Enumerable.Range(1, 10).ToList();
            // The combo is a DropDownList bound to 1..10, so setting Text selects the matching
            // item.
            cmbSpace.Text = dataCellUnit.AddrSpace.ToString();
            multiLangPanel.LoadMultiLanguagePanel(dataCellUnit.Res);
        }
        protected override void OnOk()
        {
            base.OnOk();
            // The address is read once. Within the loop, each cell after the first gets an address
            // that the loop has shifted.
            varInfo = dvAddr.GetAddrInfo();
            for (int i = 0; i < dataCellUnits.Count; i++)
            {
                if (cmbFillType.SelectedIndex == 0)//地址监控
                {
                    dataCellUnits[i].FillType = cmbFillType.SelectedIndex;
                    dataCellUnits[i].AddrType = cmbAddrType.SelectedIndex;
                    dataCellUnits[i].Editable = chkEditable.Checked;
                    dataCellUnits[i].IntegerNum = (int)nudInteger.Value;
                    dataCellUnits[i].DecimalNum = (int)nudDecimal.Value;
                    dataCellUnits[i].IsFillZero = chkIsFillZero.Checked;
                    dataCellUnits[i].Encoding = (EncodeCode)cmbEncode.SelectedIndex;
                    // cmbSpace is still bound to 1..10 when it is hidden for a single cell, so
                    // Text always parses.
                    dataCellUnits[i].AddrSpace = int.Parse(cmbSpace.Text);
                    dataCellUnits[i].DataTypeStr = ((VarDataTypes)varInfo.DataType).ToString();
                    dataCellUnits[i].DataFmtStr = ((DigitalFmts)varInfo.DataFmt).ToString();
                    // Bit, Byte and Bytes variables use Count as the register count. Other types
                    // halve it, so Count 4 gives RegNum 2.
                    dataCellUnits[i].RegNum = (varInfo.DataType == (short)VarDataTypes.Bit || varInfo.DataType == (short)VarDataTypes.Byte || varInfo.DataType == (short)VarDataTypes.Bytes) ? varInfo.Count : varInfo.Count / 2;
                    PartHelper.UpdateVarIdRef(dataCellUnits[i].VarIdRef, varInfo, ctrlName, winno);
                    // A clone is advanced, not the instance just passed to UpdateVarIdRef. With
                    // Addr 100 and spacing 2, three cells get 100, 102 and 104.
                    varInfo = varInfo.Clone();
                    varInfo.Addr = varInfo.Addr + dataCellUnits[i].AddrSpace;
                }
                else if(cmbFillType.SelectedIndex == 1)//文本
                {
                    // Text mode changes only FillType and Res. The other settings of each cell are
                    // kept, and each cell gets its own GetStringRes result.
                    dataCellUnits[i].FillType = cmbFillType.SelectedIndex;
                    dataCellUnits[i].Res = multiLangPanel.GetStringRes();
                }
            }
        }
        private void CmbFillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the -1 index a combo reports when nothing is selected.
            if (cmbFillType.SelectedIndex < 0 || cmbFillType.SelectedIndex >= cmbFillType.Items.Count)
                return;
            LoadPanelByType(cmbFillType.SelectedIndex, cmbAddrType.SelectedIndex);
        }

        private void CmbAddrType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAddrType.SelectedIndex < 0 || cmbAddrType.SelectedIndex >= cmbAddrType.Items.Count)
                return;
            LoadPanelByType(cmbFillType.SelectedIndex, cmbAddrType.SelectedIndex);
        }
        /// <summary>
        /// fillTyle 0 means address monitoring and any other value means text. For addresses,
        /// addrType 0 (numeric) shows the integer, decimal and leading-zero controls. addrType 1
        /// (character) adds String to the allowed types and shows encoding, and the grid positions
        /// are swapped so the visible controls fill the first row.
        /// </summary>
        private void LoadPanelByType(int fillTyle, int addrType)
        {
            lblAddrType.Visible = fillTyle == 0;
            cmbAddrType.Visible = fillTyle == 0;
            dvAddr.Visible = fillTyle == 0;
            grpTypeFmt.Visible = fillTyle == 0;
            multiLangPanel.Visible = fillTyle != 0;
            if (fillTyle == 0)
            {
                if (addrType == 0)
                {
                    dvAddr.DataTypeAttributes = "Byte,Word,DWord,DDWord";
                    tlpBase.SetCellPosition(lblInteger, new TableLayoutPanelCellPosition(0, 0));
                    tlpBase.SetCellPosition(nudInteger, new TableLayoutPanelCellPosition(1, 0));
                    tlpBase.SetCellPosition(lblDecimal, new TableLayoutPanelCellPosition(2, 0));
                    tlpBase.SetCellPosition(nudDecimal, new TableLayoutPanelCellPosition(3, 0));
                    tlpBase.SetCellPosition(lblEncode, new TableLayoutPanelCellPosition(0, 2));
                    tlpBase.SetCellPosition(cmbEncode, new TableLayoutPanelCellPosition(1, 2));
                    tlpBase.SetCellPosition(chkEditable, new TableLayoutPanelCellPosition(4, 1));
                }
                else if (addrType == 1)
                {
                    dvAddr.DataTypeAttributes = "Byte,Word,DWord,DDWord,String";
                    tlpBase.SetCellPosition(lblEncode, new TableLayoutPanelCellPosition(0, 0));
                    tlpBase.SetCellPosition(cmbEncode, new TableLayoutPanelCellPosition(1, 0));
                    tlpBase.SetCellPosition(lblInteger, new TableLayoutPanelCellPosition(0, 2));
                    tlpBase.SetCellPosition(nudInteger, new TableLayoutPanelCellPosition(1, 2));
                    tlpBase.SetCellPosition(lblDecimal, new TableLayoutPanelCellPosition(2, 2));
                    tlpBase.SetCellPosition(nudDecimal, new TableLayoutPanelCellPosition(3, 2));
                    tlpBase.SetCellPosition(chkEditable, new TableLayoutPanelCellPosition(2, 0));
                }
                // The panel is cleared and set up again so it applies the new DataTypeAttributes
                // and shows varInfo again.
                dvAddr.Clear();
                if (dvAddr.InitialAddrPanel())
                {
                    dvAddr.SetAddrPanel(varInfo, null);
                }

                lblInteger.Visible = addrType == 0;
                nudInteger.Visible = addrType == 0;
                lblDecimal.Visible = addrType == 0;
                nudDecimal.Visible = addrType == 0;
                chkIsFillZero.Visible = addrType == 0;

                lblEncode.Visible = addrType == 1;
                cmbEncode.Visible = addrType == 1;
            }
            
            // Row 2 holds the address panel. It collapses to zero height in text mode and returns
            // to 86 in address mode.
            tlpBase.RowStyles[2].Height = cmbFillType.SelectedIndex == 0 ? 86 : 0;
        }
        private void DvAddr_DataTypeChanged(object sender, EventArgs e)
        {
            // The type string is expected as type_format. Anything with fewer than two parts
            // leaves the limits unchanged.
            var dataType = dvAddr.GetTypeAndFormat();
            var dataTypeArr = dataType.Split('_');
            if (dataTypeArr.Length < 2)
                return;
            numericLen = ConvertHelper.NumericLen(dataTypeArr[0], dataTypeArr[1]);
            var decLen = ConvertHelper.DecimalLen(dataTypeArr[0], dataTypeArr[1], usePrecisionForFloat: true);
            // The integer limit uses the current decimal count and never drops below 1. For
            // example, numericLen 10 with 2 decimals allows 8 integer digits.
            var interLen = numericLen - (int)nudDecimal.Value;
            if (interLen < 1)
                interLen = 1;
            nudInteger.Maximum = interLen;
            nudDecimal.Maximum = decLen;
        }

        private void NudDecimal_ValueChanged(object sender, EventArgs e)
        {
            // Keeps integer plus decimal digits within numericLen: with numericLen 5 and 2
            // decimals, at most 3 integer digits.
            nudInteger.Maximum = numericLen - nudDecimal.Value;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing; the base form handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.dvAddr = new Hmi.UI.GeneralAddrPanel();
            this.lblFillType = new System.Windows.Forms.Label();
            this.cmbFillType = new System.Windows.Forms.ComboBox();
            this.lblAddrType = new System.Windows.Forms.Label();
            this.cmbAddrType = new System.Windows.Forms.ComboBox();
            this.grpTypeFmt = new System.Windows.Forms.GroupBox();
            this.tlpDataType = new System.Windows.Forms.TableLayoutPanel();
            this.lblInteger = new System.Windows.Forms.Label();
            this.nudInteger = new System.Windows.Forms.NumericUpDown();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblSpace = new System.Windows.Forms.Label();
            this.cmbSpace = new System.Windows.Forms.ComboBox();
            this.lblEncode = new System.Windows.Forms.Label();
            this.cmbEncode = new System.Windows.Forms.ComboBox();
            this.chkIsFillZero = new System.Windows.Forms.CheckBox();
            this.chkEditable = new System.Windows.Forms.CheckBox();
            this.multiLangPanel = new Hmi.UI.MultiLanguagePanel();
            this.tlpBase.SuspendLayout();
            this.grpTypeFmt.SuspendLayout();
            this.tlpDataType.SuspendLayout();
            this.nudInteger.BeginInit();
            this.nudDecimal.BeginInit();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 4;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.dvAddr, 0, 2);
            this.tlpBase.Controls.Add(this.lblFillType, 0, 0);
            this.tlpBase.Controls.Add(this.cmbFillType, 1, 0);
            this.tlpBase.Controls.Add(this.lblAddrType, 0, 1);
            this.tlpBase.Controls.Add(this.cmbAddrType, 1, 1);
            this.tlpBase.Controls.Add(this.grpTypeFmt, 0, 3);
            this.tlpBase.Controls.Add(this.multiLangPanel, 0, 4);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 3);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 5;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(484, 408);
            this.tlpBase.TabIndex = 1;
            // 
            // dvAddr
            // 
            this.dvAddr.AllowBit = true;
            this.tlpBase.SetColumnSpan(this.dvAddr, 4);
            this.dvAddr.DataTypeAttributes = "Byte, Word, DWord, DDWord";
            this.dvAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvAddr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvAddr.FormatEnabled = true;
            this.dvAddr.IsAllowIndirect = true;
            this.dvAddr.IsAllowUseLabel = true;
            this.dvAddr.IsShowCodeSysDevice = true;
            this.dvAddr.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvAddr.Location = new System.Drawing.Point(16, 59);
            this.dvAddr.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.dvAddr.Name = "dvAddr";
            this.dvAddr.OffsetVarInfo = null;
            this.dvAddr.PlcDevice = "";
            this.dvAddr.Size = new System.Drawing.Size(465, 80);
            this.dvAddr.TabIndex = 9;
            this.dvAddr.TypeEnabled = true;
            // 
            // lblFillType
            // 
            this.lblFillType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFillType.AutoSize = true;
            this.lblFillType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFillType.Location = new System.Drawing.Point(19, 6);
            this.lblFillType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblFillType.Name = "lblFillType";
            this.lblFillType.Size = new System.Drawing.Size(56, 17);
            this.lblFillType.TabIndex = 0;
            this.lblFillType.Text = "填充类型";
            // 
            // cmbFillType
            // 
            this.cmbFillType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbFillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFillType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbFillType.FormattingEnabled = true;
            this.cmbFillType.Items.AddRange(new object[] {
            "地址监控",
            "文本"});
            this.cmbFillType.Location = new System.Drawing.Point(78, 3);
            this.cmbFillType.Name = "cmbFillType";
            this.cmbFillType.Size = new System.Drawing.Size(150, 25);
            this.cmbFillType.TabIndex = 1;
            // 
            // lblAddrType
            // 
            this.lblAddrType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAddrType.AutoSize = true;
            this.lblAddrType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAddrType.Location = new System.Drawing.Point(19, 35);
            this.lblAddrType.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.lblAddrType.Name = "lblAddrType";
            this.lblAddrType.Size = new System.Drawing.Size(56, 17);
            this.lblAddrType.TabIndex = 2;
            this.lblAddrType.Text = "地址类型";
            // 
            // cmbAddrType
            // 
            this.cmbAddrType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbAddrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddrType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbAddrType.FormattingEnabled = true;
            this.cmbAddrType.Items.AddRange(new object[] {
            "数值",
            "字符"});
            this.cmbAddrType.Location = new System.Drawing.Point(78, 31);
            this.cmbAddrType.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.cmbAddrType.Name = "cmbAddrType";
            this.cmbAddrType.Size = new System.Drawing.Size(75, 25);
            this.cmbAddrType.TabIndex = 3;
            // 
            // grpTypeFmt
            // 
            this.tlpBase.SetColumnSpan(this.grpTypeFmt, 4);
            this.grpTypeFmt.Controls.Add(this.tlpDataType);
            this.grpTypeFmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTypeFmt.Location = new System.Drawing.Point(6, 145);
            this.grpTypeFmt.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpTypeFmt.Name = "grpTypeFmt";
            this.grpTypeFmt.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpTypeFmt.Size = new System.Drawing.Size(472, 102);
            this.grpTypeFmt.TabIndex = 7;
            this.grpTypeFmt.TabStop = false;
            this.grpTypeFmt.Text = "数据类型";
            // 
            // tlpDataType
            // 
            this.tlpDataType.ColumnCount = 5;
            this.tlpDataType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpDataType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpDataType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tlpDataType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpDataType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataType.Controls.Add(this.lblInteger, 0, 0);
            this.tlpDataType.Controls.Add(this.nudInteger, 1, 0);
            this.tlpDataType.Controls.Add(this.lblDecimal, 2, 0);
            this.tlpDataType.Controls.Add(this.nudDecimal, 3, 0);
            this.tlpDataType.Controls.Add(this.lblSpace, 0, 1);
            this.tlpDataType.Controls.Add(this.cmbSpace, 1, 1);
            this.tlpDataType.Controls.Add(this.lblEncode, 0, 2);
            this.tlpDataType.Controls.Add(this.cmbEncode, 1, 2);
            this.tlpDataType.Controls.Add(this.chkIsFillZero, 4, 0);
            this.tlpDataType.Controls.Add(this.chkEditable, 4, 1);
            this.tlpDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDataType.Location = new System.Drawing.Point(10, 17);
            this.tlpDataType.Name = "tlpDataType";
            this.tlpDataType.RowCount = 3;
            this.tlpDataType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDataType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDataType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDataType.Size = new System.Drawing.Size(459, 82);
            this.tlpDataType.TabIndex = 0;
            // 
            // lblInteger
            // 
            this.lblInteger.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInteger.AutoSize = true;
            this.lblInteger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInteger.Location = new System.Drawing.Point(3, 5);
            this.lblInteger.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblInteger.Name = "lblInteger";
            this.lblInteger.Size = new System.Drawing.Size(56, 17);
            this.lblInteger.TabIndex = 2;
            this.lblInteger.Text = "整数位数";
            // 
            // nudInteger
            // 
            this.nudInteger.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.nudInteger.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudInteger.Location = new System.Drawing.Point(62, 3);
            this.nudInteger.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInteger.Name = "nudInteger";
            this.nudInteger.Size = new System.Drawing.Size(75, 22);
            this.nudInteger.TabIndex = 12;
            this.nudInteger.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDecimal
            // 
            this.lblDecimal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDecimal.Location = new System.Drawing.Point(160, 5);
            this.lblDecimal.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(56, 17);
            this.lblDecimal.TabIndex = 13;
            this.lblDecimal.Text = "小数位数";
            // 
            // nudDecimal
            // 
            this.nudDecimal.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.nudDecimal.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudDecimal.Location = new System.Drawing.Point(219, 3);
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(75, 22);
            this.nudDecimal.TabIndex = 14;
            // 
            // lblSpace
            // 
            this.lblSpace.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSpace.AutoSize = true;
            this.lblSpace.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpace.Location = new System.Drawing.Point(3, 32);
            this.lblSpace.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSpace.Name = "lblSpace";
            this.lblSpace.Size = new System.Drawing.Size(56, 17);
            this.lblSpace.TabIndex = 5;
            this.lblSpace.Text = "地址间隔";
            // 
            // cmbSpace
            // 
            this.cmbSpace.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpace.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSpace.FormattingEnabled = true;
            this.cmbSpace.Location = new System.Drawing.Point(62, 30);
            this.cmbSpace.Name = "cmbSpace";
            this.cmbSpace.Size = new System.Drawing.Size(75, 22);
            this.cmbSpace.TabIndex = 10;
            // 
            // lblEncode
            // 
            this.lblEncode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEncode.AutoSize = true;
            this.lblEncode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEncode.Location = new System.Drawing.Point(3, 59);
            this.lblEncode.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblEncode.Name = "lblEncode";
            this.lblEncode.Size = new System.Drawing.Size(56, 17);
            this.lblEncode.TabIndex = 3;
            this.lblEncode.Text = "编码方式";
            // 
            // cmbEncode
            // 
            this.cmbEncode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbEncode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEncode.FormattingEnabled = true;
            this.cmbEncode.Location = new System.Drawing.Point(62, 57);
            this.cmbEncode.Name = "cmbEncode";
            this.cmbEncode.Size = new System.Drawing.Size(75, 22);
            this.cmbEncode.TabIndex = 9;
            // 
            // chkIsFillZero
            // 
            this.chkIsFillZero.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkIsFillZero.AutoSize = true;
            this.chkIsFillZero.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIsFillZero.Location = new System.Drawing.Point(307, 3);
            this.chkIsFillZero.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.chkIsFillZero.Name = "chkIsFillZero";
            this.chkIsFillZero.Size = new System.Drawing.Size(62, 21);
            this.chkIsFillZero.TabIndex = 16;
            this.chkIsFillZero.Text = "前导 0";
            this.chkIsFillZero.UseVisualStyleBackColor = true;
            // 
            // chkEditable
            // 
            this.chkEditable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkEditable.AutoSize = true;
            this.chkEditable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkEditable.Location = new System.Drawing.Point(307, 30);
            this.chkEditable.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.chkEditable.Name = "chkEditable";
            this.chkEditable.Size = new System.Drawing.Size(63, 21);
            this.chkEditable.TabIndex = 15;
            this.chkEditable.Text = "可编辑";
            this.chkEditable.UseVisualStyleBackColor = true;
            // 
            // multiLangPanel
            // 
            this.multiLangPanel.AcceptReturns = true;
            this.tlpBase.SetColumnSpan(this.multiLangPanel, 4);
            this.multiLangPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLangPanel.IsManualInput = true;
            this.multiLangPanel.Location = new System.Drawing.Point(6, 253);
            this.multiLangPanel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.multiLangPanel.MultiLanguageType = Hmi.UI.MultiLanguagePanel.DataTableType.StringDt;
            this.multiLangPanel.Name = "multiLangPanel";
            this.multiLangPanel.Size = new System.Drawing.Size(472, 152);
            this.multiLangPanel.SupportMutiSet = false;
            this.multiLangPanel.TabIndex = 8;
            this.multiLangPanel.Visible = false;
            // 
            // DataCellSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 451);
            this.Controls.Add(this.tlpBase);
            this.DoubleBuffered = true;
            this.Name = "DataCellSetForm";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.Text = "单元格设置";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            this.grpTypeFmt.ResumeLayout(false);
            this.tlpDataType.ResumeLayout(false);
            this.tlpDataType.PerformLayout();
            this.nudInteger.EndInit();
            this.nudDecimal.EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.Label lblFillType;
        private System.Windows.Forms.ComboBox cmbFillType;
        private System.Windows.Forms.Label lblAddrType;
        private System.Windows.Forms.ComboBox cmbAddrType;
        private System.Windows.Forms.GroupBox grpTypeFmt;
        private System.Windows.Forms.TableLayoutPanel tlpDataType;
        private System.Windows.Forms.Label lblSpace;
        private System.Windows.Forms.Label lblInteger;
        private System.Windows.Forms.Label lblEncode;
        private System.Windows.Forms.ComboBox cmbEncode;
        private System.Windows.Forms.ComboBox cmbSpace;
        private System.Windows.Forms.NumericUpDown nudInteger;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nudDecimal;
        private System.Windows.Forms.CheckBox chkEditable;
        private System.Windows.Forms.CheckBox chkIsFillZero;
        /// <summary>
        /// Holds the multi-language text that OnOk stores in each cell when the fill type is text.
        /// </summary>
        private Hmi.UI.MultiLanguagePanel multiLangPanel;
        /// <summary>
        /// Address editor: its DataTypeAttributes restrict the choices, DataTypeChanged updates the
        /// digit limits, and GetAddrInfo supplies the address in OnOk.
        /// </summary>
        private Hmi.UI.GeneralAddrPanel dvAddr;
    }
}
