using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project.Enums;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.UI;
using Hmi.Project.Var;
using Hmi.UI.UserControls;

namespace Hmi.Units.Component.DataTables
{
    public partial class DataTableForm : HMIBaseForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabDataTable = new System.Windows.Forms.TabControl();
            this.tpObject = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.chkContinuous = new System.Windows.Forms.CheckBox();
            this.grpAddr = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dvAddr = new Hmi.UI.GeneralAddrPanel();
            this.grpContent = new System.Windows.Forms.GroupBox();
            this.tlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.chkMultiLangsUsed = new System.Windows.Forms.CheckBox();
            this.chkAllEdit = new System.Windows.Forms.CheckBox();
            this.dgvContent = new System.Windows.Forms.DataGridView();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DataFmt = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.NumericNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Editable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IntegerNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DecimalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EncodeFmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Alignment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpDataSet = new System.Windows.Forms.GroupBox();
            this.tlpDataSet = new System.Windows.Forms.TableLayoutPanel();
            this.lblEncode = new System.Windows.Forms.Label();
            this.chkFillZero = new System.Windows.Forms.CheckBox();
            this.xjNudRegNum = new Hmi.UI.UserControls.XJInput();
            this.cmbEncode = new System.Windows.Forms.ComboBox();
            this.lblIntegerNum = new System.Windows.Forms.Label();
            this.nudInteger = new System.Windows.Forms.NumericUpDown();
            this.lblDecimalNum = new System.Windows.Forms.Label();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblColSize = new System.Windows.Forms.Label();
            this.nudColSize = new System.Windows.Forms.NumericUpDown();
            this.grpDataSize = new System.Windows.Forms.GroupBox();
            this.tlpDataSize = new System.Windows.Forms.TableLayoutPanel();
            this.lblRows = new System.Windows.Forms.Label();
            this.lblCols = new System.Windows.Forms.Label();
            this.txtCols = new Hmi.UI.DigitalInputBox(this.components);
            this.lblLinesPerPage = new System.Windows.Forms.Label();
            this.txtLinesPerPage = new Hmi.UI.DigitalInputBox(this.components);
            this.txtRows = new Hmi.UI.DigitalInputBox(this.components);
            this.tpDisplay = new System.Windows.Forms.TabPage();
            this.tlpDisplay = new System.Windows.Forms.TableLayoutPanel();
            this.dgvRowName = new System.Windows.Forms.DataGridView();
            this.ColId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkColNameMultiLangsUsed = new System.Windows.Forms.CheckBox();
            this.lblColName = new System.Windows.Forms.Label();
            this.txtSerialNoLen = new Hmi.UI.DigitalInputBox(this.components);
            this.lblSerialNoLen = new System.Windows.Forms.Label();
            this.chkColTitleMultiLangsUsed = new System.Windows.Forms.CheckBox();
            this.chkColTitleUsed = new System.Windows.Forms.CheckBox();
            this.dgvColAttr = new System.Windows.Forms.DataGridView();
            this.Displayed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TitleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpTitleUsed = new System.Windows.Forms.GroupBox();
            this.multiLangsPanel = new Hmi.UI.MultiLanguagePanel();
            this.chkTitleUsed = new System.Windows.Forms.CheckBox();
            this.tableStringStyle = new Hmi.UI.UI.UserControls.TableStringStyle();
            this.tpAppear = new System.Windows.Forms.TabPage();
            this.tlpAppear = new System.Windows.Forms.TableLayoutPanel();
            this.grpSource = new System.Windows.Forms.GroupBox();
            this.rdoSource = new System.Windows.Forms.RadioButton();
            this.tlpSource = new System.Windows.Forms.TableLayoutPanel();
            this.btnStyleChoose = new System.Windows.Forms.Button();
            this.grpCustom = new System.Windows.Forms.GroupBox();
            this.rdoCustom = new System.Windows.Forms.RadioButton();
            this.tlpCustom = new System.Windows.Forms.TableLayoutPanel();
            this.grpGrid = new System.Windows.Forms.GroupBox();
            this.gridPanel = new Hmi.UI.BorderStylePanel();
            this.lblBack = new System.Windows.Forms.Label();
            this.lblGrid = new System.Windows.Forms.Label();
            this.lblGridLine = new System.Windows.Forms.Label();
            this.xjCmbBackColor = new Hmi.UI.UserControls.XJInput();
            this.xjCmbTitleBackColor = new Hmi.UI.UserControls.XJInput();
            this.grpFrame = new System.Windows.Forms.GroupBox();
            this.framePanel = new Hmi.UI.BorderStylePanel();
            this.presetPanel = new Hmi.UI.UserControls.GridPresetPanel();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPositon = new System.Windows.Forms.TabPage();
            this.locationPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabDataTable.SuspendLayout();
            this.tpObject.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.grpAddr.SuspendLayout();
            this.grpContent.SuspendLayout();
            this.tlpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContent)).BeginInit();
            this.grpDataSet.SuspendLayout();
            this.tlpDataSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInteger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColSize)).BeginInit();
            this.grpDataSize.SuspendLayout();
            this.tlpDataSize.SuspendLayout();
            this.tpDisplay.SuspendLayout();
            this.tlpDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRowName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColAttr)).BeginInit();
            this.grpTitleUsed.SuspendLayout();
            this.tpAppear.SuspendLayout();
            this.tlpAppear.SuspendLayout();
            this.grpSource.SuspendLayout();
            this.tlpSource.SuspendLayout();
            this.grpCustom.SuspendLayout();
            this.tlpCustom.SuspendLayout();
            this.grpGrid.SuspendLayout();
            this.grpFrame.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tpPositon.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDataTable
            // 
            this.tabDataTable.Controls.Add(this.tpObject);
            this.tabDataTable.Controls.Add(this.tpDisplay);
            this.tabDataTable.Controls.Add(this.tpAppear);
            this.tabDataTable.Controls.Add(this.tpSecurity);
            this.tabDataTable.Controls.Add(this.tpPositon);
            this.tabDataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDataTable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabDataTable.ItemSize = new System.Drawing.Size(86, 22);
            this.tabDataTable.Location = new System.Drawing.Point(8, 8);
            this.tabDataTable.Name = "tabDataTable";
            this.tabDataTable.SelectedIndex = 0;
            this.tabDataTable.Size = new System.Drawing.Size(503, 682);
            this.tabDataTable.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabDataTable.TabIndex = 1;
            // 
            // tpObject
            // 
            this.tpObject.BackColor = System.Drawing.Color.Transparent;
            this.tpObject.Controls.Add(this.tlpObject);
            this.tpObject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpObject.Location = new System.Drawing.Point(4, 26);
            this.tpObject.Name = "tpObject";
            this.tpObject.Size = new System.Drawing.Size(495, 652);
            this.tpObject.TabIndex = 0;
            this.tpObject.Text = "基本属性";
            // 
            // tlpObject
            // 
            this.tlpObject.BackColor = System.Drawing.Color.White;
            this.tlpObject.ColumnCount = 1;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.chkContinuous, 0, 1);
            this.tlpObject.Controls.Add(this.grpAddr, 0, 2);
            this.tlpObject.Controls.Add(this.grpContent, 0, 3);
            this.tlpObject.Controls.Add(this.grpDataSet, 0, 4);
            this.tlpObject.Controls.Add(this.grpDataSize, 0, 5);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 0);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpObject.RowCount = 6;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Size = new System.Drawing.Size(495, 652);
            this.tlpObject.TabIndex = 0;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(17, 11);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(17, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(475, 60);
            this.ctrlDescPanel.TabIndex = 0;
            // 
            // chkContinuous
            // 
            this.chkContinuous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkContinuous.AutoSize = true;
            this.chkContinuous.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkContinuous.Location = new System.Drawing.Point(23, 80);
            this.chkContinuous.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.chkContinuous.Name = "chkContinuous";
            this.chkContinuous.Size = new System.Drawing.Size(99, 21);
            this.chkContinuous.TabIndex = 1;
            this.chkContinuous.Text = "使用连续地址";
            this.chkContinuous.UseVisualStyleBackColor = true;
            // 
            // grpAddr
            // 
            this.grpAddr.Controls.Add(this.panel1);
            this.grpAddr.Controls.Add(this.dvAddr);
            this.grpAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAddr.Location = new System.Drawing.Point(6, 107);
            this.grpAddr.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpAddr.Name = "grpAddr";
            this.grpAddr.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpAddr.Size = new System.Drawing.Size(483, 100);
            this.grpAddr.TabIndex = 1;
            this.grpAddr.TabStop = false;
            this.grpAddr.Text = "数据地址";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(16, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 22);
            this.panel1.TabIndex = 1;
            // 
            // dvAddr
            // 
            this.dvAddr.AllowBit = true;
            this.dvAddr.DataTypeAttributes = "Byte, Word, DWord, DDWord";
            this.dvAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvAddr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvAddr.FormatEnabled = true;
            this.dvAddr.IsAllowIndirect = true;
            this.dvAddr.IsAllowUseLabel = true;
            this.dvAddr.IsShowCodeSysDevice = true;
            this.dvAddr.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvAddr.Location = new System.Drawing.Point(10, 17);
            this.dvAddr.Name = "dvAddr";
            this.dvAddr.OffsetVarInfo = null;
            this.dvAddr.PlcDevice = "";
            this.dvAddr.Size = new System.Drawing.Size(470, 80);
            this.dvAddr.TabIndex = 0;
            this.dvAddr.TypeEnabled = true;
            // 
            // grpContent
            // 
            this.grpContent.Controls.Add(this.tlpContent);
            this.grpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpContent.Location = new System.Drawing.Point(6, 213);
            this.grpContent.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpContent.Name = "grpContent";
            this.grpContent.Size = new System.Drawing.Size(483, 208);
            this.grpContent.TabIndex = 4;
            this.grpContent.TabStop = false;
            this.grpContent.Text = "数据内容";
            // 
            // tlpContent
            // 
            this.tlpContent.ColumnCount = 4;
            this.tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tlpContent.Controls.Add(this.btnDel, 3, 0);
            this.tlpContent.Controls.Add(this.btnAdd, 2, 0);
            this.tlpContent.Controls.Add(this.chkMultiLangsUsed, 0, 0);
            this.tlpContent.Controls.Add(this.chkAllEdit, 1, 0);
            this.tlpContent.Controls.Add(this.dgvContent, 0, 1);
            this.tlpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpContent.Location = new System.Drawing.Point(3, 17);
            this.tlpContent.Name = "tlpContent";
            this.tlpContent.RowCount = 2;
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContent.Size = new System.Drawing.Size(477, 188);
            this.tlpContent.TabIndex = 0;
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.Location = new System.Drawing.Point(385, 1);
            this.btnDel.Margin = new System.Windows.Forms.Padding(3, 1, 2, 0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(90, 25);
            this.btnDel.TabIndex = 6;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(289, 1);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 25);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // chkMultiLangsUsed
            // 
            this.chkMultiLangsUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkMultiLangsUsed.AutoSize = true;
            this.chkMultiLangsUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkMultiLangsUsed.Location = new System.Drawing.Point(3, 3);
            this.chkMultiLangsUsed.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.chkMultiLangsUsed.Name = "chkMultiLangsUsed";
            this.chkMultiLangsUsed.Size = new System.Drawing.Size(111, 21);
            this.chkMultiLangsUsed.TabIndex = 3;
            this.chkMultiLangsUsed.Text = "标题使用多语言";
            this.chkMultiLangsUsed.UseVisualStyleBackColor = true;
            // 
            // chkAllEdit
            // 
            this.chkAllEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAllEdit.AutoSize = true;
            this.chkAllEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAllEdit.Location = new System.Drawing.Point(132, 3);
            this.chkAllEdit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.chkAllEdit.Name = "chkAllEdit";
            this.chkAllEdit.Size = new System.Drawing.Size(63, 21);
            this.chkAllEdit.TabIndex = 2;
            this.chkAllEdit.Text = "全编辑";
            this.chkAllEdit.UseVisualStyleBackColor = true;
            // 
            // dgvContent
            // 
            this.dgvContent.AllowUserToAddRows = false;
            this.dgvContent.AllowUserToDeleteRows = false;
            this.dgvContent.AllowUserToResizeColumns = false;
            this.dgvContent.AllowUserToResizeRows = false;
            this.dgvContent.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvContent.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvContent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvContent.ColumnHeadersHeight = 24;
            this.dgvContent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvContent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Title,
            this.DataType,
            this.DataFmt,
            this.NumericNum,
            this.Editable,
            this.IntegerNum,
            this.DecimalNum,
            this.EncodeFmt,
            this.RegNum,
            this.Alignment});
            this.tlpContent.SetColumnSpan(this.dgvContent, 4);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvContent.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvContent.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvContent.EnableHeadersVisualStyles = false;
            this.dgvContent.Location = new System.Drawing.Point(3, 29);
            this.dgvContent.MultiSelect = false;
            this.dgvContent.Name = "dgvContent";
            this.dgvContent.RowHeadersVisible = false;
            this.dgvContent.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvContent.RowTemplate.Height = 23;
            this.dgvContent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvContent.Size = new System.Drawing.Size(471, 156);
            this.dgvContent.TabIndex = 7;
            // 
            // Title
            // 
            this.Title.DataPropertyName = "Title";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Title.DefaultCellStyle = dataGridViewCellStyle3;
            this.Title.HeaderText = "标题";
            this.Title.Name = "Title";
            this.Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Title.Width = 126;
            // 
            // DataType
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DataType.DefaultCellStyle = dataGridViewCellStyle4;
            this.DataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.DataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DataType.HeaderText = "数据类型";
            this.DataType.Name = "DataType";
            this.DataType.Width = 120;
            // 
            // DataFmt
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DataFmt.DefaultCellStyle = dataGridViewCellStyle5;
            this.DataFmt.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.DataFmt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DataFmt.HeaderText = "数据格式";
            this.DataFmt.Name = "DataFmt";
            this.DataFmt.Width = 88;
            // 
            // NumericNum
            // 
            this.NumericNum.DataPropertyName = "NumericNum";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NumericNum.DefaultCellStyle = dataGridViewCellStyle6;
            this.NumericNum.HeaderText = "占用字数";
            this.NumericNum.Name = "NumericNum";
            this.NumericNum.ReadOnly = true;
            this.NumericNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NumericNum.Width = 70;
            // 
            // Editable
            // 
            this.Editable.DataPropertyName = "Editable";
            this.Editable.HeaderText = "可编辑";
            this.Editable.Name = "Editable";
            this.Editable.Width = 49;
            // 
            // IntegerNum
            // 
            this.IntegerNum.DataPropertyName = "IntegerNum";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IntegerNum.DefaultCellStyle = dataGridViewCellStyle7;
            this.IntegerNum.HeaderText = "整数位";
            this.IntegerNum.Name = "IntegerNum";
            this.IntegerNum.ReadOnly = true;
            this.IntegerNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IntegerNum.Width = 65;
            // 
            // DecimalNum
            // 
            this.DecimalNum.DataPropertyName = "DecimalNum";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DecimalNum.DefaultCellStyle = dataGridViewCellStyle8;
            this.DecimalNum.HeaderText = "小数位";
            this.DecimalNum.Name = "DecimalNum";
            this.DecimalNum.ReadOnly = true;
            this.DecimalNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DecimalNum.Width = 65;
            // 
            // EncodeFmt
            // 
            this.EncodeFmt.DataPropertyName = "Encoding";
            this.EncodeFmt.HeaderText = "编码格式";
            this.EncodeFmt.Name = "EncodeFmt";
            this.EncodeFmt.ReadOnly = true;
            this.EncodeFmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EncodeFmt.Width = 65;
            // 
            // RegNum
            // 
            this.RegNum.DataPropertyName = "RegNum";
            this.RegNum.HeaderText = "寄存器数";
            this.RegNum.Name = "RegNum";
            this.RegNum.ReadOnly = true;
            this.RegNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RegNum.Width = 65;
            // 
            // Alignment
            // 
            this.Alignment.DataPropertyName = "Alignment";
            this.Alignment.HeaderText = "对齐方式";
            this.Alignment.Name = "Alignment";
            this.Alignment.ReadOnly = true;
            this.Alignment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Alignment.Visible = false;
            // 
            // grpDataSet
            // 
            this.grpDataSet.Controls.Add(this.tlpDataSet);
            this.grpDataSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDataSet.Location = new System.Drawing.Point(6, 427);
            this.grpDataSet.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpDataSet.Name = "grpDataSet";
            this.grpDataSet.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpDataSet.Size = new System.Drawing.Size(483, 110);
            this.grpDataSet.TabIndex = 5;
            this.grpDataSet.TabStop = false;
            this.grpDataSet.Text = "数据设置";
            // 
            // tlpDataSet
            // 
            this.tlpDataSet.ColumnCount = 5;
            this.tlpDataSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpDataSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tlpDataSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpDataSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tlpDataSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataSet.Controls.Add(this.lblEncode, 0, 2);
            this.tlpDataSet.Controls.Add(this.chkFillZero, 4, 0);
            this.tlpDataSet.Controls.Add(this.xjNudRegNum, 2, 2);
            this.tlpDataSet.Controls.Add(this.cmbEncode, 1, 2);
            this.tlpDataSet.Controls.Add(this.lblIntegerNum, 0, 0);
            this.tlpDataSet.Controls.Add(this.nudInteger, 1, 0);
            this.tlpDataSet.Controls.Add(this.lblDecimalNum, 2, 0);
            this.tlpDataSet.Controls.Add(this.nudDecimal, 3, 0);
            this.tlpDataSet.Controls.Add(this.lblColSize, 0, 1);
            this.tlpDataSet.Controls.Add(this.nudColSize, 1, 1);
            this.tlpDataSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDataSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpDataSet.Location = new System.Drawing.Point(10, 17);
            this.tlpDataSet.Name = "tlpDataSet";
            this.tlpDataSet.RowCount = 3;
            this.tlpDataSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDataSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDataSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataSet.Size = new System.Drawing.Size(470, 90);
            this.tlpDataSet.TabIndex = 0;
            // 
            // lblEncode
            // 
            this.lblEncode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEncode.AutoSize = true;
            this.lblEncode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEncode.Location = new System.Drawing.Point(3, 66);
            this.lblEncode.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblEncode.Name = "lblEncode";
            this.lblEncode.Size = new System.Drawing.Size(56, 17);
            this.lblEncode.TabIndex = 11;
            this.lblEncode.Text = "编码格式";
            // 
            // chkFillZero
            // 
            this.chkFillZero.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFillZero.AutoSize = true;
            this.chkFillZero.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFillZero.Location = new System.Drawing.Point(369, 5);
            this.chkFillZero.Margin = new System.Windows.Forms.Padding(13, 5, 3, 3);
            this.chkFillZero.Name = "chkFillZero";
            this.chkFillZero.Size = new System.Drawing.Size(58, 21);
            this.chkFillZero.TabIndex = 5;
            this.chkFillZero.Text = "前导0";
            this.chkFillZero.UseVisualStyleBackColor = true;
            // 
            // xjNudRegNum
            // 
            this.xjNudRegNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDataSet.SetColumnSpan(this.xjNudRegNum, 2);
            this.xjNudRegNum.CustomSize = "59";
            this.xjNudRegNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xjNudRegNum.Location = new System.Drawing.Point(181, 64);
            this.xjNudRegNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.xjNudRegNum.MaximumSize = new System.Drawing.Size(5833, 38);
            this.xjNudRegNum.Name = "xjNudRegNum";
            this.xjNudRegNum.Size = new System.Drawing.Size(172, 23);
            this.xjNudRegNum.TabIndex = 10;
            this.xjNudRegNum.XJAllowEmpty = true;
            this.xjNudRegNum.XJColor = System.Drawing.Color.Black;
            this.xjNudRegNum.XJDataSource = "";
            this.xjNudRegNum.XJDecimalPlaces = 0;
            this.xjNudRegNum.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.xjNudRegNum.XJInputBoxStyle = Hmi.UI.InputBoxStyle.NumericUpDown;
            this.xjNudRegNum.XJInputValue = "0";
            this.xjNudRegNum.XJlbDescribe = "寄存器数";
            this.xjNudRegNum.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjNudRegNum.XJMinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.xjNudRegNum.XJVerfityMode = Hmi.UI.Verfity.CUSTOM;
            this.xjNudRegNum.XJVerifyMax = false;
            // 
            // cmbEncode
            // 
            this.cmbEncode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEncode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEncode.FormattingEnabled = true;
            this.cmbEncode.Location = new System.Drawing.Point(62, 64);
            this.cmbEncode.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.cmbEncode.Name = "cmbEncode";
            this.cmbEncode.Size = new System.Drawing.Size(110, 22);
            this.cmbEncode.TabIndex = 12;
            // 
            // lblIntegerNum
            // 
            this.lblIntegerNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIntegerNum.AutoSize = true;
            this.lblIntegerNum.Location = new System.Drawing.Point(3, 6);
            this.lblIntegerNum.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblIntegerNum.Name = "lblIntegerNum";
            this.lblIntegerNum.Size = new System.Drawing.Size(56, 17);
            this.lblIntegerNum.TabIndex = 13;
            this.lblIntegerNum.Text = "整  数 位";
            // 
            // nudInteger
            // 
            this.nudInteger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudInteger.Location = new System.Drawing.Point(62, 3);
            this.nudInteger.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.nudInteger.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInteger.Name = "nudInteger";
            this.nudInteger.Size = new System.Drawing.Size(110, 23);
            this.nudInteger.TabIndex = 14;
            this.nudInteger.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDecimalNum
            // 
            this.lblDecimalNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDecimalNum.AutoSize = true;
            this.lblDecimalNum.Location = new System.Drawing.Point(181, 6);
            this.lblDecimalNum.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDecimalNum.Name = "lblDecimalNum";
            this.lblDecimalNum.Size = new System.Drawing.Size(56, 17);
            this.lblDecimalNum.TabIndex = 15;
            this.lblDecimalNum.Text = "小  数 位";
            // 
            // nudDecimal
            // 
            this.nudDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDecimal.Location = new System.Drawing.Point(240, 3);
            this.nudDecimal.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(110, 23);
            this.nudDecimal.TabIndex = 16;
            // 
            // lblColSize
            // 
            this.lblColSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblColSize.AutoSize = true;
            this.lblColSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblColSize.Location = new System.Drawing.Point(3, 36);
            this.lblColSize.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblColSize.Name = "lblColSize";
            this.lblColSize.Size = new System.Drawing.Size(56, 17);
            this.lblColSize.TabIndex = 6;
            this.lblColSize.Text = "列      宽";
            // 
            // nudColSize
            // 
            this.nudColSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudColSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudColSize.Location = new System.Drawing.Point(62, 34);
            this.nudColSize.Margin = new System.Windows.Forms.Padding(3, 4, 6, 3);
            this.nudColSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudColSize.Name = "nudColSize";
            this.nudColSize.Size = new System.Drawing.Size(110, 23);
            this.nudColSize.TabIndex = 7;
            // 
            // grpDataSize
            // 
            this.grpDataSize.Controls.Add(this.tlpDataSize);
            this.grpDataSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDataSize.Location = new System.Drawing.Point(6, 543);
            this.grpDataSize.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpDataSize.Name = "grpDataSize";
            this.grpDataSize.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpDataSize.Size = new System.Drawing.Size(483, 80);
            this.grpDataSize.TabIndex = 6;
            this.grpDataSize.TabStop = false;
            this.grpDataSize.Text = "数据容量";
            // 
            // tlpDataSize
            // 
            this.tlpDataSize.ColumnCount = 4;
            this.tlpDataSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpDataSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tlpDataSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpDataSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataSize.Controls.Add(this.lblRows, 0, 0);
            this.tlpDataSize.Controls.Add(this.lblCols, 2, 1);
            this.tlpDataSize.Controls.Add(this.txtCols, 3, 1);
            this.tlpDataSize.Controls.Add(this.lblLinesPerPage, 2, 0);
            this.tlpDataSize.Controls.Add(this.txtLinesPerPage, 3, 0);
            this.tlpDataSize.Controls.Add(this.txtRows, 1, 0);
            this.tlpDataSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDataSize.Location = new System.Drawing.Point(10, 17);
            this.tlpDataSize.Name = "tlpDataSize";
            this.tlpDataSize.RowCount = 2;
            this.tlpDataSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDataSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataSize.Size = new System.Drawing.Size(470, 60);
            this.tlpDataSize.TabIndex = 1;
            // 
            // lblRows
            // 
            this.lblRows.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRows.AutoSize = true;
            this.lblRows.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRows.Location = new System.Drawing.Point(27, 7);
            this.lblRows.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(32, 17);
            this.lblRows.TabIndex = 20;
            this.lblRows.Text = "行数";
            // 
            // lblCols
            // 
            this.lblCols.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCols.AutoSize = true;
            this.lblCols.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCols.Location = new System.Drawing.Point(205, 37);
            this.lblCols.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.lblCols.Name = "lblCols";
            this.lblCols.Size = new System.Drawing.Size(32, 17);
            this.lblCols.TabIndex = 18;
            this.lblCols.Text = "列数";
            // 
            // txtCols
            // 
            this.txtCols.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCols.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCols.Location = new System.Drawing.Point(240, 34);
            this.txtCols.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.txtCols.Name = "txtCols";
            this.txtCols.Number = 0;
            this.txtCols.Size = new System.Drawing.Size(110, 23);
            this.txtCols.SupportType = Hmi.Project.Enums.DigitalTypes.Unsigned_16Bit;
            this.txtCols.TabIndex = 17;
            this.txtCols.Text = "0";
            // 
            // lblLinesPerPage
            // 
            this.lblLinesPerPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLinesPerPage.AutoSize = true;
            this.lblLinesPerPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLinesPerPage.Location = new System.Drawing.Point(181, 7);
            this.lblLinesPerPage.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.lblLinesPerPage.Name = "lblLinesPerPage";
            this.lblLinesPerPage.Size = new System.Drawing.Size(56, 17);
            this.lblLinesPerPage.TabIndex = 13;
            this.lblLinesPerPage.Text = "每页行数";
            // 
            // txtLinesPerPage
            // 
            this.txtLinesPerPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtLinesPerPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLinesPerPage.Location = new System.Drawing.Point(240, 4);
            this.txtLinesPerPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.txtLinesPerPage.Name = "txtLinesPerPage";
            this.txtLinesPerPage.Number = 0;
            this.txtLinesPerPage.Size = new System.Drawing.Size(110, 23);
            this.txtLinesPerPage.SupportType = Hmi.Project.Enums.DigitalTypes.Unsigned_16Bit;
            this.txtLinesPerPage.TabIndex = 15;
            this.txtLinesPerPage.Text = "0";
            // 
            // txtRows
            // 
            this.txtRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRows.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRows.Location = new System.Drawing.Point(62, 4);
            this.txtRows.Margin = new System.Windows.Forms.Padding(3, 4, 6, 3);
            this.txtRows.Name = "txtRows";
            this.txtRows.Number = 0;
            this.txtRows.Size = new System.Drawing.Size(110, 23);
            this.txtRows.SupportType = Hmi.Project.Enums.DigitalTypes.Unsigned_16Bit;
            this.txtRows.TabIndex = 19;
            this.txtRows.Text = "0";
            // 
            // tpDisplay
            // 
            this.tpDisplay.Controls.Add(this.tlpDisplay);
            this.tpDisplay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpDisplay.Location = new System.Drawing.Point(4, 26);
            this.tpDisplay.Name = "tpDisplay";
            this.tpDisplay.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpDisplay.Size = new System.Drawing.Size(495, 652);
            this.tpDisplay.TabIndex = 1;
            this.tpDisplay.Text = "显示";
            this.tpDisplay.UseVisualStyleBackColor = true;
            // 
            // tlpDisplay
            // 
            this.tlpDisplay.ColumnCount = 2;
            this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplay.Controls.Add(this.dgvRowName, 1, 5);
            this.tlpDisplay.Controls.Add(this.chkColNameMultiLangsUsed, 1, 4);
            this.tlpDisplay.Controls.Add(this.lblColName, 0, 4);
            this.tlpDisplay.Controls.Add(this.txtSerialNoLen, 1, 3);
            this.tlpDisplay.Controls.Add(this.lblSerialNoLen, 0, 3);
            this.tlpDisplay.Controls.Add(this.chkColTitleMultiLangsUsed, 1, 1);
            this.tlpDisplay.Controls.Add(this.chkColTitleUsed, 0, 1);
            this.tlpDisplay.Controls.Add(this.dgvColAttr, 0, 2);
            this.tlpDisplay.Controls.Add(this.grpTitleUsed, 0, 0);
            this.tlpDisplay.Controls.Add(this.tableStringStyle, 0, 6);
            this.tlpDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDisplay.Location = new System.Drawing.Point(0, 8);
            this.tlpDisplay.Name = "tlpDisplay";
            this.tlpDisplay.RowCount = 7;
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplay.Size = new System.Drawing.Size(495, 644);
            this.tlpDisplay.TabIndex = 0;
            // 
            // dgvRowName
            // 
            this.dgvRowName.AllowUserToAddRows = false;
            this.dgvRowName.AllowUserToDeleteRows = false;
            this.dgvRowName.AllowUserToResizeRows = false;
            this.dgvRowName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRowName.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvRowName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRowName.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRowName.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvRowName.ColumnHeadersHeight = 24;
            this.dgvRowName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColId,
            this.ColName});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRowName.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvRowName.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvRowName.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRowName.EnableHeadersVisualStyles = false;
            this.dgvRowName.Location = new System.Drawing.Point(72, 361);
            this.dgvRowName.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.dgvRowName.MultiSelect = false;
            this.dgvRowName.Name = "dgvRowName";
            this.dgvRowName.RowHeadersVisible = false;
            this.dgvRowName.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvRowName.RowTemplate.Height = 23;
            this.dgvRowName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvRowName.Size = new System.Drawing.Size(300, 139);
            this.dgvRowName.TabIndex = 10;
            // 
            // ColId
            // 
            this.ColId.DataPropertyName = "RowId";
            this.ColId.FillWeight = 1F;
            this.ColId.HeaderText = "行号";
            this.ColId.Name = "ColId";
            this.ColId.ReadOnly = true;
            this.ColId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColName
            // 
            this.ColName.DataPropertyName = "RowName";
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ColName.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColName.FillWeight = 2F;
            this.ColName.HeaderText = "静态列名称";
            this.ColName.Name = "ColName";
            this.ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // chkColNameMultiLangsUsed
            // 
            this.chkColNameMultiLangsUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkColNameMultiLangsUsed.AutoSize = true;
            this.chkColNameMultiLangsUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkColNameMultiLangsUsed.Location = new System.Drawing.Point(72, 340);
            this.chkColNameMultiLangsUsed.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.chkColNameMultiLangsUsed.Name = "chkColNameMultiLangsUsed";
            this.chkColNameMultiLangsUsed.Size = new System.Drawing.Size(87, 21);
            this.chkColNameMultiLangsUsed.TabIndex = 8;
            this.chkColNameMultiLangsUsed.Text = "使用多语言";
            this.chkColNameMultiLangsUsed.UseVisualStyleBackColor = true;
            // 
            // lblColName
            // 
            this.lblColName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblColName.AutoSize = true;
            this.lblColName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblColName.Location = new System.Drawing.Point(13, 341);
            this.lblColName.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.lblColName.Name = "lblColName";
            this.lblColName.Size = new System.Drawing.Size(56, 17);
            this.lblColName.TabIndex = 7;
            this.lblColName.Text = "静态列名";
            // 
            // txtSerialNoLen
            // 
            this.txtSerialNoLen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSerialNoLen.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNoLen.Location = new System.Drawing.Point(72, 312);
            this.txtSerialNoLen.Name = "txtSerialNoLen";
            this.txtSerialNoLen.Number = 0;
            this.txtSerialNoLen.Size = new System.Drawing.Size(80, 22);
            this.txtSerialNoLen.SupportType = Hmi.Project.Enums.DigitalTypes.Unsigned_16Bit;
            this.txtSerialNoLen.TabIndex = 6;
            this.txtSerialNoLen.Text = "0";
            // 
            // lblSerialNoLen
            // 
            this.lblSerialNoLen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSerialNoLen.AutoSize = true;
            this.lblSerialNoLen.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSerialNoLen.Location = new System.Drawing.Point(13, 314);
            this.lblSerialNoLen.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSerialNoLen.Name = "lblSerialNoLen";
            this.lblSerialNoLen.Size = new System.Drawing.Size(56, 17);
            this.lblSerialNoLen.TabIndex = 5;
            this.lblSerialNoLen.Text = "序号位数";
            // 
            // chkColTitleMultiLangsUsed
            // 
            this.chkColTitleMultiLangsUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkColTitleMultiLangsUsed.AutoSize = true;
            this.chkColTitleMultiLangsUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkColTitleMultiLangsUsed.Location = new System.Drawing.Point(82, 146);
            this.chkColTitleMultiLangsUsed.Margin = new System.Windows.Forms.Padding(13, 3, 3, 0);
            this.chkColTitleMultiLangsUsed.Name = "chkColTitleMultiLangsUsed";
            this.chkColTitleMultiLangsUsed.Size = new System.Drawing.Size(111, 21);
            this.chkColTitleMultiLangsUsed.TabIndex = 2;
            this.chkColTitleMultiLangsUsed.Text = "标题使用多语言";
            this.chkColTitleMultiLangsUsed.UseVisualStyleBackColor = true;
            // 
            // chkColTitleUsed
            // 
            this.chkColTitleUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkColTitleUsed.AutoSize = true;
            this.chkColTitleUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkColTitleUsed.Location = new System.Drawing.Point(6, 146);
            this.chkColTitleUsed.Margin = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.chkColTitleUsed.Name = "chkColTitleUsed";
            this.chkColTitleUsed.Size = new System.Drawing.Size(63, 21);
            this.chkColTitleUsed.TabIndex = 1;
            this.chkColTitleUsed.Text = "列标题";
            this.chkColTitleUsed.UseVisualStyleBackColor = true;
            // 
            // dgvColAttr
            // 
            this.dgvColAttr.AllowUserToAddRows = false;
            this.dgvColAttr.AllowUserToDeleteRows = false;
            this.dgvColAttr.AllowUserToResizeColumns = false;
            this.dgvColAttr.AllowUserToResizeRows = false;
            this.dgvColAttr.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvColAttr.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvColAttr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvColAttr.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColAttr.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvColAttr.ColumnHeadersHeight = 24;
            this.dgvColAttr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Displayed,
            this.Content,
            this.TitleName,
            this.columnWidth});
            this.tlpDisplay.SetColumnSpan(this.dgvColAttr, 2);
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvColAttr.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgvColAttr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvColAttr.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvColAttr.EnableHeadersVisualStyles = false;
            this.dgvColAttr.Location = new System.Drawing.Point(6, 167);
            this.dgvColAttr.Margin = new System.Windows.Forms.Padding(6, 0, 6, 3);
            this.dgvColAttr.MultiSelect = false;
            this.dgvColAttr.Name = "dgvColAttr";
            this.dgvColAttr.RowHeadersVisible = false;
            this.dgvColAttr.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvColAttr.RowTemplate.Height = 23;
            this.dgvColAttr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvColAttr.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvColAttr.Size = new System.Drawing.Size(483, 139);
            this.dgvColAttr.TabIndex = 4;
            // 
            // Displayed
            // 
            this.Displayed.DataPropertyName = "Displayed";
            this.Displayed.FillWeight = 1F;
            this.Displayed.HeaderText = "显示";
            this.Displayed.Name = "Displayed";
            // 
            // Content
            // 
            this.Content.DataPropertyName = "ContentDisplay";
            this.Content.FillWeight = 2F;
            this.Content.HeaderText = "显示内容";
            this.Content.Name = "Content";
            this.Content.ReadOnly = true;
            this.Content.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TitleName
            // 
            this.TitleName.DataPropertyName = "Title";
            this.TitleName.FillWeight = 3F;
            this.TitleName.HeaderText = "标题名称";
            this.TitleName.Name = "TitleName";
            this.TitleName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnWidth
            // 
            this.columnWidth.DataPropertyName = "ColWidth";
            this.columnWidth.FillWeight = 2F;
            this.columnWidth.HeaderText = "列宽";
            this.columnWidth.Name = "columnWidth";
            this.columnWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpTitleUsed
            // 
            this.tlpDisplay.SetColumnSpan(this.grpTitleUsed, 2);
            this.grpTitleUsed.Controls.Add(this.multiLangsPanel);
            this.grpTitleUsed.Controls.Add(this.chkTitleUsed);
            this.grpTitleUsed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTitleUsed.Location = new System.Drawing.Point(6, 0);
            this.grpTitleUsed.Margin = new System.Windows.Forms.Padding(6, 0, 6, 3);
            this.grpTitleUsed.Name = "grpTitleUsed";
            this.grpTitleUsed.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.grpTitleUsed.Size = new System.Drawing.Size(483, 140);
            this.grpTitleUsed.TabIndex = 12;
            this.grpTitleUsed.TabStop = false;
            // 
            // multiLangsPanel
            // 
            this.multiLangsPanel.AcceptReturns = true;
            this.multiLangsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLangsPanel.IsManualInput = true;
            this.multiLangsPanel.Location = new System.Drawing.Point(0, 20);
            this.multiLangsPanel.MultiLanguageType = Hmi.UI.MultiLanguagePanel.DataTableType.StringDt;
            this.multiLangsPanel.Name = "multiLangsPanel";
            this.multiLangsPanel.Size = new System.Drawing.Size(483, 120);
            this.multiLangsPanel.SupportMutiSet = false;
            this.multiLangsPanel.TabIndex = 12;
            // 
            // chkTitleUsed
            // 
            this.chkTitleUsed.AutoSize = true;
            this.chkTitleUsed.BackColor = System.Drawing.Color.White;
            this.chkTitleUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkTitleUsed.Location = new System.Drawing.Point(0, 0);
            this.chkTitleUsed.Name = "chkTitleUsed";
            this.chkTitleUsed.Size = new System.Drawing.Size(51, 21);
            this.chkTitleUsed.TabIndex = 2;
            this.chkTitleUsed.Text = "标题";
            this.chkTitleUsed.UseVisualStyleBackColor = false;
            // 
            // tableStringStyle
            // 
            this.tlpDisplay.SetColumnSpan(this.tableStringStyle, 2);
            this.tableStringStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableStringStyle.Location = new System.Drawing.Point(6, 506);
            this.tableStringStyle.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.tableStringStyle.Name = "tableStringStyle";
            this.tableStringStyle.SameStyleUsed = false;
            this.tableStringStyle.Size = new System.Drawing.Size(483, 135);
            this.tableStringStyle.TabIndex = 13;
            // 
            // tpAppear
            // 
            this.tpAppear.Controls.Add(this.tlpAppear);
            this.tpAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpAppear.Location = new System.Drawing.Point(4, 26);
            this.tpAppear.Name = "tpAppear";
            this.tpAppear.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpAppear.Size = new System.Drawing.Size(495, 652);
            this.tpAppear.TabIndex = 2;
            this.tpAppear.Text = "外观";
            this.tpAppear.UseVisualStyleBackColor = true;
            // 
            // tlpAppear
            // 
            this.tlpAppear.ColumnCount = 2;
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 246F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Controls.Add(this.grpSource, 0, 0);
            this.tlpAppear.Controls.Add(this.grpCustom, 0, 1);
            this.tlpAppear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppear.Location = new System.Drawing.Point(0, 8);
            this.tlpAppear.Name = "tlpAppear";
            this.tlpAppear.RowCount = 2;
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Size = new System.Drawing.Size(495, 644);
            this.tlpAppear.TabIndex = 1;
            // 
            // grpSource
            // 
            this.grpSource.BackColor = System.Drawing.SystemColors.Window;
            this.tlpAppear.SetColumnSpan(this.grpSource, 2);
            this.grpSource.Controls.Add(this.rdoSource);
            this.grpSource.Controls.Add(this.tlpSource);
            this.grpSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSource.Location = new System.Drawing.Point(6, 3);
            this.grpSource.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpSource.Name = "grpSource";
            this.grpSource.Size = new System.Drawing.Size(483, 54);
            this.grpSource.TabIndex = 2;
            this.grpSource.TabStop = false;
            // 
            // rdoSource
            // 
            this.rdoSource.AutoSize = true;
            this.rdoSource.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoSource.Location = new System.Drawing.Point(6, -3);
            this.rdoSource.Name = "rdoSource";
            this.rdoSource.Size = new System.Drawing.Size(74, 21);
            this.rdoSource.TabIndex = 3;
            this.rdoSource.Text = "图库外观";
            this.rdoSource.UseVisualStyleBackColor = true;
            // 
            // tlpSource
            // 
            this.tlpSource.ColumnCount = 3;
            this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 229F));
            this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSource.Controls.Add(this.btnStyleChoose, 1, 0);
            this.tlpSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSource.Location = new System.Drawing.Point(3, 17);
            this.tlpSource.Name = "tlpSource";
            this.tlpSource.RowCount = 1;
            this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpSource.Size = new System.Drawing.Size(477, 34);
            this.tlpSource.TabIndex = 1;
            this.tlpSource.Visible = false;
            // 
            // btnStyleChoose
            // 
            this.btnStyleChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStyleChoose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStyleChoose.Location = new System.Drawing.Point(85, 4);
            this.btnStyleChoose.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.btnStyleChoose.Name = "btnStyleChoose";
            this.btnStyleChoose.Size = new System.Drawing.Size(220, 26);
            this.btnStyleChoose.TabIndex = 2;
            this.btnStyleChoose.Text = "样式选择";
            this.btnStyleChoose.UseVisualStyleBackColor = true;
            // 
            // grpCustom
            // 
            this.grpCustom.BackColor = System.Drawing.SystemColors.Window;
            this.tlpAppear.SetColumnSpan(this.grpCustom, 2);
            this.grpCustom.Controls.Add(this.rdoCustom);
            this.grpCustom.Controls.Add(this.tlpCustom);
            this.grpCustom.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCustom.Location = new System.Drawing.Point(6, 63);
            this.grpCustom.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpCustom.Name = "grpCustom";
            this.grpCustom.Size = new System.Drawing.Size(483, 370);
            this.grpCustom.TabIndex = 3;
            this.grpCustom.TabStop = false;
            // 
            // rdoCustom
            // 
            this.rdoCustom.AutoSize = true;
            this.rdoCustom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoCustom.Location = new System.Drawing.Point(6, -3);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Size = new System.Drawing.Size(86, 21);
            this.rdoCustom.TabIndex = 4;
            this.rdoCustom.Text = "自定义外观";
            this.rdoCustom.UseVisualStyleBackColor = true;
            // 
            // tlpCustom
            // 
            this.tlpCustom.ColumnCount = 2;
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCustom.Controls.Add(this.grpGrid, 0, 6);
            this.tlpCustom.Controls.Add(this.lblBack, 0, 0);
            this.tlpCustom.Controls.Add(this.lblGrid, 0, 3);
            this.tlpCustom.Controls.Add(this.lblGridLine, 0, 4);
            this.tlpCustom.Controls.Add(this.xjCmbBackColor, 0, 1);
            this.tlpCustom.Controls.Add(this.xjCmbTitleBackColor, 0, 2);
            this.tlpCustom.Controls.Add(this.grpFrame, 0, 5);
            this.tlpCustom.Controls.Add(this.presetPanel, 1, 4);
            this.tlpCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCustom.Location = new System.Drawing.Point(3, 17);
            this.tlpCustom.Name = "tlpCustom";
            this.tlpCustom.RowCount = 7;
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCustom.Size = new System.Drawing.Size(477, 350);
            this.tlpCustom.TabIndex = 1;
            // 
            // grpGrid
            // 
            this.tlpCustom.SetColumnSpan(this.grpGrid, 2);
            this.grpGrid.Controls.Add(this.gridPanel);
            this.grpGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpGrid.Location = new System.Drawing.Point(69, 250);
            this.grpGrid.Margin = new System.Windows.Forms.Padding(69, 3, 3, 3);
            this.grpGrid.Name = "grpGrid";
            this.grpGrid.Padding = new System.Windows.Forms.Padding(34, 3, 3, 6);
            this.grpGrid.Size = new System.Drawing.Size(405, 97);
            this.grpGrid.TabIndex = 23;
            this.grpGrid.TabStop = false;
            this.grpGrid.Text = "网格";
            // 
            // gridPanel
            // 
            this.gridPanel.BorderSize = 1;
            this.gridPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridPanel.Location = new System.Drawing.Point(34, 17);
            this.gridPanel.Maximum = 10;
            this.gridPanel.Minimum = 1;
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.PanelStyle = Hmi.UI.BorderStylePanel.BorderStylePanelEnum.Default;
            this.gridPanel.ShownSize = true;
            this.gridPanel.Size = new System.Drawing.Size(205, 74);
            this.gridPanel.TabIndex = 1;
            // 
            // lblBack
            // 
            this.lblBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBack.AutoSize = true;
            this.lblBack.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBack.Location = new System.Drawing.Point(31, 8);
            this.lblBack.Margin = new System.Windows.Forms.Padding(31, 0, 3, 0);
            this.lblBack.Name = "lblBack";
            this.lblBack.Size = new System.Drawing.Size(56, 17);
            this.lblBack.TabIndex = 5;
            this.lblBack.Text = "背景设置";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblGrid
            // 
            this.lblGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGrid.AutoSize = true;
            this.lblGrid.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrid.Location = new System.Drawing.Point(31, 93);
            this.lblGrid.Margin = new System.Windows.Forms.Padding(31, 0, 3, 0);
            this.lblGrid.Name = "lblGrid";
            this.lblGrid.Size = new System.Drawing.Size(56, 17);
            this.lblGrid.TabIndex = 6;
            this.lblGrid.Text = "边框设置";
            // 
            // lblGridLine
            // 
            this.lblGridLine.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGridLine.AutoSize = true;
            this.lblGridLine.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGridLine.Location = new System.Drawing.Point(82, 117);
            this.lblGridLine.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblGridLine.Name = "lblGridLine";
            this.lblGridLine.Size = new System.Drawing.Size(56, 17);
            this.lblGridLine.TabIndex = 8;
            this.lblGridLine.Text = "边框预置";
            // 
            // xjCmbBackColor
            // 
            this.xjCmbBackColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpCustom.SetColumnSpan(this.xjCmbBackColor, 2);
            this.xjCmbBackColor.CustomSize = "50";
            this.xjCmbBackColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xjCmbBackColor.Location = new System.Drawing.Point(82, 28);
            this.xjCmbBackColor.Margin = new System.Windows.Forms.Padding(82, 3, 0, 3);
            this.xjCmbBackColor.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjCmbBackColor.Name = "xjCmbBackColor";
            this.xjCmbBackColor.Size = new System.Drawing.Size(226, 24);
            this.xjCmbBackColor.TabIndex = 19;
            this.xjCmbBackColor.XJAllowEmpty = true;
            this.xjCmbBackColor.XJColor = System.Drawing.Color.Black;
            this.xjCmbBackColor.XJDataSource = "";
            this.xjCmbBackColor.XJDecimalPlaces = 0;
            this.xjCmbBackColor.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.xjCmbBackColor.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ColorPicker;
            this.xjCmbBackColor.XJInputValue = "Color";
            this.xjCmbBackColor.XJlbDescribe = "背景颜色";
            this.xjCmbBackColor.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjCmbBackColor.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjCmbBackColor.XJVerfityMode = Hmi.UI.Verfity.CUSTOM;
            this.xjCmbBackColor.XJVerifyMax = false;
            // 
            // xjCmbTitleBackColor
            // 
            this.xjCmbTitleBackColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpCustom.SetColumnSpan(this.xjCmbTitleBackColor, 2);
            this.xjCmbTitleBackColor.CustomSize = "50";
            this.xjCmbTitleBackColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xjCmbTitleBackColor.Location = new System.Drawing.Point(82, 58);
            this.xjCmbTitleBackColor.Margin = new System.Windows.Forms.Padding(82, 3, 0, 3);
            this.xjCmbTitleBackColor.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjCmbTitleBackColor.Name = "xjCmbTitleBackColor";
            this.xjCmbTitleBackColor.Size = new System.Drawing.Size(226, 24);
            this.xjCmbTitleBackColor.TabIndex = 20;
            this.xjCmbTitleBackColor.XJAllowEmpty = true;
            this.xjCmbTitleBackColor.XJColor = System.Drawing.Color.Black;
            this.xjCmbTitleBackColor.XJDataSource = "";
            this.xjCmbTitleBackColor.XJDecimalPlaces = 0;
            this.xjCmbTitleBackColor.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.xjCmbTitleBackColor.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ColorPicker;
            this.xjCmbTitleBackColor.XJInputValue = "Color";
            this.xjCmbTitleBackColor.XJlbDescribe = "标题背景";
            this.xjCmbTitleBackColor.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjCmbTitleBackColor.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjCmbTitleBackColor.XJVerfityMode = Hmi.UI.Verfity.CUSTOM;
            this.xjCmbTitleBackColor.XJVerifyMax = false;
            // 
            // grpFrame
            // 
            this.tlpCustom.SetColumnSpan(this.grpFrame, 2);
            this.grpFrame.Controls.Add(this.framePanel);
            this.grpFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFrame.Location = new System.Drawing.Point(69, 145);
            this.grpFrame.Margin = new System.Windows.Forms.Padding(69, 3, 3, 3);
            this.grpFrame.Name = "grpFrame";
            this.grpFrame.Padding = new System.Windows.Forms.Padding(34, 3, 3, 6);
            this.grpFrame.Size = new System.Drawing.Size(405, 99);
            this.grpFrame.TabIndex = 22;
            this.grpFrame.TabStop = false;
            this.grpFrame.Text = "外框";
            // 
            // framePanel
            // 
            this.framePanel.BorderSize = 1;
            this.framePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.framePanel.Location = new System.Drawing.Point(34, 17);
            this.framePanel.Maximum = 10;
            this.framePanel.Minimum = 1;
            this.framePanel.Name = "framePanel";
            this.framePanel.PanelStyle = Hmi.UI.BorderStylePanel.BorderStylePanelEnum.Default;
            this.framePanel.ShownSize = true;
            this.framePanel.Size = new System.Drawing.Size(205, 76);
            this.framePanel.TabIndex = 0;
            // 
            // presetPanel
            // 
            this.presetPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.presetPanel.Location = new System.Drawing.Point(138, 110);
            this.presetPanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.presetPanel.Name = "presetPanel";
            this.presetPanel.Size = new System.Drawing.Size(192, 32);
            this.presetPanel.TabIndex = 24;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.securityPanel);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 652);
            this.tpSecurity.TabIndex = 3;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = false;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = true;
            this.securityPanel.IskeyDelay = true;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.Location = new System.Drawing.Point(0, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(495, 644);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPositon
            // 
            this.tpPositon.Controls.Add(this.locationPanel);
            this.tpPositon.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPositon.Location = new System.Drawing.Point(4, 26);
            this.tpPositon.Name = "tpPositon";
            this.tpPositon.Size = new System.Drawing.Size(495, 652);
            this.tpPositon.TabIndex = 4;
            this.tpPositon.Text = "位置";
            this.tpPositon.UseVisualStyleBackColor = true;
            // 
            // locationPanel
            // 
            this.locationPanel.CanScale = true;
            this.locationPanel.CanScaleH = true;
            this.locationPanel.CanScaleW = true;
            this.locationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel.Location = new System.Drawing.Point(0, 0);
            this.locationPanel.MinHeight = 1;
            this.locationPanel.MinWidth = 1;
            this.locationPanel.Name = "locationPanel";
            this.locationPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel.Size = new System.Drawing.Size(495, 652);
            this.locationPanel.TabIndex = 0;
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabDataTable, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 693);
            this.tlpBase.TabIndex = 2;
            // 
            // DataTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 733);
            this.Controls.Add(this.tlpBase);
            this.Name = "DataTableForm";
            this.Text = "数据表格";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tabDataTable.ResumeLayout(false);
            this.tpObject.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.tlpObject.PerformLayout();
            this.grpAddr.ResumeLayout(false);
            this.grpContent.ResumeLayout(false);
            this.tlpContent.ResumeLayout(false);
            this.tlpContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContent)).EndInit();
            this.grpDataSet.ResumeLayout(false);
            this.tlpDataSet.ResumeLayout(false);
            this.tlpDataSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInteger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColSize)).EndInit();
            this.grpDataSize.ResumeLayout(false);
            this.tlpDataSize.ResumeLayout(false);
            this.tlpDataSize.PerformLayout();
            this.tpDisplay.ResumeLayout(false);
            this.tlpDisplay.ResumeLayout(false);
            this.tlpDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRowName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColAttr)).EndInit();
            this.grpTitleUsed.ResumeLayout(false);
            this.grpTitleUsed.PerformLayout();
            this.tpAppear.ResumeLayout(false);
            this.tlpAppear.ResumeLayout(false);
            this.grpSource.ResumeLayout(false);
            this.grpSource.PerformLayout();
            this.tlpSource.ResumeLayout(false);
            this.grpCustom.ResumeLayout(false);
            this.grpCustom.PerformLayout();
            this.tlpCustom.ResumeLayout(false);
            this.tlpCustom.PerformLayout();
            this.grpGrid.ResumeLayout(false);
            this.grpFrame.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tpPositon.ResumeLayout(false);
            this.tlpBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
