using System.Windows.Forms;
using Hmi.UI.UI.UserControls;
namespace Hmi.Units.Component.MultiStatusKeypad
{
    partial class MultiStatusKeypadForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpObject = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblAddrMode = new System.Windows.Forms.Label();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.tlpVar = new System.Windows.Forms.TableLayoutPanel();
            this.dvWord = new Hmi.UI.GeneralAddrPanel();
            this.pnlBit = new System.Windows.Forms.Panel();
            this.nudBitNum = new System.Windows.Forms.NumericUpDown();
            this.lblBitNum = new System.Windows.Forms.Label();
            this.dvBit = new Hmi.UI.GeneralAddrPanel();
            this.lblStateCnt = new System.Windows.Forms.Label();
            this.nudState = new System.Windows.Forms.NumericUpDown();
            this.dgvAction = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Action = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblStateNo = new System.Windows.Forms.Label();
            this.cmbStateNo = new System.Windows.Forms.ComboBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.ctrldescPanel = new Hmi.UI.ControlDescPanel();
            this.cmbValue = new System.Windows.Forms.ComboBox();
            this.rdoWord = new System.Windows.Forms.RadioButton();
            this.rdoBits = new System.Windows.Forms.RadioButton();
            this.tpAppear = new System.Windows.Forms.TabPage();
            this.tlpAppear = new System.Windows.Forms.TableLayoutPanel();
            this.chkTextVisible = new System.Windows.Forms.CheckBox();
            this.multiLangsPanel = new Hmi.UI.MultiLanguagePanel();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.lblState = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.imgPanel = new Hmi.UI.UI.UserControls.ImageSetPanel();
            this.tpFunction = new System.Windows.Forms.TabPage();
            this.bindFuncPanel = new Hmi.Units.Component.BaseCtrl.FunctionDomain.BindFuncPanel();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.tlpSecurity = new System.Windows.Forms.TableLayoutPanel();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpObject.SuspendLayout();
            this.tlpObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            this.grpRead.SuspendLayout();
            this.tlpVar.SuspendLayout();
            this.pnlBit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBitNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAction)).BeginInit();
            this.tpAppear.SuspendLayout();
            this.tlpAppear.SuspendLayout();
            this.grpFont.SuspendLayout();
            this.tpFunction.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tlpSecurity.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabControl, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 707);
            this.tlpBase.TabIndex = 3;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpObject);
            this.tabControl.Controls.Add(this.tpAppear);
            this.tabControl.Controls.Add(this.tpFunction);
            this.tabControl.Controls.Add(this.tpSecurity);
            this.tabControl.Controls.Add(this.tpPosition);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl.ItemSize = new System.Drawing.Size(96, 22);
            this.tabControl.Location = new System.Drawing.Point(8, 8);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(503, 696);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 1;
            // 
            // tpObject
            // 
            this.tpObject.Controls.Add(this.tlpObject);
            this.tpObject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpObject.Location = new System.Drawing.Point(4, 26);
            this.tpObject.Name = "tpObject";
            this.tpObject.Size = new System.Drawing.Size(495, 666);
            this.tpObject.TabIndex = 0;
            this.tpObject.Text = "基本属性";
            this.tpObject.UseVisualStyleBackColor = true;
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 4;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpObject.Controls.Add(this.nudDecimal, 3, 3);
            this.tlpObject.Controls.Add(this.lblDecimal, 2, 3);
            this.tlpObject.Controls.Add(this.lblAddrMode, 0, 1);
            this.tlpObject.Controls.Add(this.grpRead, 0, 2);
            this.tlpObject.Controls.Add(this.lblStateCnt, 0, 3);
            this.tlpObject.Controls.Add(this.nudState, 1, 3);
            this.tlpObject.Controls.Add(this.dgvAction, 0, 5);
            this.tlpObject.Controls.Add(this.lblStateNo, 0, 4);
            this.tlpObject.Controls.Add(this.cmbStateNo, 1, 4);
            this.tlpObject.Controls.Add(this.lblValue, 2, 4);
            this.tlpObject.Controls.Add(this.ctrldescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.cmbValue, 3, 4);
            this.tlpObject.Controls.Add(this.rdoWord, 1, 1);
            this.tlpObject.Controls.Add(this.rdoBits, 2, 1);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 0);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpObject.RowCount = 6;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpObject.Size = new System.Drawing.Size(495, 666);
            this.tlpObject.TabIndex = 6;
            // 
            // nudDecimal
            // 
            this.nudDecimal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudDecimal.Location = new System.Drawing.Point(308, 294);
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(100, 23);
            this.nudDecimal.TabIndex = 43;
            // 
            // lblDecimal
            // 
            this.lblDecimal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDecimal.Location = new System.Drawing.Point(249, 297);
            this.lblDecimal.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(56, 17);
            this.lblDecimal.TabIndex = 42;
            this.lblDecimal.Text = "小数位数";
            // 
            // lblAddrMode
            // 
            this.lblAddrMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAddrMode.AutoSize = true;
            this.lblAddrMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAddrMode.Location = new System.Drawing.Point(6, 80);
            this.lblAddrMode.Margin = new System.Windows.Forms.Padding(6, 3, 0, 3);
            this.lblAddrMode.Name = "lblAddrMode";
            this.lblAddrMode.Size = new System.Drawing.Size(68, 17);
            this.lblAddrMode.TabIndex = 36;
            this.lblAddrMode.Text = "寄存器模式";
            this.lblAddrMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpRead
            // 
            this.grpRead.BackColor = System.Drawing.SystemColors.Window;
            this.tlpObject.SetColumnSpan(this.grpRead, 4);
            this.grpRead.Controls.Add(this.tlpVar);
            this.grpRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRead.Location = new System.Drawing.Point(6, 107);
            this.grpRead.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpRead.Name = "grpRead";
            this.grpRead.Padding = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.grpRead.Size = new System.Drawing.Size(483, 180);
            this.grpRead.TabIndex = 35;
            this.grpRead.TabStop = false;
            this.grpRead.Text = "读取/写入地址";
            // 
            // tlpVar
            // 
            this.tlpVar.ColumnCount = 1;
            this.tlpVar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVar.Controls.Add(this.dvWord, 0, 1);
            this.tlpVar.Controls.Add(this.pnlBit, 0, 0);
            this.tlpVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVar.Location = new System.Drawing.Point(7, 17);
            this.tlpVar.Name = "tlpVar";
            this.tlpVar.RowCount = 2;
            this.tlpVar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVar.Size = new System.Drawing.Size(473, 160);
            this.tlpVar.TabIndex = 0;
            // 
            // dvWord
            // 
            this.dvWord.AllowBit = true;
            this.dvWord.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.dvWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvWord.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvWord.FormatEnabled = true;
            this.dvWord.IsAllowIndirect = true;
            this.dvWord.IsAllowUseLabel = true;
            this.dvWord.IsLabelArray = false;
            this.dvWord.IsShowCodeSysDevice = true;
            this.dvWord.IsSupportByte = false;
            this.dvWord.IsSupportChar = false;
            this.dvWord.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvWord.Location = new System.Drawing.Point(3, 80);
            this.dvWord.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.dvWord.Name = "dvWord";
            this.dvWord.OffsetVarInfo = null;
            this.dvWord.PlcDevice = "";
            this.dvWord.Size = new System.Drawing.Size(467, 80);
            this.dvWord.TabIndex = 2;
            this.dvWord.TypeEnabled = true;
            // 
            // pnlBit
            // 
            this.pnlBit.Controls.Add(this.nudBitNum);
            this.pnlBit.Controls.Add(this.lblBitNum);
            this.pnlBit.Controls.Add(this.dvBit);
            this.pnlBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBit.Location = new System.Drawing.Point(3, 0);
            this.pnlBit.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlBit.Name = "pnlBit";
            this.pnlBit.Size = new System.Drawing.Size(467, 80);
            this.pnlBit.TabIndex = 3;
            // 
            // nudBitNum
            // 
            this.nudBitNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudBitNum.Location = new System.Drawing.Point(62, 55);
            this.nudBitNum.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudBitNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBitNum.Name = "nudBitNum";
            this.nudBitNum.Size = new System.Drawing.Size(109, 23);
            this.nudBitNum.TabIndex = 3;
            this.nudBitNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblBitNum
            // 
            this.lblBitNum.AutoSize = true;
            this.lblBitNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBitNum.Location = new System.Drawing.Point(4, 57);
            this.lblBitNum.Name = "lblBitNum";
            this.lblBitNum.Size = new System.Drawing.Size(56, 17);
            this.lblBitNum.TabIndex = 2;
            this.lblBitNum.Text = "位      数";
            // 
            // dvBit
            // 
            this.dvBit.AllowBit = true;
            this.dvBit.DataTypeAttributes = "Bit";
            this.dvBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvBit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvBit.FormatEnabled = true;
            this.dvBit.IsAllowIndirect = true;
            this.dvBit.IsAllowUseLabel = true;
            this.dvBit.IsLabelArray = false;
            this.dvBit.IsShowCodeSysDevice = true;
            this.dvBit.IsSupportByte = false;
            this.dvBit.IsSupportChar = false;
            this.dvBit.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvBit.Location = new System.Drawing.Point(0, 0);
            this.dvBit.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.dvBit.Name = "dvBit";
            this.dvBit.OffsetVarInfo = null;
            this.dvBit.PlcDevice = "";
            this.dvBit.Size = new System.Drawing.Size(467, 80);
            this.dvBit.TabIndex = 1;
            this.dvBit.TypeEnabled = true;
            // 
            // lblStateCnt
            // 
            this.lblStateCnt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStateCnt.AutoSize = true;
            this.lblStateCnt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStateCnt.Location = new System.Drawing.Point(19, 297);
            this.lblStateCnt.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStateCnt.Name = "lblStateCnt";
            this.lblStateCnt.Size = new System.Drawing.Size(56, 17);
            this.lblStateCnt.TabIndex = 11;
            this.lblStateCnt.Text = "状 态  数";
            // 
            // nudState
            // 
            this.nudState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudState.Location = new System.Drawing.Point(78, 294);
            this.nudState.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudState.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudState.Name = "nudState";
            this.nudState.Size = new System.Drawing.Size(109, 23);
            this.nudState.TabIndex = 12;
            this.nudState.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dgvAction
            // 
            this.dgvAction.AllowUserToAddRows = false;
            this.dgvAction.AllowUserToDeleteRows = false;
            this.dgvAction.AllowUserToResizeColumns = false;
            this.dgvAction.AllowUserToResizeRows = false;
            this.dgvAction.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAction.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvAction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAction.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAction.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAction.ColumnHeadersHeight = 24;
            this.dgvAction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAction.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Value,
            this.Action});
            this.tlpObject.SetColumnSpan(this.dgvAction, 4);
            this.dgvAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvAction.EnableHeadersVisualStyles = false;
            this.dgvAction.Location = new System.Drawing.Point(6, 355);
            this.dgvAction.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.dgvAction.MultiSelect = false;
            this.dgvAction.Name = "dgvAction";
            this.dgvAction.ReadOnly = true;
            this.dgvAction.RowHeadersVisible = false;
            this.dgvAction.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvAction.RowTemplate.Height = 23;
            this.dgvAction.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAction.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvAction.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAction.Size = new System.Drawing.Size(483, 185);
            this.dgvAction.TabIndex = 4;
            this.dgvAction.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DgvAction_DataError);
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Id.DefaultCellStyle = dataGridViewCellStyle2;
            this.Id.FillWeight = 1F;
            this.Id.HeaderText = "状态";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Value
            // 
            this.Value.DataPropertyName = "Val";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Value.DefaultCellStyle = dataGridViewCellStyle3;
            this.Value.FillWeight = 2F;
            this.Value.HeaderText = "设置值";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Action
            // 
            this.Action.DataPropertyName = "Act";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Action.DefaultCellStyle = dataGridViewCellStyle4;
            this.Action.FillWeight = 6F;
            this.Action.HeaderText = "动作";
            this.Action.Name = "Action";
            this.Action.ReadOnly = true;
            this.Action.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblStateNo
            // 
            this.lblStateNo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStateNo.AutoSize = true;
            this.lblStateNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStateNo.Location = new System.Drawing.Point(19, 328);
            this.lblStateNo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStateNo.Name = "lblStateNo";
            this.lblStateNo.Size = new System.Drawing.Size(56, 17);
            this.lblStateNo.TabIndex = 0;
            this.lblStateNo.Text = "当前状态";
            // 
            // cmbStateNo
            // 
            this.cmbStateNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStateNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStateNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbStateNo.FormattingEnabled = true;
            this.cmbStateNo.Location = new System.Drawing.Point(78, 324);
            this.cmbStateNo.Name = "cmbStateNo";
            this.cmbStateNo.Size = new System.Drawing.Size(109, 25);
            this.cmbStateNo.TabIndex = 2;
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValue.AutoSize = true;
            this.lblValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblValue.Location = new System.Drawing.Point(249, 328);
            this.lblValue.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(56, 17);
            this.lblValue.TabIndex = 1;
            this.lblValue.Text = "设 置  值";
            // 
            // ctrldescPanel
            // 
            this.tlpObject.SetColumnSpan(this.ctrldescPanel, 4);
            this.ctrldescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrldescPanel.Location = new System.Drawing.Point(23, 11);
            this.ctrldescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrldescPanel.Name = "ctrldescPanel";
            this.ctrldescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrldescPanel.TabIndex = 16;
            // 
            // cmbValue
            // 
            this.cmbValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbValue.FormattingEnabled = true;
            this.cmbValue.Location = new System.Drawing.Point(308, 324);
            this.cmbValue.Name = "cmbValue";
            this.cmbValue.Size = new System.Drawing.Size(100, 25);
            this.cmbValue.TabIndex = 5;
            // 
            // rdoWord
            // 
            this.rdoWord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoWord.AutoSize = true;
            this.rdoWord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoWord.Location = new System.Drawing.Point(78, 80);
            this.rdoWord.Name = "rdoWord";
            this.rdoWord.Size = new System.Drawing.Size(74, 21);
            this.rdoWord.TabIndex = 19;
            this.rdoWord.TabStop = true;
            this.rdoWord.Text = "字寄存器";
            this.rdoWord.UseVisualStyleBackColor = true;
            // 
            // rdoBits
            // 
            this.rdoBits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoBits.AutoSize = true;
            this.rdoBits.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoBits.Location = new System.Drawing.Point(193, 80);
            this.rdoBits.Name = "rdoBits";
            this.rdoBits.Size = new System.Drawing.Size(74, 21);
            this.rdoBits.TabIndex = 18;
            this.rdoBits.TabStop = true;
            this.rdoBits.Text = "多位组合";
            this.rdoBits.UseVisualStyleBackColor = true;
            // 
            // tpAppear
            // 
            this.tpAppear.Controls.Add(this.tlpAppear);
            this.tpAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpAppear.Location = new System.Drawing.Point(4, 26);
            this.tpAppear.Name = "tpAppear";
            this.tpAppear.Size = new System.Drawing.Size(495, 666);
            this.tpAppear.TabIndex = 1;
            this.tpAppear.Text = "外观";
            this.tpAppear.UseVisualStyleBackColor = true;
            // 
            // tlpAppear
            // 
            this.tlpAppear.ColumnCount = 4;
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Controls.Add(this.chkTextVisible, 2, 1);
            this.tlpAppear.Controls.Add(this.multiLangsPanel, 0, 2);
            this.tlpAppear.Controls.Add(this.grpFont, 0, 3);
            this.tlpAppear.Controls.Add(this.lblState, 0, 1);
            this.tlpAppear.Controls.Add(this.cmbState, 1, 1);
            this.tlpAppear.Controls.Add(this.btnSync, 3, 1);
            this.tlpAppear.Controls.Add(this.imgPanel, 0, 0);
            this.tlpAppear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppear.Location = new System.Drawing.Point(0, 0);
            this.tlpAppear.Name = "tlpAppear";
            this.tlpAppear.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpAppear.RowCount = 4;
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpAppear.Size = new System.Drawing.Size(495, 666);
            this.tlpAppear.TabIndex = 4;
            // 
            // chkTextVisible
            // 
            this.chkTextVisible.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkTextVisible.AutoSize = true;
            this.chkTextVisible.Checked = true;
            this.chkTextVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTextVisible.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkTextVisible.Location = new System.Drawing.Point(209, 352);
            this.chkTextVisible.Margin = new System.Windows.Forms.Padding(3, 5, 0, 3);
            this.chkTextVisible.Name = "chkTextVisible";
            this.chkTextVisible.Size = new System.Drawing.Size(75, 21);
            this.chkTextVisible.TabIndex = 10;
            this.chkTextVisible.Text = "显示文本";
            this.chkTextVisible.UseVisualStyleBackColor = true;
            // 
            // multiLangsPanel
            // 
            this.multiLangsPanel.AcceptReturns = true;
            this.tlpAppear.SetColumnSpan(this.multiLangsPanel, 4);
            this.multiLangsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLangsPanel.IsManualInput = true;
            this.multiLangsPanel.Location = new System.Drawing.Point(6, 380);
            this.multiLangsPanel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.multiLangsPanel.MultiLanguageType = Hmi.UI.MultiLanguagePanel.DataTableType.StatusDt;
            this.multiLangsPanel.Name = "multiLangsPanel";
            this.multiLangsPanel.Size = new System.Drawing.Size(483, 160);
            this.multiLangsPanel.SupportMutiSet = false;
            this.multiLangsPanel.TabIndex = 7;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.SystemColors.Window;
            this.tlpAppear.SetColumnSpan(this.grpFont, 4);
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFont.Location = new System.Drawing.Point(6, 546);
            this.grpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpFont.Size = new System.Drawing.Size(483, 100);
            this.grpFont.TabIndex = 2;
            this.grpFont.TabStop = false;
            this.grpFont.Text = "字体";
            // 
            // stringPanel
            // 
            this.stringPanel.AlignVisible = true;
            this.stringPanel.AutoSizeVisible = false;
            this.stringPanel.BackColor = System.Drawing.SystemColors.Window;
            this.stringPanel.Customer = false;
            this.stringPanel.CustomSize = "35, 145, 96, 150";
            this.stringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.IsFontFixed = false;
            this.stringPanel.IsFontShow = true;
            this.stringPanel.Location = new System.Drawing.Point(10, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(470, 80);
            this.stringPanel.TabIndex = 0;
            // 
            // lblState
            // 
            this.lblState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblState.Location = new System.Drawing.Point(11, 353);
            this.lblState.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(32, 17);
            this.lblState.TabIndex = 4;
            this.lblState.Text = "状态";
            // 
            // cmbState
            // 
            this.cmbState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbState.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Location = new System.Drawing.Point(46, 349);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(139, 25);
            this.cmbState.TabIndex = 5;
            // 
            // btnSync
            // 
            this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSync.BackColor = System.Drawing.Color.Transparent;
            this.btnSync.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSync.Location = new System.Drawing.Point(287, 349);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(146, 25);
            this.btnSync.TabIndex = 6;
            this.btnSync.Text = "字体应用到每个状态";
            this.btnSync.UseVisualStyleBackColor = false;
            // 
            // imgPanel
            // 
            this.imgPanel.CanCancelImage = true;
            this.tlpAppear.SetColumnSpan(this.imgPanel, 4);
            this.imgPanel.CtrlName = null;
            this.imgPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.imgPanel.Location = new System.Drawing.Point(3, 11);
            this.imgPanel.Name = "imgPanel";
            this.imgPanel.Size = new System.Drawing.Size(489, 332);
            this.imgPanel.Status = -1;
            this.imgPanel.TabIndex = 8;
            this.imgPanel.WinNo = 0;
            // 
            // tpFunction
            // 
            this.tpFunction.Controls.Add(this.bindFuncPanel);
            this.tpFunction.Location = new System.Drawing.Point(4, 26);
            this.tpFunction.Name = "tpFunction";
            this.tpFunction.Padding = new System.Windows.Forms.Padding(30, 8, 0, 0);
            this.tpFunction.Size = new System.Drawing.Size(495, 666);
            this.tpFunction.TabIndex = 4;
            this.tpFunction.Text = "函数绑定";
            this.tpFunction.UseVisualStyleBackColor = true;
            // 
            // bindFuncPanel
            // 
            this.bindFuncPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bindFuncPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bindFuncPanel.Location = new System.Drawing.Point(30, 8);
            this.bindFuncPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bindFuncPanel.Name = "bindFuncPanel";
            this.bindFuncPanel.Size = new System.Drawing.Size(465, 366);
            this.bindFuncPanel.TabIndex = 2;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.tlpSecurity);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Size = new System.Drawing.Size(495, 666);
            this.tpSecurity.TabIndex = 2;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // tlpSecurity
            // 
            this.tlpSecurity.ColumnCount = 1;
            this.tlpSecurity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurity.Controls.Add(this.securityPanel, 0, 0);
            this.tlpSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSecurity.Location = new System.Drawing.Point(0, 0);
            this.tlpSecurity.Name = "tlpSecurity";
            this.tlpSecurity.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpSecurity.RowCount = 1;
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 658F));
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 658F));
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 658F));
            this.tlpSecurity.Size = new System.Drawing.Size(495, 666);
            this.tlpSecurity.TabIndex = 7;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = true;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = true;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = true;
            this.securityPanel.IskeyDelay = true;
            this.securityPanel.IsPopwin = true;
            this.securityPanel.Location = new System.Drawing.Point(3, 11);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 652);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 666);
            this.tpPosition.TabIndex = 3;
            this.tpPosition.Text = "位置";
            this.tpPosition.UseVisualStyleBackColor = true;
            // 
            // localPanel
            // 
            this.localPanel.AllowPicMove = true;
            this.localPanel.CanScale = true;
            this.localPanel.CanScaleH = true;
            this.localPanel.CanScaleW = true;
            this.localPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localPanel.Location = new System.Drawing.Point(0, 0);
            this.localPanel.MinHeight = 15;
            this.localPanel.MinWidth = 15;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(495, 666);
            this.localPanel.SupportOddNumber = true;
            this.localPanel.TabIndex = 0;
            // 
            // MultiStatusKeypadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 747);
            this.Controls.Add(this.tlpBase);
            this.Name = "MultiStatusKeypadForm";
            this.Text = "多状态按键";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpObject.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.tlpObject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            this.grpRead.ResumeLayout(false);
            this.tlpVar.ResumeLayout(false);
            this.pnlBit.ResumeLayout(false);
            this.pnlBit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBitNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAction)).EndInit();
            this.tpAppear.ResumeLayout(false);
            this.tlpAppear.ResumeLayout(false);
            this.tlpAppear.PerformLayout();
            this.grpFont.ResumeLayout(false);
            this.tpFunction.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tlpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpObject;
        private System.Windows.Forms.TabPage tpAppear;
        private System.Windows.Forms.TableLayoutPanel tlpAppear;
        private UI.MultiLanguagePanel multiLangsPanel;
        private System.Windows.Forms.GroupBox grpFont;
        private UI.StringStylePanel stringPanel;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.TableLayoutPanel tlpSecurity;
        private System.Windows.Forms.TabPage tpPosition;
        private System.Windows.Forms.TableLayoutPanel tlpObject;
        private System.Windows.Forms.Label lblStateCnt;
        private System.Windows.Forms.NumericUpDown nudState;
        private System.Windows.Forms.DataGridView dgvAction;
        private System.Windows.Forms.Label lblStateNo;
        private System.Windows.Forms.ComboBox cmbStateNo;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.ComboBox cmbValue;
        private UI.ControlDescPanel ctrldescPanel;
        private System.Windows.Forms.RadioButton rdoBits;
        private System.Windows.Forms.RadioButton rdoWord;

        #region TabRegion

        private UI.SecurityPanel securityPanel;
        private UI.UserControls.LocationPanel localPanel;

        #endregion
        private ImageSetPanel imgPanel;
        private System.Windows.Forms.GroupBox grpRead;
        private UI.GeneralAddrPanel dvBit;
        private System.Windows.Forms.Label lblAddrMode;
        private System.Windows.Forms.TableLayoutPanel tlpVar;
        private UI.GeneralAddrPanel dvWord;
        private System.Windows.Forms.Panel pnlBit;
        private System.Windows.Forms.Label lblBitNum;
        private System.Windows.Forms.NumericUpDown nudBitNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Action;

        #region -- 函数绑定 --

        private TabPage tpFunction;
        private BaseCtrl.FunctionDomain.BindFuncPanel bindFuncPanel;
        private CheckBox chkTextVisible;

        #endregion

        private Label lblDecimal;
        private NumericUpDown nudDecimal;
    }
}
