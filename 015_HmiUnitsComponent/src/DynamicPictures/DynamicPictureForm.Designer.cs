using System.Collections.Generic;
using System.Windows.Forms;

namespace Hmi.Units.Component.DynamicPictures
{
    partial class DynamicPictureForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.lstBxPictures = new System.Windows.Forms.ListBox();
            this.btn_insertPic = new System.Windows.Forms.Button();
            this.btn_movedown = new System.Windows.Forms.Button();
            this.btnAddPic = new System.Windows.Forms.Button();
            this.btn_moveup = new System.Windows.Forms.Button();
            this.btnDelPic = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.pictureVarySettingPanel1 = new Hmi.UI.PictureVarySettingPanel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.xjGroupBoxStopAddr = new Hmi.UI.CustomControls.XJGroupBox();
            this.cboEndTrig = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.generalAddrInfoStop = new Hmi.UI.GeneralAddrPanel();
            this.xjGroupBoxStartAddr = new Hmi.UI.CustomControls.XJGroupBox();
            this.cboStartTrig = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.generalAddrInfoStart = new Hmi.UI.GeneralAddrPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDynamicTimeAddr = new System.Windows.Forms.Button();
            this.chkTimeByAddr = new System.Windows.Forms.CheckBox();
            this.nmtxbxPeriodSecond = new Hmi.UI.NumberTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtExchangeSort = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbxSwitchSeq = new System.Windows.Forms.ComboBox();
            this.cmbxSwitchMode = new System.Windows.Forms.ComboBox();
            this.lbExchageDesc = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.securityPanel1 = new Hmi.UI.SecurityPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.xjGroupBoxStopAddr.SuspendLayout();
            this.xjGroupBoxStartAddr.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tlpBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.ItemSize = new System.Drawing.Size(75, 22);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(514, 570);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(495, 540);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "动画素材";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lstBxPictures, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_insertPic, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.btn_movedown, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnAddPic, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_moveup, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnDelPic, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnModify, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.pictureVarySettingPanel1, 0, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(495, 540);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // ctrlDescPanel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ctrlDescPanel, 2);
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrlDescPanel.TabIndex = 16;
            // 
            // lstBxPictures
            // 
            this.lstBxPictures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstBxPictures.FormattingEnabled = true;
            this.lstBxPictures.ItemHeight = 17;
            this.lstBxPictures.Location = new System.Drawing.Point(23, 69);
            this.lstBxPictures.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.lstBxPictures.Name = "lstBxPictures";
            this.tableLayoutPanel1.SetRowSpan(this.lstBxPictures, 6);
            this.lstBxPictures.Size = new System.Drawing.Size(140, 229);
            this.lstBxPictures.TabIndex = 9;
            this.lstBxPictures.SelectedIndexChanged += new System.EventHandler(this.lstBxPictures_SelectedIndexChanged);
            // 
            // btn_insertPic
            // 
            this.btn_insertPic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_insertPic.Location = new System.Drawing.Point(169, 201);
            this.btn_insertPic.Name = "btn_insertPic";
            this.btn_insertPic.Size = new System.Drawing.Size(85, 27);
            this.btn_insertPic.TabIndex = 15;
            this.btn_insertPic.Text = "插入";
            this.btn_insertPic.UseVisualStyleBackColor = true;
            this.btn_insertPic.Click += new System.EventHandler(this.btn_insertPic_Click);
            // 
            // btn_movedown
            // 
            this.btn_movedown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_movedown.Location = new System.Drawing.Point(169, 168);
            this.btn_movedown.Name = "btn_movedown";
            this.btn_movedown.Size = new System.Drawing.Size(85, 27);
            this.btn_movedown.TabIndex = 13;
            this.btn_movedown.Text = "下移";
            this.btn_movedown.UseVisualStyleBackColor = true;
            this.btn_movedown.Click += new System.EventHandler(this.btn_movedown_Click);
            // 
            // btnAddPic
            // 
            this.btnAddPic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddPic.Location = new System.Drawing.Point(169, 69);
            this.btnAddPic.Name = "btnAddPic";
            this.btnAddPic.Size = new System.Drawing.Size(85, 27);
            this.btnAddPic.TabIndex = 10;
            this.btnAddPic.Text = "增加";
            this.btnAddPic.UseVisualStyleBackColor = true;
            this.btnAddPic.Click += new System.EventHandler(this.btn_addPic_Click);
            // 
            // btn_moveup
            // 
            this.btn_moveup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_moveup.Location = new System.Drawing.Point(169, 135);
            this.btn_moveup.Name = "btn_moveup";
            this.btn_moveup.Size = new System.Drawing.Size(85, 27);
            this.btn_moveup.TabIndex = 12;
            this.btn_moveup.Text = "上移";
            this.btn_moveup.UseVisualStyleBackColor = true;
            this.btn_moveup.Click += new System.EventHandler(this.btn_moveup_Click);
            // 
            // btnDelPic
            // 
            this.btnDelPic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelPic.Location = new System.Drawing.Point(169, 102);
            this.btnDelPic.Name = "btnDelPic";
            this.btnDelPic.Size = new System.Drawing.Size(85, 27);
            this.btnDelPic.TabIndex = 11;
            this.btnDelPic.Text = "删除";
            this.btnDelPic.UseVisualStyleBackColor = true;
            this.btnDelPic.Click += new System.EventHandler(this.btn_delPic_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(169, 234);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(85, 27);
            this.btnModify.TabIndex = 17;
            this.btnModify.Text = "修改";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // pictureVarySettingPanel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pictureVarySettingPanel1, 2);
            this.pictureVarySettingPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureVarySettingPanel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pictureVarySettingPanel1.Location = new System.Drawing.Point(23, 304);
            this.pictureVarySettingPanel1.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.pictureVarySettingPanel1.Name = "pictureVarySettingPanel1";
            this.pictureVarySettingPanel1.Size = new System.Drawing.Size(469, 233);
            this.pictureVarySettingPanel1.TabIndex = 8;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.xjGroupBoxStopAddr);
            this.tabPage2.Controls.Add(this.xjGroupBoxStartAddr);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.txtExchangeSort);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.cmbxSwitchSeq);
            this.tabPage2.Controls.Add(this.cmbxSwitchMode);
            this.tabPage2.Controls.Add(this.lbExchageDesc);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(495, 540);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "动画";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // xjGroupBoxStopAddr
            // 
            this.xjGroupBoxStopAddr.Checked = false;
            this.xjGroupBoxStopAddr.Controls.Add(this.cboEndTrig);
            this.xjGroupBoxStopAddr.Controls.Add(this.label5);
            this.xjGroupBoxStopAddr.Controls.Add(this.generalAddrInfoStop);
            this.xjGroupBoxStopAddr.FColor = System.Drawing.Color.Black;
            this.xjGroupBoxStopAddr.LineColor = System.Drawing.Color.Silver;
            this.xjGroupBoxStopAddr.Location = new System.Drawing.Point(6, 292);
            this.xjGroupBoxStopAddr.Name = "xjGroupBoxStopAddr";
            this.xjGroupBoxStopAddr.Padding = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.xjGroupBoxStopAddr.Size = new System.Drawing.Size(483, 150);
            this.xjGroupBoxStopAddr.TabIndex = 28;
            this.xjGroupBoxStopAddr.XJtext = "结束信号";
            // 
            // cboEndTrig
            // 
            this.cboEndTrig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEndTrig.FormattingEnabled = true;
            this.cboEndTrig.Items.AddRange(new object[] {
            "单程",
            "往返"});
            this.cboEndTrig.Location = new System.Drawing.Point(69, 103);
            this.cboEndTrig.Name = "cboEndTrig";
            this.cboEndTrig.Size = new System.Drawing.Size(121, 25);
            this.cboEndTrig.TabIndex = 31;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "触发模式：";
            // 
            // generalAddrInfoStop
            // 
            this.generalAddrInfoStop.AllowBit = true;
            this.generalAddrInfoStop.DataTypeAttributes = "Bit";
            this.generalAddrInfoStop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.generalAddrInfoStop.FormatEnabled = true;
            this.generalAddrInfoStop.IsAllowIndirect = true;
            this.generalAddrInfoStop.IsAllowUseLabel = true;
            this.generalAddrInfoStop.IsShowCodeSysDevice = true;
            this.generalAddrInfoStop.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.generalAddrInfoStop.Location = new System.Drawing.Point(8, 18);
            this.generalAddrInfoStop.Name = "generalAddrInfoStop";
            this.generalAddrInfoStop.OffsetVarInfo = null;
            this.generalAddrInfoStop.PlcDevice = "";
            this.generalAddrInfoStop.Size = new System.Drawing.Size(431, 85);
            this.generalAddrInfoStop.TabIndex = 25;
            this.generalAddrInfoStop.TypeEnabled = true;
            // 
            // xjGroupBoxStartAddr
            // 
            this.xjGroupBoxStartAddr.Checked = false;
            this.xjGroupBoxStartAddr.Controls.Add(this.cboStartTrig);
            this.xjGroupBoxStartAddr.Controls.Add(this.label1);
            this.xjGroupBoxStartAddr.Controls.Add(this.generalAddrInfoStart);
            this.xjGroupBoxStartAddr.FColor = System.Drawing.Color.Black;
            this.xjGroupBoxStartAddr.LineColor = System.Drawing.Color.Silver;
            this.xjGroupBoxStartAddr.Location = new System.Drawing.Point(6, 140);
            this.xjGroupBoxStartAddr.Name = "xjGroupBoxStartAddr";
            this.xjGroupBoxStartAddr.Padding = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.xjGroupBoxStartAddr.Size = new System.Drawing.Size(483, 146);
            this.xjGroupBoxStartAddr.TabIndex = 27;
            this.xjGroupBoxStartAddr.XJtext = "开始信号";
            // 
            // cboStartTrig
            // 
            this.cboStartTrig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartTrig.FormattingEnabled = true;
            this.cboStartTrig.Items.AddRange(new object[] {
            "单程",
            "往返"});
            this.cboStartTrig.Location = new System.Drawing.Point(69, 109);
            this.cboStartTrig.Name = "cboStartTrig";
            this.cboStartTrig.Size = new System.Drawing.Size(121, 25);
            this.cboStartTrig.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 25;
            this.label1.Text = "触发模式：";
            // 
            // generalAddrInfoStart
            // 
            this.generalAddrInfoStart.AllowBit = true;
            this.generalAddrInfoStart.DataTypeAttributes = "Bit";
            this.generalAddrInfoStart.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.generalAddrInfoStart.FormatEnabled = true;
            this.generalAddrInfoStart.IsAllowIndirect = true;
            this.generalAddrInfoStart.IsAllowUseLabel = true;
            this.generalAddrInfoStart.IsShowCodeSysDevice = true;
            this.generalAddrInfoStart.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.generalAddrInfoStart.Location = new System.Drawing.Point(8, 18);
            this.generalAddrInfoStart.Name = "generalAddrInfoStart";
            this.generalAddrInfoStart.OffsetVarInfo = null;
            this.generalAddrInfoStart.PlcDevice = "";
            this.generalAddrInfoStart.Size = new System.Drawing.Size(439, 91);
            this.generalAddrInfoStart.TabIndex = 24;
            this.generalAddrInfoStart.TypeEnabled = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDynamicTimeAddr);
            this.groupBox1.Controls.Add(this.chkTimeByAddr);
            this.groupBox1.Controls.Add(this.nmtxbxPeriodSecond);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(6, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(483, 51);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "周期时间";
            // 
            // btnDynamicTimeAddr
            // 
            this.btnDynamicTimeAddr.Location = new System.Drawing.Point(244, 14);
            this.btnDynamicTimeAddr.Name = "btnDynamicTimeAddr";
            this.btnDynamicTimeAddr.Size = new System.Drawing.Size(75, 23);
            this.btnDynamicTimeAddr.TabIndex = 16;
            this.btnDynamicTimeAddr.Text = "...";
            this.btnDynamicTimeAddr.UseVisualStyleBackColor = true;
            this.btnDynamicTimeAddr.Visible = false;
            this.btnDynamicTimeAddr.Click += new System.EventHandler(this.btnDynamicTimeAddr_Click);
            // 
            // chkTimeByAddr
            // 
            this.chkTimeByAddr.AutoSize = true;
            this.chkTimeByAddr.Location = new System.Drawing.Point(175, 18);
            this.chkTimeByAddr.Name = "chkTimeByAddr";
            this.chkTimeByAddr.Size = new System.Drawing.Size(75, 21);
            this.chkTimeByAddr.TabIndex = 15;
            this.chkTimeByAddr.Text = "使用地址";
            this.chkTimeByAddr.UseVisualStyleBackColor = true;
            this.chkTimeByAddr.CheckedChanged += new System.EventHandler(this.chkTimeByAddr_CheckedChanged);
            // 
            // nmtxbxPeriodSecond
            // 
            this.nmtxbxPeriodSecond.BInputDouble = true;
            this.nmtxbxPeriodSecond.BInputNegative = false;
            this.nmtxbxPeriodSecond.BLimitRange = true;
            this.nmtxbxPeriodSecond.Degree = 0;
            this.nmtxbxPeriodSecond.DigitValue = 0;
            this.nmtxbxPeriodSecond.Location = new System.Drawing.Point(66, 16);
            this.nmtxbxPeriodSecond.MaxValue = 999999;
            this.nmtxbxPeriodSecond.MinValue = 1;
            this.nmtxbxPeriodSecond.Name = "nmtxbxPeriodSecond";
            this.nmtxbxPeriodSecond.Size = new System.Drawing.Size(68, 23);
            this.nmtxbxPeriodSecond.TabIndex = 10;
            this.nmtxbxPeriodSecond.Text = "0";
            this.nmtxbxPeriodSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(140, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "毫秒";
            // 
            // txtExchangeSort
            // 
            this.txtExchangeSort.Location = new System.Drawing.Point(206, 114);
            this.txtExchangeSort.Name = "txtExchangeSort";
            this.txtExchangeSort.Size = new System.Drawing.Size(138, 23);
            this.txtExchangeSort.TabIndex = 18;
            this.txtExchangeSort.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 14;
            this.label4.Text = "切换顺序：";
            // 
            // cmbxSwitchSeq
            // 
            this.cmbxSwitchSeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxSwitchSeq.FormattingEnabled = true;
            this.cmbxSwitchSeq.Items.AddRange(new object[] {
            "顺序",
            "逆序",
            "随机"});
            this.cmbxSwitchSeq.Location = new System.Drawing.Point(79, 114);
            this.cmbxSwitchSeq.Name = "cmbxSwitchSeq";
            this.cmbxSwitchSeq.Size = new System.Drawing.Size(121, 25);
            this.cmbxSwitchSeq.TabIndex = 13;
            this.cmbxSwitchSeq.SelectedIndexChanged += new System.EventHandler(this.cmbxSwitchSeq_SelectedIndexChanged);
            // 
            // cmbxSwitchMode
            // 
            this.cmbxSwitchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxSwitchMode.FormattingEnabled = true;
            this.cmbxSwitchMode.Items.AddRange(new object[] {
            "单程",
            "往返"});
            this.cmbxSwitchMode.Location = new System.Drawing.Point(79, 81);
            this.cmbxSwitchMode.Name = "cmbxSwitchMode";
            this.cmbxSwitchMode.Size = new System.Drawing.Size(121, 25);
            this.cmbxSwitchMode.TabIndex = 12;
            // 
            // lbExchageDesc
            // 
            this.lbExchageDesc.AutoSize = true;
            this.lbExchageDesc.Location = new System.Drawing.Point(378, 117);
            this.lbExchageDesc.Name = "lbExchageDesc";
            this.lbExchageDesc.Size = new System.Drawing.Size(111, 17);
            this.lbExchageDesc.TabIndex = 11;
            this.lbExchageDesc.Text = "以，隔开例如 1,2,3";
            this.lbExchageDesc.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "切换模式：";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.securityPanel1);
            this.tabPage6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(506, 540);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "安全设置";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // securityPanel1
            // 
            this.securityPanel1.ConfirmDelayUsed = false;
            this.securityPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel1.EnabledControlUsed = false;
            this.securityPanel1.HideConfirmTime = false;
            this.securityPanel1.IsChkHide = true;
            this.securityPanel1.IsComfirm = false;
            this.securityPanel1.IskeyDelay = true;
            this.securityPanel1.IsPopwin = false;
            this.securityPanel1.Location = new System.Drawing.Point(3, 3);
            this.securityPanel1.Name = "securityPanel1";
            this.securityPanel1.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.securityPanel1.ShownControlUsed = true;
            this.securityPanel1.Size = new System.Drawing.Size(500, 534);
            this.securityPanel1.TabIndex = 1;
            this.securityPanel1.UserPermUsed = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.locationPanel1);
            this.tabPage3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(495, 540);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "位置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // locationPanel1
            // 
            this.locationPanel1.CanScale = true;
            this.locationPanel1.CanScaleH = true;
            this.locationPanel1.CanScaleW = true;
            this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel1.Location = new System.Drawing.Point(3, 3);
            this.locationPanel1.MinHeight = 15;
            this.locationPanel1.MinWidth = 15;
            this.locationPanel1.Name = "locationPanel1";
            this.locationPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel1.Size = new System.Drawing.Size(489, 534);
            this.locationPanel1.TabIndex = 2;
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabControl1, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(530, 581);
            this.tlpBase.TabIndex = 8;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // DynamicPictureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 621);
            this.Controls.Add(this.tlpBase);
            this.Name = "DynamicPictureForm";
            this.Text = "动态图片";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.xjGroupBoxStopAddr.ResumeLayout(false);
            this.xjGroupBoxStopAddr.PerformLayout();
            this.xjGroupBoxStartAddr.ResumeLayout(false);
            this.xjGroupBoxStartAddr.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tlpBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private UI.NumberTextBox nmtxbxPeriodSecond;
        private Label label2;
        private ComboBox cmbxSwitchMode;
        private Label label3;
        private TabPage tabPage3;
        private TabPage tabPage6;
        private Label label4;
        private ComboBox cmbxSwitchSeq;
        private Button btnDynamicTimeAddr;
        private CheckBox chkTimeByAddr;
        private TextBox txtExchangeSort;
        private Label lbExchageDesc;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btn_insertPic;
        private Button btn_movedown;
        private Button btn_moveup;
        private Button btnDelPic;
        private Button btnAddPic;
        private ListBox lstBxPictures;
        private UI.PictureVarySettingPanel pictureVarySettingPanel1;
        private UI.GeneralAddrPanel generalAddrInfoStop;
        private UI.GeneralAddrPanel generalAddrInfoStart;
        private UI.ControlDescPanel ctrlDescPanel;
        private GroupBox groupBox1;
        private UI.SecurityPanel securityPanel1;
        private UI.UserControls.LocationPanel locationPanel1;
        private UI.CustomControls.XJGroupBox xjGroupBoxStopAddr;
        private UI.CustomControls.XJGroupBox xjGroupBoxStartAddr;
        private Button btnModify;
        private TableLayoutPanel tlpBase;
        private ComboBox cboStartTrig;
        private Label label1;
        private ComboBox cboEndTrig;
        private Label label5;
        private OpenFileDialog openFileDialog;
        private ErrorProvider errorProvider1;
    }
}
