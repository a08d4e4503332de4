namespace Hmi.Units.Component.OperationRecord
{
    partial class OperationRecordDisplayForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOperationRecordSet = new System.Windows.Forms.Button();
            this.controlDescPanel = new Hmi.UI.ControlDescPanel();
            this.grpDisplayItem = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.chkUseMultiLanguage = new System.Windows.Forms.CheckBox();
            this.dgvDisplayItem = new System.Windows.Forms.DataGridView();
            this.ColumnSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnColumnSpacing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDisplayItemDefult = new System.Windows.Forms.Button();
            this.btnDisplayItemDown = new System.Windows.Forms.Button();
            this.btnDisplayItemUp = new System.Windows.Forms.Button();
            this.chkAutoColumnSpace = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpSequence = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rdbSortProperOrder = new System.Windows.Forms.RadioButton();
            this.rdbSortReserveOrder = new System.Windows.Forms.RadioButton();
            this.lblDate = new System.Windows.Forms.Label();
            this.cmbDateFormat = new System.Windows.Forms.ComboBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.cmbTimeFormat = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.xjGroupBoxUseTitle = new Hmi.UI.CustomControls.XJGroupBox();
            this.multiLanguagePanelTitle = new Hmi.UI.MultiLanguagePanel();
            this.grpTable = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.xjInputBackgroundColor = new Hmi.UI.UserControls.XJInput();
            this.borderStylePanelGrid = new Hmi.UI.BorderStylePanel();
            this.xjInputTitleBakColor = new Hmi.UI.UserControls.XJInput();
            this.borderStylePanelBorder = new Hmi.UI.BorderStylePanel();
            this.chkUsedGrid = new System.Windows.Forms.CheckBox();
            this.chkUseBorder = new System.Windows.Forms.CheckBox();
            this.tableStringStyle = new Hmi.UI.UI.UserControls.TableStringStyle();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.exportSearchPanel = new Hmi.UI.UI.UserControls.ExportSearchPanel();
            this.grpSearchByUserName = new System.Windows.Forms.GroupBox();
            this.xjVarInfoSearchUserNameVar = new Hmi.UI.XJVarInfo();
            this.xjInputSearchUserName = new Hmi.UI.UserControls.XJInput();
            this.grpSearchByPeriod = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label26 = new System.Windows.Forms.Label();
            this.lblPeriodDescribe = new System.Windows.Forms.Label();
            this.btnPeriodVar = new System.Windows.Forms.Button();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.nudFromHour = new System.Windows.Forms.NumericUpDown();
            this.chkPeriodVarUsed = new System.Windows.Forms.CheckBox();
            this.nudToSecond = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.nudFromMinute = new System.Windows.Forms.NumericUpDown();
            this.nudToMinute = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.nudToHour = new System.Windows.Forms.NumericUpDown();
            this.nudFromSecond = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.dtpto = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.grpSearchByReg = new System.Windows.Forms.GroupBox();
            this.btnSearchReg = new System.Windows.Forms.Button();
            this.lblRegDescribe = new System.Windows.Forms.Label();
            this.grpSearchType = new System.Windows.Forms.GroupBox();
            this.tlpSearchType = new System.Windows.Forms.TableLayoutPanel();
            this.rdoSearchByVar = new System.Windows.Forms.RadioButton();
            this.rdoSearchByUserName = new System.Windows.Forms.RadioButton();
            this.lblDescribe = new System.Windows.Forms.Label();
            this.rdoSearchByDate = new System.Windows.Forms.RadioButton();
            this.rdoSearchByPeriod = new System.Windows.Forms.RadioButton();
            this.btnSearchVar = new System.Windows.Forms.Button();
            this.chkSearchUsed = new System.Windows.Forms.CheckBox();
            this.grpSearchControl = new System.Windows.Forms.GroupBox();
            this.btnSearchControl = new System.Windows.Forms.Button();
            this.grpSearchByDate = new System.Windows.Forms.GroupBox();
            this.pnlDataSearch = new System.Windows.Forms.Panel();
            this.lblDateTips = new System.Windows.Forms.Label();
            this.btnDateVar = new System.Windows.Forms.Button();
            this.chkDateVarUsed = new System.Windows.Forms.CheckBox();
            this.dtpSearchDate = new System.Windows.Forms.DateTimePicker();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.securityPanel1 = new Hmi.UI.SecurityPanel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpDisplayItem.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisplayItem)).BeginInit();
            this.grpSequence.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.xjGroupBoxUseTitle.SuspendLayout();
            this.grpTable.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tlpSearch.SuspendLayout();
            this.grpSearchByUserName.SuspendLayout();
            this.grpSearchByPeriod.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromSecond)).BeginInit();
            this.grpSearchByReg.SuspendLayout();
            this.grpSearchType.SuspendLayout();
            this.tlpSearchType.SuspendLayout();
            this.grpSearchControl.SuspendLayout();
            this.grpSearchByDate.SuspendLayout();
            this.pnlDataSearch.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.ItemSize = new System.Drawing.Size(86, 22);
            this.tabControl1.Location = new System.Drawing.Point(5, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(529, 684);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(521, 654);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本属性";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnOperationRecordSet, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.controlDescPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grpDisplayItem, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grpSequence, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 296F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(521, 654);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnOperationRecordSet
            // 
            this.btnOperationRecordSet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOperationRecordSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOperationRecordSet.Location = new System.Drawing.Point(106, 78);
            this.btnOperationRecordSet.Name = "btnOperationRecordSet";
            this.btnOperationRecordSet.Size = new System.Drawing.Size(105, 27);
            this.btnOperationRecordSet.TabIndex = 1;
            this.btnOperationRecordSet.Text = "操作记录设置";
            this.btnOperationRecordSet.UseVisualStyleBackColor = true;
            // 
            // controlDescPanel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.controlDescPanel, 2);
            this.controlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlDescPanel.Location = new System.Drawing.Point(17, 11);
            this.controlDescPanel.Margin = new System.Windows.Forms.Padding(17, 3, 3, 3);
            this.controlDescPanel.Name = "controlDescPanel";
            this.controlDescPanel.Size = new System.Drawing.Size(501, 60);
            this.controlDescPanel.TabIndex = 0;
            // 
            // grpDisplayItem
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.grpDisplayItem, 2);
            this.grpDisplayItem.Controls.Add(this.tableLayoutPanel4);
            this.grpDisplayItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDisplayItem.Location = new System.Drawing.Point(6, 112);
            this.grpDisplayItem.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpDisplayItem.Name = "grpDisplayItem";
            this.grpDisplayItem.Size = new System.Drawing.Size(509, 290);
            this.grpDisplayItem.TabIndex = 2;
            this.grpDisplayItem.TabStop = false;
            this.grpDisplayItem.Text = "显示列表";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.chkUseMultiLanguage, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.dgvDisplayItem, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnDisplayItemDefult, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.btnDisplayItemDown, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.btnDisplayItemUp, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.chkAutoColumnSpace, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(503, 270);
            this.tableLayoutPanel4.TabIndex = 6;
            // 
            // chkUseMultiLanguage
            // 
            this.chkUseMultiLanguage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkUseMultiLanguage.AutoSize = true;
            this.chkUseMultiLanguage.Location = new System.Drawing.Point(3, 5);
            this.chkUseMultiLanguage.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.chkUseMultiLanguage.Name = "chkUseMultiLanguage";
            this.chkUseMultiLanguage.Size = new System.Drawing.Size(87, 21);
            this.chkUseMultiLanguage.TabIndex = 4;
            this.chkUseMultiLanguage.Text = "使用多语言";
            this.chkUseMultiLanguage.UseVisualStyleBackColor = true;
            // 
            // dgvDisplayItem
            // 
            this.dgvDisplayItem.AllowUserToAddRows = false;
            this.dgvDisplayItem.AllowUserToDeleteRows = false;
            this.dgvDisplayItem.AllowUserToResizeColumns = false;
            this.dgvDisplayItem.AllowUserToResizeRows = false;
            this.dgvDisplayItem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDisplayItem.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvDisplayItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDisplayItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDisplayItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDisplayItem.ColumnHeadersHeight = 24;
            this.dgvDisplayItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDisplayItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSelected,
            this.ColumnItem,
            this.ColumnDescription,
            this.ColumnColumnSpacing});
            this.tableLayoutPanel4.SetColumnSpan(this.dgvDisplayItem, 3);
            this.dgvDisplayItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDisplayItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDisplayItem.EnableHeadersVisualStyles = false;
            this.dgvDisplayItem.Location = new System.Drawing.Point(3, 26);
            this.dgvDisplayItem.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.dgvDisplayItem.Name = "dgvDisplayItem";
            this.dgvDisplayItem.RowHeadersVisible = false;
            this.dgvDisplayItem.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvDisplayItem.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvDisplayItem.RowTemplate.Height = 23;
            this.dgvDisplayItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDisplayItem.Size = new System.Drawing.Size(497, 208);
            this.dgvDisplayItem.TabIndex = 0;
            // 
            // ColumnSelected
            // 
            this.ColumnSelected.DataPropertyName = "IsChecked";
            this.ColumnSelected.FillWeight = 50F;
            this.ColumnSelected.HeaderText = "选择";
            this.ColumnSelected.Name = "ColumnSelected";
            // 
            // ColumnItem
            // 
            this.ColumnItem.DataPropertyName = "ItemNameDisPlay";
            this.ColumnItem.FillWeight = 70F;
            this.ColumnItem.HeaderText = "项目";
            this.ColumnItem.Name = "ColumnItem";
            this.ColumnItem.ReadOnly = true;
            this.ColumnItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.DataPropertyName = "DescriptionRes";
            this.ColumnDescription.HeaderText = "标题描述";
            this.ColumnDescription.Name = "ColumnDescription";
            this.ColumnDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnColumnSpacing
            // 
            this.ColumnColumnSpacing.DataPropertyName = "ColumnSpacing";
            this.ColumnColumnSpacing.FillWeight = 60F;
            this.ColumnColumnSpacing.HeaderText = "列间距";
            this.ColumnColumnSpacing.Name = "ColumnColumnSpacing";
            this.ColumnColumnSpacing.ReadOnly = true;
            this.ColumnColumnSpacing.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnDisplayItemDefult
            // 
            this.btnDisplayItemDefult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnDisplayItemDefult.Location = new System.Drawing.Point(189, 240);
            this.btnDisplayItemDefult.Name = "btnDisplayItemDefult";
            this.btnDisplayItemDefult.Size = new System.Drawing.Size(114, 27);
            this.btnDisplayItemDefult.TabIndex = 3;
            this.btnDisplayItemDefult.Text = "恢复默认排序";
            this.btnDisplayItemDefult.UseVisualStyleBackColor = true;
            // 
            // btnDisplayItemDown
            // 
            this.btnDisplayItemDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnDisplayItemDown.Location = new System.Drawing.Point(96, 240);
            this.btnDisplayItemDown.Name = "btnDisplayItemDown";
            this.btnDisplayItemDown.Size = new System.Drawing.Size(87, 27);
            this.btnDisplayItemDown.TabIndex = 2;
            this.btnDisplayItemDown.Text = "下移";
            this.btnDisplayItemDown.UseVisualStyleBackColor = true;
            // 
            // btnDisplayItemUp
            // 
            this.btnDisplayItemUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnDisplayItemUp.Location = new System.Drawing.Point(3, 240);
            this.btnDisplayItemUp.Name = "btnDisplayItemUp";
            this.btnDisplayItemUp.Size = new System.Drawing.Size(87, 27);
            this.btnDisplayItemUp.TabIndex = 1;
            this.btnDisplayItemUp.Text = "上移";
            this.btnDisplayItemUp.UseVisualStyleBackColor = true;
            // 
            // chkAutoColumnSpace
            // 
            this.chkAutoColumnSpace.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkAutoColumnSpace.AutoSize = true;
            this.chkAutoColumnSpace.Checked = true;
            this.chkAutoColumnSpace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel4.SetColumnSpan(this.chkAutoColumnSpace, 2);
            this.chkAutoColumnSpace.Location = new System.Drawing.Point(96, 5);
            this.chkAutoColumnSpace.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.chkAutoColumnSpace.Name = "chkAutoColumnSpace";
            this.chkAutoColumnSpace.Size = new System.Drawing.Size(99, 21);
            this.chkAutoColumnSpace.TabIndex = 5;
            this.chkAutoColumnSpace.Text = "自适应列间距";
            this.chkAutoColumnSpace.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(20, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "操作记录设置";
            // 
            // grpSequence
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.grpSequence, 2);
            this.grpSequence.Controls.Add(this.tableLayoutPanel3);
            this.grpSequence.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSequence.Location = new System.Drawing.Point(6, 408);
            this.grpSequence.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpSequence.Name = "grpSequence";
            this.grpSequence.Padding = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.grpSequence.Size = new System.Drawing.Size(509, 86);
            this.grpSequence.TabIndex = 3;
            this.grpSequence.TabStop = false;
            this.grpSequence.Text = "顺序";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.rdbSortProperOrder, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.rdbSortReserveOrder, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblDate, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.cmbDateFormat, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblTime, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.cmbTimeFormat, 4, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(503, 63);
            this.tableLayoutPanel3.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 7);
            this.label3.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 9;
            this.label3.Text = "时间";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 38);
            this.label4.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 17);
            this.label4.TabIndex = 12;
            this.label4.Text = "格式";
            // 
            // rdbSortProperOrder
            // 
            this.rdbSortProperOrder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbSortProperOrder.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.rdbSortProperOrder, 2);
            this.rdbSortProperOrder.Location = new System.Drawing.Point(97, 5);
            this.rdbSortProperOrder.Name = "rdbSortProperOrder";
            this.rdbSortProperOrder.Size = new System.Drawing.Size(74, 21);
            this.rdbSortProperOrder.TabIndex = 10;
            this.rdbSortProperOrder.TabStop = true;
            this.rdbSortProperOrder.Text = "时间顺序";
            this.rdbSortProperOrder.UseVisualStyleBackColor = true;
            // 
            // rdbSortReserveOrder
            // 
            this.rdbSortReserveOrder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbSortReserveOrder.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.rdbSortReserveOrder, 2);
            this.rdbSortReserveOrder.Location = new System.Drawing.Point(301, 5);
            this.rdbSortReserveOrder.Name = "rdbSortReserveOrder";
            this.rdbSortReserveOrder.Size = new System.Drawing.Size(74, 21);
            this.rdbSortReserveOrder.TabIndex = 11;
            this.rdbSortReserveOrder.TabStop = true;
            this.rdbSortReserveOrder.Text = "时间逆序";
            this.rdbSortReserveOrder.UseVisualStyleBackColor = true;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(94, 38);
            this.lblDate.Margin = new System.Windows.Forms.Padding(0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(32, 17);
            this.lblDate.TabIndex = 15;
            this.lblDate.Text = "日期";
            // 
            // cmbDateFormat
            // 
            this.cmbDateFormat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFormat.FormattingEnabled = true;
            this.cmbDateFormat.Location = new System.Drawing.Point(129, 37);
            this.cmbDateFormat.Name = "cmbDateFormat";
            this.cmbDateFormat.Size = new System.Drawing.Size(115, 25);
            this.cmbDateFormat.TabIndex = 16;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(298, 38);
            this.lblTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(32, 17);
            this.lblTime.TabIndex = 17;
            this.lblTime.Text = "时间";
            // 
            // cmbTimeFormat
            // 
            this.cmbTimeFormat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeFormat.FormattingEnabled = true;
            this.cmbTimeFormat.Location = new System.Drawing.Point(333, 37);
            this.cmbTimeFormat.Name = "cmbTimeFormat";
            this.cmbTimeFormat.Size = new System.Drawing.Size(115, 25);
            this.cmbTimeFormat.TabIndex = 18;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage2.Size = new System.Drawing.Size(521, 654);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "显示";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.xjGroupBoxUseTitle, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.grpTable, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tableStringStyle, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 8);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 184F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(521, 646);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // xjGroupBoxUseTitle
            // 
            this.xjGroupBoxUseTitle.Checked = false;
            this.xjGroupBoxUseTitle.Controls.Add(this.multiLanguagePanelTitle);
            this.xjGroupBoxUseTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xjGroupBoxUseTitle.FColor = System.Drawing.Color.Black;
            this.xjGroupBoxUseTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xjGroupBoxUseTitle.LineColor = System.Drawing.Color.Silver;
            this.xjGroupBoxUseTitle.Location = new System.Drawing.Point(3, 3);
            this.xjGroupBoxUseTitle.Name = "xjGroupBoxUseTitle";
            this.xjGroupBoxUseTitle.Padding = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.xjGroupBoxUseTitle.Size = new System.Drawing.Size(515, 178);
            this.xjGroupBoxUseTitle.TabIndex = 0;
            this.xjGroupBoxUseTitle.Text = "使用标题";
            this.xjGroupBoxUseTitle.XJtext = "使用标题";
            // 
            // multiLanguagePanelTitle
            // 
            this.multiLanguagePanelTitle.AcceptReturns = true;
            this.multiLanguagePanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLanguagePanelTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.multiLanguagePanelTitle.IsManualInput = true;
            this.multiLanguagePanelTitle.Location = new System.Drawing.Point(3, 15);
            this.multiLanguagePanelTitle.MultiLanguageType = Hmi.UI.MultiLanguagePanel.DataTableType.StringDt;
            this.multiLanguagePanelTitle.Name = "multiLanguagePanelTitle";
            this.multiLanguagePanelTitle.Size = new System.Drawing.Size(509, 160);
            this.multiLanguagePanelTitle.SupportMutiSet = false;
            this.multiLanguagePanelTitle.TabIndex = 0;
            // 
            // grpTable
            // 
            this.grpTable.Controls.Add(this.tableLayoutPanel5);
            this.grpTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTable.Location = new System.Drawing.Point(6, 331);
            this.grpTable.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpTable.Name = "grpTable";
            this.grpTable.Padding = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.grpTable.Size = new System.Drawing.Size(509, 224);
            this.grpTable.TabIndex = 1;
            this.grpTable.TabStop = false;
            this.grpTable.Text = "表格";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.4F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.6F));
            this.tableLayoutPanel5.Controls.Add(this.xjInputBackgroundColor, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.borderStylePanelGrid, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.xjInputTitleBakColor, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.borderStylePanelBorder, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.chkUsedGrid, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.chkUseBorder, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(7, 17);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 5;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(499, 204);
            this.tableLayoutPanel5.TabIndex = 6;
            // 
            // xjInputBackgroundColor
            // 
            this.xjInputBackgroundColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xjInputBackgroundColor.CustomSize = "43";
            this.xjInputBackgroundColor.Location = new System.Drawing.Point(7, 3);
            this.xjInputBackgroundColor.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.xjInputBackgroundColor.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputBackgroundColor.Name = "xjInputBackgroundColor";
            this.xjInputBackgroundColor.Size = new System.Drawing.Size(176, 24);
            this.xjInputBackgroundColor.TabIndex = 0;
            this.xjInputBackgroundColor.XJAllowEmpty = true;
            this.xjInputBackgroundColor.XJColor = System.Drawing.Color.Black;
            this.xjInputBackgroundColor.XJDataSource = "";
            this.xjInputBackgroundColor.XJDecimalPlaces = 0;
            this.xjInputBackgroundColor.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.xjInputBackgroundColor.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ColorComboBox;
            this.xjInputBackgroundColor.XJInputValue = "Color";
            this.xjInputBackgroundColor.XJlbDescribe = "背景色";
            this.xjInputBackgroundColor.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjInputBackgroundColor.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputBackgroundColor.XJVerfityMode = Hmi.UI.Verfity.Float;
            this.xjInputBackgroundColor.XJVerifyMax = false;
            // 
            // borderStylePanelGrid
            // 
            this.borderStylePanelGrid.BorderSize = 0;
            this.tableLayoutPanel5.SetColumnSpan(this.borderStylePanelGrid, 2);
            this.borderStylePanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderStylePanelGrid.Location = new System.Drawing.Point(3, 146);
            this.borderStylePanelGrid.Maximum = 10;
            this.borderStylePanelGrid.Minimum = 0;
            this.borderStylePanelGrid.Name = "borderStylePanelGrid";
            this.borderStylePanelGrid.PanelStyle = Hmi.UI.BorderStylePanel.BorderStylePanelEnum.Horizontal;
            this.borderStylePanelGrid.ShownSize = true;
            this.borderStylePanelGrid.Size = new System.Drawing.Size(493, 55);
            this.borderStylePanelGrid.TabIndex = 5;
            // 
            // xjInputTitleBakColor
            // 
            this.xjInputTitleBakColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xjInputTitleBakColor.CustomSize = "43";
            this.xjInputTitleBakColor.Location = new System.Drawing.Point(249, 3);
            this.xjInputTitleBakColor.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputTitleBakColor.Name = "xjInputTitleBakColor";
            this.xjInputTitleBakColor.Size = new System.Drawing.Size(180, 24);
            this.xjInputTitleBakColor.TabIndex = 1;
            this.xjInputTitleBakColor.XJAllowEmpty = true;
            this.xjInputTitleBakColor.XJColor = System.Drawing.Color.Black;
            this.xjInputTitleBakColor.XJDataSource = "";
            this.xjInputTitleBakColor.XJDecimalPlaces = 0;
            this.xjInputTitleBakColor.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.xjInputTitleBakColor.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ColorComboBox;
            this.xjInputTitleBakColor.XJInputValue = "Color";
            this.xjInputTitleBakColor.XJlbDescribe = "标题背景色";
            this.xjInputTitleBakColor.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjInputTitleBakColor.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputTitleBakColor.XJVerfityMode = Hmi.UI.Verfity.Float;
            this.xjInputTitleBakColor.XJVerifyMax = false;
            // 
            // borderStylePanelBorder
            // 
            this.borderStylePanelBorder.BorderSize = 0;
            this.tableLayoutPanel5.SetColumnSpan(this.borderStylePanelBorder, 2);
            this.borderStylePanelBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderStylePanelBorder.Location = new System.Drawing.Point(3, 59);
            this.borderStylePanelBorder.Maximum = 10;
            this.borderStylePanelBorder.Minimum = 0;
            this.borderStylePanelBorder.Name = "borderStylePanelBorder";
            this.borderStylePanelBorder.PanelStyle = Hmi.UI.BorderStylePanel.BorderStylePanelEnum.Horizontal;
            this.borderStylePanelBorder.ShownSize = true;
            this.borderStylePanelBorder.Size = new System.Drawing.Size(493, 55);
            this.borderStylePanelBorder.TabIndex = 2;
            // 
            // chkUsedGrid
            // 
            this.chkUsedGrid.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkUsedGrid.AutoSize = true;
            this.chkUsedGrid.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkUsedGrid.Location = new System.Drawing.Point(9, 122);
            this.chkUsedGrid.Margin = new System.Windows.Forms.Padding(9, 3, 3, 0);
            this.chkUsedGrid.Name = "chkUsedGrid";
            this.chkUsedGrid.Size = new System.Drawing.Size(51, 21);
            this.chkUsedGrid.TabIndex = 4;
            this.chkUsedGrid.Text = "网格";
            this.chkUsedGrid.UseVisualStyleBackColor = true;
            // 
            // chkUseBorder
            // 
            this.chkUseBorder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkUseBorder.AutoSize = true;
            this.chkUseBorder.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkUseBorder.Location = new System.Drawing.Point(9, 35);
            this.chkUseBorder.Margin = new System.Windows.Forms.Padding(9, 3, 3, 0);
            this.chkUseBorder.Name = "chkUseBorder";
            this.chkUseBorder.Size = new System.Drawing.Size(51, 21);
            this.chkUseBorder.TabIndex = 3;
            this.chkUseBorder.Text = "外框";
            this.chkUseBorder.UseVisualStyleBackColor = true;
            // 
            // tableStringStyle
            // 
            this.tableStringStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableStringStyle.Location = new System.Drawing.Point(6, 190);
            this.tableStringStyle.Margin = new System.Windows.Forms.Padding(6, 6, 6, 3);
            this.tableStringStyle.Name = "tableStringStyle";
            this.tableStringStyle.SameStyleUsed = false;
            this.tableStringStyle.Size = new System.Drawing.Size(509, 135);
            this.tableStringStyle.TabIndex = 2;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tlpSearch);
            this.tabPage3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage3.Size = new System.Drawing.Size(521, 654);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "查询";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tlpSearch
            // 
            this.tlpSearch.ColumnCount = 1;
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSearch.Controls.Add(this.exportSearchPanel, 0, 0);
            this.tlpSearch.Controls.Add(this.grpSearchByUserName, 0, 6);
            this.tlpSearch.Controls.Add(this.grpSearchByPeriod, 0, 4);
            this.tlpSearch.Controls.Add(this.grpSearchByReg, 0, 5);
            this.tlpSearch.Controls.Add(this.grpSearchType, 0, 1);
            this.tlpSearch.Controls.Add(this.grpSearchControl, 0, 2);
            this.tlpSearch.Controls.Add(this.grpSearchByDate, 0, 3);
            this.tlpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSearch.Location = new System.Drawing.Point(0, 8);
            this.tlpSearch.Name = "tlpSearch";
            this.tlpSearch.RowCount = 7;
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSearch.Size = new System.Drawing.Size(521, 646);
            this.tlpSearch.TabIndex = 2;
            // 
            // exportSearchPanel
            // 
            this.exportSearchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportSearchPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.exportSearchPanel.Location = new System.Drawing.Point(9, 3);
            this.exportSearchPanel.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.exportSearchPanel.Name = "exportSearchPanel";
            this.exportSearchPanel.Size = new System.Drawing.Size(509, 33);
            this.exportSearchPanel.TabIndex = 1;
            // 
            // grpSearchByUserName
            // 
            this.grpSearchByUserName.Controls.Add(this.xjVarInfoSearchUserNameVar);
            this.grpSearchByUserName.Controls.Add(this.xjInputSearchUserName);
            this.grpSearchByUserName.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSearchByUserName.Location = new System.Drawing.Point(6, 576);
            this.grpSearchByUserName.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpSearchByUserName.Name = "grpSearchByUserName";
            this.grpSearchByUserName.Size = new System.Drawing.Size(509, 56);
            this.grpSearchByUserName.TabIndex = 3;
            this.grpSearchByUserName.TabStop = false;
            this.grpSearchByUserName.Text = "用户名";
            // 
            // xjVarInfoSearchUserNameVar
            // 
            this.xjVarInfoSearchUserNameVar.ExtraLength = 0;
            this.xjVarInfoSearchUserNameVar.Location = new System.Drawing.Point(188, 20);
            this.xjVarInfoSearchUserNameVar.Name = "xjVarInfoSearchUserNameVar";
            this.xjVarInfoSearchUserNameVar.Size = new System.Drawing.Size(176, 26);
            this.xjVarInfoSearchUserNameVar.TabIndex = 2;
            this.xjVarInfoSearchUserNameVar.Used = false;
            this.xjVarInfoSearchUserNameVar.XJCheckBoxEnable = true;
            this.xjVarInfoSearchUserNameVar.XJCheckControl = Hmi.UI.CheckControl.CheckBoxButton;
            this.xjVarInfoSearchUserNameVar.XJSelectBoxDesc = "寄存器控制";
            // 
            // xjInputSearchUserName
            // 
            this.xjInputSearchUserName.CustomSize = "43";
            this.xjInputSearchUserName.Location = new System.Drawing.Point(30, 20);
            this.xjInputSearchUserName.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputSearchUserName.Name = "xjInputSearchUserName";
            this.xjInputSearchUserName.Size = new System.Drawing.Size(152, 27);
            this.xjInputSearchUserName.TabIndex = 1;
            this.xjInputSearchUserName.XJAllowEmpty = true;
            this.xjInputSearchUserName.XJColor = System.Drawing.Color.Black;
            this.xjInputSearchUserName.XJDataSource = "";
            this.xjInputSearchUserName.XJDecimalPlaces = 0;
            this.xjInputSearchUserName.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.xjInputSearchUserName.XJInputBoxStyle = Hmi.UI.InputBoxStyle.TextBox;
            this.xjInputSearchUserName.XJInputValue = "";
            this.xjInputSearchUserName.XJlbDescribe = "用户名";
            this.xjInputSearchUserName.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjInputSearchUserName.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputSearchUserName.XJVerfityMode = Hmi.UI.Verfity.Float;
            this.xjInputSearchUserName.XJVerifyMax = false;
            // 
            // grpSearchByPeriod
            // 
            this.grpSearchByPeriod.Controls.Add(this.tableLayoutPanel6);
            this.grpSearchByPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSearchByPeriod.Location = new System.Drawing.Point(6, 314);
            this.grpSearchByPeriod.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpSearchByPeriod.Name = "grpSearchByPeriod";
            this.grpSearchByPeriod.Size = new System.Drawing.Size(509, 170);
            this.grpSearchByPeriod.TabIndex = 15;
            this.grpSearchByPeriod.TabStop = false;
            this.grpSearchByPeriod.Text = "查询时间段(仅支持查询1970年1月1日8时0分0秒之后的数据)";
            this.grpSearchByPeriod.Visible = false;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 9;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.label26, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblPeriodDescribe, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.btnPeriodVar, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.dtpFrom, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.nudFromHour, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.chkPeriodVarUsed, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.nudToSecond, 7, 1);
            this.tableLayoutPanel6.Controls.Add(this.label25, 8, 1);
            this.tableLayoutPanel6.Controls.Add(this.label20, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.nudFromMinute, 5, 0);
            this.tableLayoutPanel6.Controls.Add(this.nudToMinute, 5, 1);
            this.tableLayoutPanel6.Controls.Add(this.label24, 6, 1);
            this.tableLayoutPanel6.Controls.Add(this.label21, 6, 0);
            this.tableLayoutPanel6.Controls.Add(this.nudToHour, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.nudFromSecond, 7, 0);
            this.tableLayoutPanel6.Controls.Add(this.label23, 4, 1);
            this.tableLayoutPanel6.Controls.Add(this.dtpto, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.label22, 8, 0);
            this.tableLayoutPanel6.Controls.Add(this.label27, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.Size = new System.Drawing.Size(503, 150);
            this.tableLayoutPanel6.TabIndex = 26;
            // 
            // label26
            // 
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(12, 13);
            this.label26.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(20, 17);
            this.label26.TabIndex = 7;
            this.label26.Text = "从";
            // 
            // lblPeriodDescribe
            // 
            this.lblPeriodDescribe.AutoEllipsis = true;
            this.tableLayoutPanel6.SetColumnSpan(this.lblPeriodDescribe, 8);
            this.lblPeriodDescribe.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPeriodDescribe.Location = new System.Drawing.Point(44, 132);
            this.lblPeriodDescribe.Name = "lblPeriodDescribe";
            this.lblPeriodDescribe.Size = new System.Drawing.Size(344, 17);
            this.lblPeriodDescribe.TabIndex = 12;
            this.lblPeriodDescribe.Text = "时间段寄存器描述";
            this.lblPeriodDescribe.Visible = false;
            // 
            // btnPeriodVar
            // 
            this.btnPeriodVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPeriodVar.AutoEllipsis = true;
            this.tableLayoutPanel6.SetColumnSpan(this.btnPeriodVar, 3);
            this.btnPeriodVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPeriodVar.Location = new System.Drawing.Point(114, 96);
            this.btnPeriodVar.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnPeriodVar.Name = "btnPeriodVar";
            this.btnPeriodVar.Size = new System.Drawing.Size(90, 27);
            this.btnPeriodVar.TabIndex = 23;
            this.btnPeriodVar.UseVisualStyleBackColor = true;
            this.btnPeriodVar.Visible = false;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel6.SetColumnSpan(this.dtpFrom, 2);
            this.dtpFrom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpFrom.Location = new System.Drawing.Point(44, 10);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(124, 23);
            this.dtpFrom.TabIndex = 10;
            // 
            // nudFromHour
            // 
            this.nudFromHour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudFromHour.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudFromHour.Location = new System.Drawing.Point(174, 10);
            this.nudFromHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudFromHour.Name = "nudFromHour";
            this.nudFromHour.Size = new System.Drawing.Size(50, 23);
            this.nudFromHour.TabIndex = 20;
            // 
            // chkPeriodVarUsed
            // 
            this.chkPeriodVarUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPeriodVarUsed.AutoSize = true;
            this.chkPeriodVarUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkPeriodVarUsed.Location = new System.Drawing.Point(44, 99);
            this.chkPeriodVarUsed.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkPeriodVarUsed.Name = "chkPeriodVarUsed";
            this.chkPeriodVarUsed.Size = new System.Drawing.Size(70, 21);
            this.chkPeriodVarUsed.TabIndex = 22;
            this.chkPeriodVarUsed.Text = "寄存器控制";
            this.chkPeriodVarUsed.UseVisualStyleBackColor = true;
            // 
            // nudToSecond
            // 
            this.nudToSecond.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudToSecond.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudToSecond.Location = new System.Drawing.Point(386, 54);
            this.nudToSecond.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudToSecond.Name = "nudToSecond";
            this.nudToSecond.Size = new System.Drawing.Size(50, 23);
            this.nudToSecond.TabIndex = 25;
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(444, 57);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(20, 17);
            this.label25.TabIndex = 7;
            this.label25.Text = "秒";
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(233, 13);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(20, 17);
            this.label20.TabIndex = 7;
            this.label20.Text = "时";
            // 
            // nudFromMinute
            // 
            this.nudFromMinute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudFromMinute.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudFromMinute.Location = new System.Drawing.Point(285, 10);
            this.nudFromMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudFromMinute.Name = "nudFromMinute";
            this.nudFromMinute.Size = new System.Drawing.Size(46, 23);
            this.nudFromMinute.TabIndex = 22;
            // 
            // nudToMinute
            // 
            this.nudToMinute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudToMinute.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudToMinute.Location = new System.Drawing.Point(285, 54);
            this.nudToMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudToMinute.Name = "nudToMinute";
            this.nudToMinute.Size = new System.Drawing.Size(46, 23);
            this.nudToMinute.TabIndex = 24;
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(337, 57);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(20, 17);
            this.label24.TabIndex = 7;
            this.label24.Text = "分";
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(337, 13);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(20, 17);
            this.label21.TabIndex = 7;
            this.label21.Text = "分";
            // 
            // nudToHour
            // 
            this.nudToHour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudToHour.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudToHour.Location = new System.Drawing.Point(174, 54);
            this.nudToHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudToHour.Name = "nudToHour";
            this.nudToHour.Size = new System.Drawing.Size(50, 23);
            this.nudToHour.TabIndex = 21;
            // 
            // nudFromSecond
            // 
            this.nudFromSecond.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudFromSecond.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudFromSecond.Location = new System.Drawing.Point(386, 10);
            this.nudFromSecond.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudFromSecond.Name = "nudFromSecond";
            this.nudFromSecond.Size = new System.Drawing.Size(50, 23);
            this.nudFromSecond.TabIndex = 23;
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(233, 57);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(20, 17);
            this.label23.TabIndex = 7;
            this.label23.Text = "时";
            // 
            // dtpto
            // 
            this.dtpto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel6.SetColumnSpan(this.dtpto, 2);
            this.dtpto.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpto.Location = new System.Drawing.Point(44, 54);
            this.dtpto.Name = "dtpto";
            this.dtpto.Size = new System.Drawing.Size(124, 23);
            this.dtpto.TabIndex = 10;
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(444, 13);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(20, 17);
            this.label22.TabIndex = 7;
            this.label22.Text = "秒";
            // 
            // label27
            // 
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new System.Drawing.Point(12, 57);
            this.label27.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(20, 17);
            this.label27.TabIndex = 7;
            this.label27.Text = "到";
            // 
            // grpSearchByReg
            // 
            this.grpSearchByReg.Controls.Add(this.btnSearchReg);
            this.grpSearchByReg.Controls.Add(this.lblRegDescribe);
            this.grpSearchByReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSearchByReg.Location = new System.Drawing.Point(6, 490);
            this.grpSearchByReg.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpSearchByReg.Name = "grpSearchByReg";
            this.grpSearchByReg.Size = new System.Drawing.Size(509, 80);
            this.grpSearchByReg.TabIndex = 16;
            this.grpSearchByReg.TabStop = false;
            this.grpSearchByReg.Text = "查询寄存器";
            this.grpSearchByReg.Visible = false;
            // 
            // btnSearchReg
            // 
            this.btnSearchReg.AutoEllipsis = true;
            this.btnSearchReg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearchReg.Location = new System.Drawing.Point(30, 22);
            this.btnSearchReg.Name = "btnSearchReg";
            this.btnSearchReg.Size = new System.Drawing.Size(90, 25);
            this.btnSearchReg.TabIndex = 22;
            this.btnSearchReg.UseVisualStyleBackColor = true;
            // 
            // lblRegDescribe
            // 
            this.lblRegDescribe.AutoEllipsis = true;
            this.lblRegDescribe.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRegDescribe.Location = new System.Drawing.Point(28, 52);
            this.lblRegDescribe.Name = "lblRegDescribe";
            this.lblRegDescribe.Size = new System.Drawing.Size(346, 17);
            this.lblRegDescribe.TabIndex = 7;
            this.lblRegDescribe.Text = "查询寄存器描述";
            // 
            // grpSearchType
            // 
            this.grpSearchType.Controls.Add(this.tlpSearchType);
            this.grpSearchType.Controls.Add(this.chkSearchUsed);
            this.grpSearchType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSearchType.Location = new System.Drawing.Point(6, 42);
            this.grpSearchType.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpSearchType.Name = "grpSearchType";
            this.grpSearchType.Padding = new System.Windows.Forms.Padding(24, 3, 3, 3);
            this.grpSearchType.Size = new System.Drawing.Size(509, 84);
            this.grpSearchType.TabIndex = 3;
            this.grpSearchType.TabStop = false;
            // 
            // tlpSearchType
            // 
            this.tlpSearchType.ColumnCount = 4;
            this.tlpSearchType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSearchType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpSearchType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSearchType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpSearchType.Controls.Add(this.rdoSearchByVar, 0, 1);
            this.tlpSearchType.Controls.Add(this.rdoSearchByUserName, 3, 0);
            this.tlpSearchType.Controls.Add(this.lblDescribe, 2, 1);
            this.tlpSearchType.Controls.Add(this.rdoSearchByDate, 0, 0);
            this.tlpSearchType.Controls.Add(this.rdoSearchByPeriod, 2, 0);
            this.tlpSearchType.Controls.Add(this.btnSearchVar, 1, 1);
            this.tlpSearchType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSearchType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpSearchType.Location = new System.Drawing.Point(24, 17);
            this.tlpSearchType.Name = "tlpSearchType";
            this.tlpSearchType.RowCount = 2;
            this.tlpSearchType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlpSearchType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tlpSearchType.Size = new System.Drawing.Size(482, 64);
            this.tlpSearchType.TabIndex = 0;
            // 
            // rdoSearchByVar
            // 
            this.rdoSearchByVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoSearchByVar.AutoSize = true;
            this.rdoSearchByVar.Location = new System.Drawing.Point(6, 35);
            this.rdoSearchByVar.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.rdoSearchByVar.Name = "rdoSearchByVar";
            this.rdoSearchByVar.Size = new System.Drawing.Size(110, 21);
            this.rdoSearchByVar.TabIndex = 6;
            this.rdoSearchByVar.TabStop = true;
            this.rdoSearchByVar.Text = "寄存器控制查询";
            this.rdoSearchByVar.UseVisualStyleBackColor = true;
            // 
            // rdoSearchByUserName
            // 
            this.rdoSearchByUserName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rdoSearchByUserName.AutoSize = true;
            this.rdoSearchByUserName.Location = new System.Drawing.Point(360, 3);
            this.rdoSearchByUserName.Name = "rdoSearchByUserName";
            this.rdoSearchByUserName.Size = new System.Drawing.Size(98, 21);
            this.rdoSearchByUserName.TabIndex = 3;
            this.rdoSearchByUserName.TabStop = true;
            this.rdoSearchByUserName.Text = "按用户名查询";
            this.rdoSearchByUserName.UseVisualStyleBackColor = true;
            this.rdoSearchByUserName.Visible = false;
            // 
            // lblDescribe
            // 
            this.lblDescribe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescribe.AutoSize = true;
            this.tlpSearchType.SetColumnSpan(this.lblDescribe, 2);
            this.lblDescribe.Location = new System.Drawing.Point(216, 37);
            this.lblDescribe.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblDescribe.Name = "lblDescribe";
            this.lblDescribe.Size = new System.Drawing.Size(156, 17);
            this.lblDescribe.TabIndex = 5;
            this.lblDescribe.Text = "寄存器值 : 0 日期, 1 时间段";
            this.lblDescribe.Visible = false;
            // 
            // rdoSearchByDate
            // 
            this.rdoSearchByDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoSearchByDate.AutoSize = true;
            this.rdoSearchByDate.Location = new System.Drawing.Point(6, 3);
            this.rdoSearchByDate.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.rdoSearchByDate.Name = "rdoSearchByDate";
            this.rdoSearchByDate.Size = new System.Drawing.Size(86, 21);
            this.rdoSearchByDate.TabIndex = 1;
            this.rdoSearchByDate.TabStop = true;
            this.rdoSearchByDate.Text = "按日期查询";
            this.rdoSearchByDate.UseVisualStyleBackColor = true;
            // 
            // rdoSearchByPeriod
            // 
            this.rdoSearchByPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoSearchByPeriod.AutoSize = true;
            this.rdoSearchByPeriod.Location = new System.Drawing.Point(219, 3);
            this.rdoSearchByPeriod.Name = "rdoSearchByPeriod";
            this.rdoSearchByPeriod.Size = new System.Drawing.Size(98, 21);
            this.rdoSearchByPeriod.TabIndex = 2;
            this.rdoSearchByPeriod.TabStop = true;
            this.rdoSearchByPeriod.Text = "按时间段查询";
            this.rdoSearchByPeriod.UseVisualStyleBackColor = true;
            // 
            // btnSearchVar
            // 
            this.btnSearchVar.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnSearchVar.Location = new System.Drawing.Point(120, 33);
            this.btnSearchVar.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.btnSearchVar.Name = "btnSearchVar";
            this.btnSearchVar.Size = new System.Drawing.Size(90, 26);
            this.btnSearchVar.TabIndex = 7;
            this.btnSearchVar.UseVisualStyleBackColor = true;
            this.btnSearchVar.Visible = false;
            // 
            // chkSearchUsed
            // 
            this.chkSearchUsed.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkSearchUsed.AutoSize = true;
            this.chkSearchUsed.BackColor = System.Drawing.SystemColors.Window;
            this.chkSearchUsed.Checked = true;
            this.chkSearchUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSearchUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSearchUsed.Location = new System.Drawing.Point(6, -3);
            this.chkSearchUsed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 0);
            this.chkSearchUsed.Name = "chkSearchUsed";
            this.chkSearchUsed.Size = new System.Drawing.Size(123, 21);
            this.chkSearchUsed.TabIndex = 2;
            this.chkSearchUsed.Text = "启用操作记录查询";
            this.chkSearchUsed.UseVisualStyleBackColor = false;
            // 
            // grpSearchControl
            // 
            this.grpSearchControl.Controls.Add(this.btnSearchControl);
            this.grpSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSearchControl.Location = new System.Drawing.Point(6, 132);
            this.grpSearchControl.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpSearchControl.Name = "grpSearchControl";
            this.grpSearchControl.Size = new System.Drawing.Size(509, 60);
            this.grpSearchControl.TabIndex = 14;
            this.grpSearchControl.TabStop = false;
            this.grpSearchControl.Text = "查询控制";
            // 
            // btnSearchControl
            // 
            this.btnSearchControl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearchControl.Location = new System.Drawing.Point(29, 20);
            this.btnSearchControl.Name = "btnSearchControl";
            this.btnSearchControl.Size = new System.Drawing.Size(90, 26);
            this.btnSearchControl.TabIndex = 0;
            this.btnSearchControl.UseVisualStyleBackColor = true;
            // 
            // grpSearchByDate
            // 
            this.grpSearchByDate.Controls.Add(this.pnlDataSearch);
            this.grpSearchByDate.Controls.Add(this.btnDateVar);
            this.grpSearchByDate.Controls.Add(this.chkDateVarUsed);
            this.grpSearchByDate.Controls.Add(this.dtpSearchDate);
            this.grpSearchByDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSearchByDate.Location = new System.Drawing.Point(6, 198);
            this.grpSearchByDate.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpSearchByDate.Name = "grpSearchByDate";
            this.grpSearchByDate.Padding = new System.Windows.Forms.Padding(27, 3, 3, 3);
            this.grpSearchByDate.Size = new System.Drawing.Size(509, 110);
            this.grpSearchByDate.TabIndex = 13;
            this.grpSearchByDate.TabStop = false;
            this.grpSearchByDate.Text = "查询日期(仅支持查询1970年1月1日8时0分0秒之后的数据)";
            this.grpSearchByDate.Visible = false;
            // 
            // pnlDataSearch
            // 
            this.pnlDataSearch.Controls.Add(this.lblDateTips);
            this.pnlDataSearch.Location = new System.Drawing.Point(33, 41);
            this.pnlDataSearch.Name = "pnlDataSearch";
            this.pnlDataSearch.Size = new System.Drawing.Size(341, 66);
            this.pnlDataSearch.TabIndex = 22;
            // 
            // lblDateTips
            // 
            this.lblDateTips.AutoEllipsis = true;
            this.lblDateTips.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDateTips.Location = new System.Drawing.Point(4, 3);
            this.lblDateTips.Name = "lblDateTips";
            this.lblDateTips.Size = new System.Drawing.Size(335, 60);
            this.lblDateTips.TabIndex = 16;
            this.lblDateTips.Text = "日期寄存器描述";
            this.lblDateTips.Visible = false;
            // 
            // btnDateVar
            // 
            this.btnDateVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDateVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDateVar.Location = new System.Drawing.Point(281, 13);
            this.btnDateVar.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnDateVar.Name = "btnDateVar";
            this.btnDateVar.Size = new System.Drawing.Size(90, 27);
            this.btnDateVar.TabIndex = 21;
            this.btnDateVar.UseVisualStyleBackColor = true;
            this.btnDateVar.Visible = false;
            // 
            // chkDateVarUsed
            // 
            this.chkDateVarUsed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDateVarUsed.AutoSize = true;
            this.chkDateVarUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkDateVarUsed.Location = new System.Drawing.Point(173, 20);
            this.chkDateVarUsed.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkDateVarUsed.Name = "chkDateVarUsed";
            this.chkDateVarUsed.Size = new System.Drawing.Size(87, 21);
            this.chkDateVarUsed.TabIndex = 20;
            this.chkDateVarUsed.Text = "寄存器控制";
            this.chkDateVarUsed.UseVisualStyleBackColor = true;
            // 
            // dtpSearchDate
            // 
            this.dtpSearchDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpSearchDate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpSearchDate.Location = new System.Drawing.Point(5, 17);
            this.dtpSearchDate.Name = "dtpSearchDate";
            this.dtpSearchDate.Size = new System.Drawing.Size(130, 23);
            this.dtpSearchDate.TabIndex = 10;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.securityPanel1);
            this.tabPage4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tabPage4.Size = new System.Drawing.Size(521, 654);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "安全设置";
            this.tabPage4.UseVisualStyleBackColor = true;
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
            this.securityPanel1.Location = new System.Drawing.Point(3, 8);
            this.securityPanel1.Name = "securityPanel1";
            this.securityPanel1.ShownControlUsed = true;
            this.securityPanel1.Size = new System.Drawing.Size(515, 646);
            this.securityPanel1.TabIndex = 0;
            this.securityPanel1.UserPermUsed = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.locationPanel1);
            this.tabPage5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage5.Size = new System.Drawing.Size(521, 654);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "位置";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // locationPanel1
            // 
            this.locationPanel1.AllowPicMove = true;
            this.locationPanel1.CanScale = true;
            this.locationPanel1.CanScaleH = true;
            this.locationPanel1.CanScaleW = true;
            this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel1.Location = new System.Drawing.Point(0, 8);
            this.locationPanel1.MinHeight = 15;
            this.locationPanel1.MinWidth = 15;
            this.locationPanel1.Name = "locationPanel1";
            this.locationPanel1.Size = new System.Drawing.Size(521, 646);
            this.locationPanel1.SupportOddNumber = true;
            this.locationPanel1.TabIndex = 0;
            // 
            // OperationRecordDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 729);
            this.Controls.Add(this.tabControl1);
            this.Name = "OperationRecordDisplayForm";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.Text = "操作记录显示";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpDisplayItem.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisplayItem)).EndInit();
            this.grpSequence.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.xjGroupBoxUseTitle.ResumeLayout(false);
            this.grpTable.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tlpSearch.ResumeLayout(false);
            this.grpSearchByUserName.ResumeLayout(false);
            this.grpSearchByPeriod.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudToHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromSecond)).EndInit();
            this.grpSearchByReg.ResumeLayout(false);
            this.grpSearchType.ResumeLayout(false);
            this.grpSearchType.PerformLayout();
            this.tlpSearchType.ResumeLayout(false);
            this.tlpSearchType.PerformLayout();
            this.grpSearchControl.ResumeLayout(false);
            this.grpSearchByDate.ResumeLayout(false);
            this.grpSearchByDate.PerformLayout();
            this.pnlDataSearch.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Hmi.UI.ControlDescPanel controlDescPanel;
        private System.Windows.Forms.Button btnOperationRecordSet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpDisplayItem;
        private System.Windows.Forms.Button btnDisplayItemDefult;
        private System.Windows.Forms.Button btnDisplayItemDown;
        private System.Windows.Forms.Button btnDisplayItemUp;
        private System.Windows.Forms.DataGridView dgvDisplayItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Hmi.UI.CustomControls.XJGroupBox xjGroupBoxUseTitle;
        private Hmi.UI.MultiLanguagePanel multiLanguagePanelTitle;
        private System.Windows.Forms.GroupBox grpTable;
        private Hmi.UI.BorderStylePanel borderStylePanelGrid;
        private System.Windows.Forms.CheckBox chkUsedGrid;
        private System.Windows.Forms.CheckBox chkUseBorder;
        private Hmi.UI.BorderStylePanel borderStylePanelBorder;
        private Hmi.UI.UserControls.XJInput xjInputTitleBakColor;
        private Hmi.UI.UserControls.XJInput xjInputBackgroundColor;
        private System.Windows.Forms.RadioButton rdoSearchByUserName;
        private System.Windows.Forms.RadioButton rdoSearchByPeriod;
        private System.Windows.Forms.RadioButton rdoSearchByDate;
        private System.Windows.Forms.GroupBox grpSearchByDate;
        private System.Windows.Forms.DateTimePicker dtpSearchDate;
        private System.Windows.Forms.GroupBox grpSearchControl;
        private System.Windows.Forms.GroupBox grpSearchByPeriod;
        private System.Windows.Forms.Label lblPeriodDescribe;
        private System.Windows.Forms.DateTimePicker dtpto;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label23;
        private Hmi.UI.SecurityPanel securityPanel1;
        private Hmi.UI.UserControls.LocationPanel locationPanel1;
        private System.Windows.Forms.CheckBox chkUseMultiLanguage;
        private System.Windows.Forms.GroupBox grpSearchByReg;
        private System.Windows.Forms.Label lblRegDescribe;
        private System.Windows.Forms.GroupBox grpSequence;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rdbSortReserveOrder;
        private System.Windows.Forms.RadioButton rdbSortProperOrder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkAutoColumnSpace;
        private System.Windows.Forms.Label lblDescribe;
        private Hmi.UI.UI.UserControls.ExportSearchPanel exportSearchPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Hmi.UI.UI.UserControls.TableStringStyle tableStringStyle;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.ComboBox cmbDateFormat;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.ComboBox cmbTimeFormat;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnColumnSpacing;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private System.Windows.Forms.CheckBox chkSearchUsed;
        private System.Windows.Forms.GroupBox grpSearchType;
        private System.Windows.Forms.TableLayoutPanel tlpSearchType;
        private System.Windows.Forms.Button btnSearchControl;
        private System.Windows.Forms.GroupBox grpSearchByUserName;
        private Hmi.UI.XJVarInfo xjVarInfoSearchUserNameVar;
        private Hmi.UI.UserControls.XJInput xjInputSearchUserName;
        private System.Windows.Forms.RadioButton rdoSearchByVar;
        private System.Windows.Forms.Button btnSearchVar;
        private System.Windows.Forms.Button btnDateVar;
        private System.Windows.Forms.CheckBox chkDateVarUsed;
        private System.Windows.Forms.NumericUpDown nudFromHour;
        private System.Windows.Forms.NumericUpDown nudToHour;
        private System.Windows.Forms.NumericUpDown nudFromSecond;
        private System.Windows.Forms.NumericUpDown nudFromMinute;
        private System.Windows.Forms.NumericUpDown nudToSecond;
        private System.Windows.Forms.NumericUpDown nudToMinute;
        private System.Windows.Forms.Button btnPeriodVar;
        private System.Windows.Forms.CheckBox chkPeriodVarUsed;
        private System.Windows.Forms.Button btnSearchReg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lblDateTips;
        private System.Windows.Forms.Panel pnlDataSearch;
    }
}
