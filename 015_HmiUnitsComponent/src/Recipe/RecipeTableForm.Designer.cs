namespace Hmi.Units.Component.Recipe
{
    public partial class RecipeTableForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>
        /// 设计器方法，初始化控件布局
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabRecipeTable = new System.Windows.Forms.TabControl();
            this.tpBasic = new System.Windows.Forms.TabPage();
            this.tlpBasic = new System.Windows.Forms.TableLayoutPanel();
            this.grpDataSrc = new System.Windows.Forms.GroupBox();
            this.tlpDataSrc = new System.Windows.Forms.TableLayoutPanel();
            this.chkIndexSync = new System.Windows.Forms.CheckBox();
            this.lblRecipe = new System.Windows.Forms.Label();
            this.dgvRecipe = new System.Windows.Forms.DataGridView();
            this.choice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.recipeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EditEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usedNums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.integerNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.decimalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEditRecipe = new System.Windows.Forms.Button();
            this.chkAllDisplay = new System.Windows.Forms.CheckBox();
            this.grpCapacity = new System.Windows.Forms.GroupBox();
            this.tlpCapacity = new System.Windows.Forms.TableLayoutPanel();
            this.lblTotalRows = new System.Windows.Forms.Label();
            this.lblPerPageRows = new System.Windows.Forms.Label();
            this.nudTotalRows = new System.Windows.Forms.NumericUpDown();
            this.nudPerPageRows = new System.Windows.Forms.NumericUpDown();
            this.chkEditable = new System.Windows.Forms.CheckBox();
            this.cmbRecipe = new System.Windows.Forms.ComboBox();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.tpDIsplay = new System.Windows.Forms.TabPage();
            this.tlpDisplay = new System.Windows.Forms.TableLayoutPanel();
            this.cmbColorColTitle = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.grpTable = new System.Windows.Forms.GroupBox();
            this.tlpTable = new System.Windows.Forms.TableLayoutPanel();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.chkMultiLangs = new System.Windows.Forms.CheckBox();
            this.chkSerialNo = new System.Windows.Forms.CheckBox();
            this.dgvTable = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnUp = new System.Windows.Forms.Button();
            this.chkColTitle = new System.Windows.Forms.CheckBox();
            this.chkRowTitle = new System.Windows.Forms.CheckBox();
            this.grpTitle = new System.Windows.Forms.GroupBox();
            this.multiLangsPanel = new Hmi.UI.MultiLanguagePanel();
            this.chkTitleUsed = new System.Windows.Forms.CheckBox();
            this.grpSerialStyle = new System.Windows.Forms.GroupBox();
            this.cmbSerialStyle = new System.Windows.Forms.ComboBox();
            this.lblSerialStyle = new System.Windows.Forms.Label();
            this.tableStringStyle = new Hmi.UI.UI.UserControls.TableStringStyle();
            this.lblColorTitle = new System.Windows.Forms.Label();
            this.lblColorColTitle = new System.Windows.Forms.Label();
            this.cmbColorTitle = new OfficePickers.ColorPicker.ComboBoxColorPicker();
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
            this.lblEvenColor = new System.Windows.Forms.Label();
            this.cmbEvenColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.lblOddColor = new System.Windows.Forms.Label();
            this.cmbOddColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.chkDiffColor = new System.Windows.Forms.CheckBox();
            this.lblBack = new System.Windows.Forms.Label();
            this.lblGrid = new System.Windows.Forms.Label();
            this.lblGridLine = new System.Windows.Forms.Label();
            this.presetPanel = new Hmi.UI.UserControls.GridPresetPanel();
            this.grpBorder = new System.Windows.Forms.GroupBox();
            this.borderPanel = new Hmi.UI.BorderStylePanel();
            this.grpFocus = new System.Windows.Forms.GroupBox();
            this.tlpFocus = new System.Windows.Forms.TableLayoutPanel();
            this.cmbCellColorFocus = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbRowColorFocus = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbForeColorFocus = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.lblCellColorFocus = new System.Windows.Forms.Label();
            this.lblRowColorFocus = new System.Windows.Forms.Label();
            this.lblForeColorFocus = new System.Windows.Forms.Label();
            this.tpSearch = new System.Windows.Forms.TabPage();
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.chkSearchUsed = new System.Windows.Forms.CheckBox();
            this.grpMethod = new System.Windows.Forms.GroupBox();
            this.tlpMethod = new System.Windows.Forms.TableLayoutPanel();
            this.rdoByKeyword = new System.Windows.Forms.RadioButton();
            this.rdoByGroupNo = new System.Windows.Forms.RadioButton();
            this.rdoByVarInfo = new System.Windows.Forms.RadioButton();
            this.btnMethodVar = new System.Windows.Forms.Button();
            this.grpSetting = new System.Windows.Forms.GroupBox();
            this.tlpSetting = new System.Windows.Forms.TableLayoutPanel();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.lblSearchCtrl = new System.Windows.Forms.Label();
            this.lblGroupNo = new System.Windows.Forms.Label();
            this.btnSearchCtrl = new System.Windows.Forms.Button();
            this.lblSearchVar = new System.Windows.Forms.Label();
            this.btnSearchVar = new System.Windows.Forms.Button();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtKeyWord = new System.Windows.Forms.TextBox();
            this.vupKeyWord = new Hmi.UI.VarUsedPanel();
            this.movPanelGroupNo = new Hmi.UI.ManualOrVarPanel();
            this.exportSearchPanel = new Hmi.UI.UI.UserControls.ExportSearchPanel();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.tlpSecurity = new System.Windows.Forms.TableLayoutPanel();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase.SuspendLayout();
            this.tabRecipeTable.SuspendLayout();
            this.tpBasic.SuspendLayout();
            this.tlpBasic.SuspendLayout();
            this.grpDataSrc.SuspendLayout();
            this.tlpDataSrc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecipe)).BeginInit();
            this.grpCapacity.SuspendLayout();
            this.tlpCapacity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerPageRows)).BeginInit();
            this.tpDIsplay.SuspendLayout();
            this.tlpDisplay.SuspendLayout();
            this.grpTable.SuspendLayout();
            this.tlpTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            this.grpTitle.SuspendLayout();
            this.grpSerialStyle.SuspendLayout();
            this.tpAppear.SuspendLayout();
            this.tlpAppear.SuspendLayout();
            this.grpSource.SuspendLayout();
            this.tlpSource.SuspendLayout();
            this.grpCustom.SuspendLayout();
            this.tlpCustom.SuspendLayout();
            this.grpGrid.SuspendLayout();
            this.grpBorder.SuspendLayout();
            this.grpFocus.SuspendLayout();
            this.tlpFocus.SuspendLayout();
            this.tpSearch.SuspendLayout();
            this.tlpSearch.SuspendLayout();
            this.grpMethod.SuspendLayout();
            this.tlpMethod.SuspendLayout();
            this.grpSetting.SuspendLayout();
            this.tlpSetting.SuspendLayout();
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
            this.tlpBase.Controls.Add(this.tabRecipeTable, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 701);
            this.tlpBase.TabIndex = 1;
            //
            // tabRecipeTable
            //
            this.tabRecipeTable.Controls.Add(this.tpBasic);
            this.tabRecipeTable.Controls.Add(this.tpDIsplay);
            this.tabRecipeTable.Controls.Add(this.tpAppear);
            this.tabRecipeTable.Controls.Add(this.tpSearch);
            this.tabRecipeTable.Controls.Add(this.tpSecurity);
            this.tabRecipeTable.Controls.Add(this.tpPosition);
            this.tabRecipeTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRecipeTable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabRecipeTable.ItemSize = new System.Drawing.Size(76, 22);
            this.tabRecipeTable.Location = new System.Drawing.Point(8, 8);
            this.tabRecipeTable.Name = "tabRecipeTable";
            this.tabRecipeTable.SelectedIndex = 0;
            this.tabRecipeTable.Size = new System.Drawing.Size(503, 690);
            this.tabRecipeTable.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabRecipeTable.TabIndex = 0;
            //
            // tpBasic
            //
            this.tpBasic.Controls.Add(this.tlpBasic);
            this.tpBasic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpBasic.Location = new System.Drawing.Point(4, 26);
            this.tpBasic.Name = "tpBasic";
            this.tpBasic.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tpBasic.Size = new System.Drawing.Size(495, 660);
            this.tpBasic.TabIndex = 0;
            this.tpBasic.Text = "基本属性";
            this.tpBasic.UseVisualStyleBackColor = true;
            //
            // tlpBasic
            //
            this.tlpBasic.ColumnCount = 1;
            this.tlpBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBasic.Controls.Add(this.grpDataSrc, 0, 1);
            this.tlpBasic.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBasic.Location = new System.Drawing.Point(0, 5);
            this.tlpBasic.Name = "tlpBasic";
            this.tlpBasic.RowCount = 2;
            this.tlpBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBasic.Size = new System.Drawing.Size(495, 655);
            this.tlpBasic.TabIndex = 0;
            //
            // grpDataSrc
            //
            this.grpDataSrc.BackColor = System.Drawing.Color.White;
            this.grpDataSrc.Controls.Add(this.tlpDataSrc);
            this.grpDataSrc.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDataSrc.Location = new System.Drawing.Point(3, 69);
            this.grpDataSrc.Name = "grpDataSrc";
            this.grpDataSrc.Size = new System.Drawing.Size(489, 394);
            this.grpDataSrc.TabIndex = 1;
            this.grpDataSrc.TabStop = false;
            this.grpDataSrc.Text = "数据源";
            //
            // tlpDataSrc
            //
            this.tlpDataSrc.ColumnCount = 4;
            this.tlpDataSrc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tlpDataSrc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tlpDataSrc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tlpDataSrc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataSrc.Controls.Add(this.chkIndexSync, 3, 1);
            this.tlpDataSrc.Controls.Add(this.lblRecipe, 0, 0);
            this.tlpDataSrc.Controls.Add(this.dgvRecipe, 0, 2);
            this.tlpDataSrc.Controls.Add(this.btnEditRecipe, 2, 0);
            this.tlpDataSrc.Controls.Add(this.chkAllDisplay, 0, 1);
            this.tlpDataSrc.Controls.Add(this.grpCapacity, 0, 3);
            this.tlpDataSrc.Controls.Add(this.chkEditable, 2, 1);
            this.tlpDataSrc.Controls.Add(this.cmbRecipe, 1, 0);
            this.tlpDataSrc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDataSrc.Location = new System.Drawing.Point(3, 17);
            this.tlpDataSrc.Name = "tlpDataSrc";
            this.tlpDataSrc.RowCount = 4;
            this.tlpDataSrc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDataSrc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDataSrc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataSrc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpDataSrc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDataSrc.Size = new System.Drawing.Size(483, 374);
            this.tlpDataSrc.TabIndex = 0;
            //
            // chkIndexSync
            //
            this.chkIndexSync.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkIndexSync.AutoSize = true;
            this.chkIndexSync.Enabled = false;
            this.chkIndexSync.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIndexSync.Location = new System.Drawing.Point(326, 34);
            this.chkIndexSync.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.chkIndexSync.Name = "chkIndexSync";
            this.chkIndexSync.Size = new System.Drawing.Size(75, 19);
            this.chkIndexSync.TabIndex = 15;
            this.chkIndexSync.Text = "索引同步";
            this.chkIndexSync.UseVisualStyleBackColor = true;
            //
            // lblRecipe
            //
            this.lblRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecipe.AutoSize = true;
            this.lblRecipe.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecipe.Location = new System.Drawing.Point(10, 6);
            this.lblRecipe.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblRecipe.Name = "lblRecipe";
            this.lblRecipe.Size = new System.Drawing.Size(44, 17);
            this.lblRecipe.TabIndex = 0;
            this.lblRecipe.Text = "配方组";
            this.lblRecipe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // dgvRecipe
            //
            this.dgvRecipe.AllowUserToAddRows = false;
            this.dgvRecipe.AllowUserToDeleteRows = false;
            this.dgvRecipe.AllowUserToResizeColumns = false;
            this.dgvRecipe.AllowUserToResizeRows = false;
            this.dgvRecipe.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvRecipe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRecipe.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRecipe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRecipe.ColumnHeadersHeight = 24;
            this.dgvRecipe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRecipe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.choice,
            this.recipeName,
            this.titleName,
            this.EditEnable,
            this.dataType,
            this.usedNums,
            this.integerNum,
            this.decimalNum});
            this.tlpDataSrc.SetColumnSpan(this.dgvRecipe, 4);
            this.dgvRecipe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecipe.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRecipe.EnableHeadersVisualStyles = false;
            this.dgvRecipe.Location = new System.Drawing.Point(3, 59);
            this.dgvRecipe.MultiSelect = false;
            this.dgvRecipe.Name = "dgvRecipe";
            this.dgvRecipe.RowHeadersVisible = false;
            this.dgvRecipe.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRecipe.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvRecipe.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvRecipe.RowTemplate.Height = 23;
            this.dgvRecipe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecipe.Size = new System.Drawing.Size(477, 222);
            this.dgvRecipe.TabIndex = 3;
            //
            // choice
            //
            this.choice.DataPropertyName = "Show";
            this.choice.HeaderText = "选择";
            this.choice.Name = "choice";
            this.choice.Width = 40;
            //
            // recipeName
            //
            this.recipeName.DataPropertyName = "Tag";
            this.recipeName.HeaderText = "元素名称";
            this.recipeName.Name = "recipeName";
            this.recipeName.ReadOnly = true;
            this.recipeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.recipeName.Width = 120;
            //
            // titleName
            //
            this.titleName.DataPropertyName = "Title";
            this.titleName.HeaderText = "标题名称";
            this.titleName.Name = "titleName";
            this.titleName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.titleName.Visible = false;
            this.titleName.Width = 120;
            //
            // EditEnable
            //
            this.EditEnable.DataPropertyName = "Editable";
            this.EditEnable.HeaderText = "可编辑";
            this.EditEnable.Name = "EditEnable";
            this.EditEnable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EditEnable.Width = 50;
            //
            // dataType
            //
            this.dataType.DataPropertyName = "DataTypeStr";
            this.dataType.HeaderText = "数据类型";
            this.dataType.Name = "dataType";
            this.dataType.ReadOnly = true;
            this.dataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataType.Width = 110;
            //
            // usedNums
            //
            this.usedNums.DataPropertyName = "UsedNum";
            this.usedNums.HeaderText = "个数";
            this.usedNums.Name = "usedNums";
            this.usedNums.ReadOnly = true;
            this.usedNums.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.usedNums.Width = 70;
            //
            // integerNum
            //
            this.integerNum.DataPropertyName = "IntegerNum";
            this.integerNum.HeaderText = "整数位数";
            this.integerNum.Name = "integerNum";
            this.integerNum.ReadOnly = true;
            this.integerNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.integerNum.Width = 70;
            //
            // decimalNum
            //
            this.decimalNum.DataPropertyName = "DecimalNum";
            this.decimalNum.HeaderText = "小数位数";
            this.decimalNum.Name = "decimalNum";
            this.decimalNum.ReadOnly = true;
            this.decimalNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.decimalNum.Width = 70;
            //
            // btnEditRecipe
            //
            this.btnEditRecipe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEditRecipe.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEditRecipe.Location = new System.Drawing.Point(179, 2);
            this.btnEditRecipe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnEditRecipe.Name = "btnEditRecipe";
            this.btnEditRecipe.Size = new System.Drawing.Size(75, 25);
            this.btnEditRecipe.TabIndex = 2;
            this.btnEditRecipe.Text = "配方编辑";
            this.btnEditRecipe.UseVisualStyleBackColor = true;
            //
            // chkAllDisplay
            //
            this.chkAllDisplay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAllDisplay.AutoSize = true;
            this.chkAllDisplay.Checked = true;
            this.chkAllDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tlpDataSrc.SetColumnSpan(this.chkAllDisplay, 2);
            this.chkAllDisplay.Enabled = false;
            this.chkAllDisplay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAllDisplay.Location = new System.Drawing.Point(14, 34);
            this.chkAllDisplay.Margin = new System.Windows.Forms.Padding(14, 4, 3, 3);
            this.chkAllDisplay.Name = "chkAllDisplay";
            this.chkAllDisplay.Size = new System.Drawing.Size(63, 19);
            this.chkAllDisplay.TabIndex = 4;
            this.chkAllDisplay.Text = "全显示";
            this.chkAllDisplay.ThreeState = true;
            this.chkAllDisplay.UseVisualStyleBackColor = true;
            //
            // grpCapacity
            //
            this.grpCapacity.BackColor = System.Drawing.SystemColors.Window;
            this.tlpDataSrc.SetColumnSpan(this.grpCapacity, 4);
            this.grpCapacity.Controls.Add(this.tlpCapacity);
            this.grpCapacity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCapacity.Location = new System.Drawing.Point(3, 287);
            this.grpCapacity.Name = "grpCapacity";
            this.grpCapacity.Size = new System.Drawing.Size(477, 84);
            this.grpCapacity.TabIndex = 12;
            this.grpCapacity.TabStop = false;
            this.grpCapacity.Text = "数据容量";
            //
            // tlpCapacity
            //
            this.tlpCapacity.ColumnCount = 2;
            this.tlpCapacity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tlpCapacity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCapacity.Controls.Add(this.lblTotalRows, 0, 0);
            this.tlpCapacity.Controls.Add(this.lblPerPageRows, 0, 1);
            this.tlpCapacity.Controls.Add(this.nudTotalRows, 1, 0);
            this.tlpCapacity.Controls.Add(this.nudPerPageRows, 1, 1);
            this.tlpCapacity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCapacity.Location = new System.Drawing.Point(3, 17);
            this.tlpCapacity.Name = "tlpCapacity";
            this.tlpCapacity.RowCount = 2;
            this.tlpCapacity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCapacity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCapacity.Size = new System.Drawing.Size(471, 64);
            this.tlpCapacity.TabIndex = 4;
            //
            // lblTotalRows
            //
            this.lblTotalRows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalRows.AutoSize = true;
            this.lblTotalRows.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalRows.Location = new System.Drawing.Point(46, 7);
            this.lblTotalRows.Margin = new System.Windows.Forms.Padding(46, 0, 0, 0);
            this.lblTotalRows.Name = "lblTotalRows";
            this.lblTotalRows.Size = new System.Drawing.Size(52, 17);
            this.lblTotalRows.TabIndex = 0;
            this.lblTotalRows.Text = "总 行 数";
            //
            // lblPerPageRows
            //
            this.lblPerPageRows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPerPageRows.AutoSize = true;
            this.lblPerPageRows.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPerPageRows.Location = new System.Drawing.Point(46, 39);
            this.lblPerPageRows.Margin = new System.Windows.Forms.Padding(46, 0, 0, 0);
            this.lblPerPageRows.Name = "lblPerPageRows";
            this.lblPerPageRows.Size = new System.Drawing.Size(56, 17);
            this.lblPerPageRows.TabIndex = 1;
            this.lblPerPageRows.Text = "每页行数";
            //
            // nudTotalRows
            //
            this.nudTotalRows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudTotalRows.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudTotalRows.Location = new System.Drawing.Point(105, 4);
            this.nudTotalRows.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.nudTotalRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTotalRows.Name = "nudTotalRows";
            this.nudTotalRows.Size = new System.Drawing.Size(112, 23);
            this.nudTotalRows.TabIndex = 4;
            this.nudTotalRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // nudPerPageRows
            //
            this.nudPerPageRows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudPerPageRows.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudPerPageRows.Location = new System.Drawing.Point(105, 36);
            this.nudPerPageRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPerPageRows.Name = "nudPerPageRows";
            this.nudPerPageRows.Size = new System.Drawing.Size(112, 23);
            this.nudPerPageRows.TabIndex = 5;
            this.nudPerPageRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // chkEditable
            //
            this.chkEditable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkEditable.AutoSize = true;
            this.chkEditable.Enabled = false;
            this.chkEditable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkEditable.Location = new System.Drawing.Point(179, 34);
            this.chkEditable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.chkEditable.Name = "chkEditable";
            this.chkEditable.Size = new System.Drawing.Size(63, 19);
            this.chkEditable.TabIndex = 13;
            this.chkEditable.Text = "可编辑";
            this.chkEditable.ThreeState = true;
            this.chkEditable.UseVisualStyleBackColor = true;
            //
            // cmbRecipe
            //
            this.cmbRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRecipe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecipe.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRecipe.FormattingEnabled = true;
            this.cmbRecipe.Location = new System.Drawing.Point(54, 3);
            this.cmbRecipe.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cmbRecipe.Name = "cmbRecipe";
            this.cmbRecipe.Size = new System.Drawing.Size(119, 23);
            this.cmbRecipe.TabIndex = 14;
            //
            // ctrlDescPanel
            //
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(13, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(479, 60);
            this.ctrlDescPanel.TabIndex = 2;
            //
            // tpDIsplay
            //
            this.tpDIsplay.Controls.Add(this.tlpDisplay);
            this.tpDIsplay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpDIsplay.Location = new System.Drawing.Point(4, 26);
            this.tpDIsplay.Name = "tpDIsplay";
            this.tpDIsplay.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tpDIsplay.Size = new System.Drawing.Size(495, 660);
            this.tpDIsplay.TabIndex = 1;
            this.tpDIsplay.Text = "显示";
            this.tpDIsplay.UseVisualStyleBackColor = true;
            //
            // tlpDisplay
            //
            this.tlpDisplay.ColumnCount = 2;
            this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplay.Controls.Add(this.cmbColorColTitle, 1, 4);
            this.tlpDisplay.Controls.Add(this.grpTable, 0, 1);
            this.tlpDisplay.Controls.Add(this.grpTitle, 0, 0);
            this.tlpDisplay.Controls.Add(this.grpSerialStyle, 0, 2);
            this.tlpDisplay.Controls.Add(this.tableStringStyle, 0, 5);
            this.tlpDisplay.Controls.Add(this.lblColorTitle, 0, 3);
            this.tlpDisplay.Controls.Add(this.lblColorColTitle, 0, 4);
            this.tlpDisplay.Controls.Add(this.cmbColorTitle, 1, 3);
            this.tlpDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDisplay.Location = new System.Drawing.Point(0, 5);
            this.tlpDisplay.Name = "tlpDisplay";
            this.tlpDisplay.RowCount = 6;
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 201F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplay.Size = new System.Drawing.Size(495, 655);
            this.tlpDisplay.TabIndex = 0;
            //
            // cmbColorColTitle
            //
            this.cmbColorColTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbColorColTitle.BackColor = System.Drawing.Color.Black;
            this.cmbColorColTitle.Color = System.Drawing.Color.Black;
            this.cmbColorColTitle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColorColTitle.DropDownHeight = 1;
            this.cmbColorColTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorColTitle.DropDownWidth = 1;
            this.cmbColorColTitle.Enabled = false;
            this.cmbColorColTitle.FormattingEnabled = true;
            this.cmbColorColTitle.IntegralHeight = false;
            this.cmbColorColTitle.ItemHeight = 16;
            this.cmbColorColTitle.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbColorColTitle.Location = new System.Drawing.Point(105, 469);
            this.cmbColorColTitle.Name = "cmbColorColTitle";
            this.cmbColorColTitle.Size = new System.Drawing.Size(153, 22);
            this.cmbColorColTitle.TabIndex = 9;
            //
            // grpTable
            //
            this.grpTable.BackColor = System.Drawing.Color.White;
            this.tlpDisplay.SetColumnSpan(this.grpTable, 2);
            this.grpTable.Controls.Add(this.tlpTable);
            this.grpTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpTable.Location = new System.Drawing.Point(6, 169);
            this.grpTable.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpTable.Name = "grpTable";
            this.grpTable.Size = new System.Drawing.Size(483, 195);
            this.grpTable.TabIndex = 1;
            this.grpTable.TabStop = false;
            this.grpTable.Text = "列表显示";
            //
            // tlpTable
            //
            this.tlpTable.ColumnCount = 5;
            this.tlpTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTable.Controls.Add(this.btnDefault, 4, 3);
            this.tlpTable.Controls.Add(this.btnDown, 4, 2);
            this.tlpTable.Controls.Add(this.chkMultiLangs, 0, 0);
            this.tlpTable.Controls.Add(this.chkSerialNo, 1, 0);
            this.tlpTable.Controls.Add(this.dgvTable, 0, 1);
            this.tlpTable.Controls.Add(this.btnUp, 4, 1);
            this.tlpTable.Controls.Add(this.chkColTitle, 3, 0);
            this.tlpTable.Controls.Add(this.chkRowTitle, 2, 0);
            this.tlpTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTable.Location = new System.Drawing.Point(3, 19);
            this.tlpTable.Name = "tlpTable";
            this.tlpTable.RowCount = 4;
            this.tlpTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTable.Size = new System.Drawing.Size(477, 173);
            this.tlpTable.TabIndex = 0;
            //
            // btnDefault
            //
            this.btnDefault.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDefault.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDefault.Location = new System.Drawing.Point(395, 126);
            this.btnDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(79, 26);
            this.btnDefault.TabIndex = 7;
            this.btnDefault.Text = "默认";
            this.btnDefault.UseVisualStyleBackColor = true;
            //
            // btnDown
            //
            this.btnDown.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDown.Location = new System.Drawing.Point(395, 76);
            this.btnDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(79, 26);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "下移";
            this.btnDown.UseVisualStyleBackColor = true;
            //
            // chkMultiLangs
            //
            this.chkMultiLangs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkMultiLangs.AutoSize = true;
            this.chkMultiLangs.Enabled = false;
            this.chkMultiLangs.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkMultiLangs.Location = new System.Drawing.Point(3, 3);
            this.chkMultiLangs.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.chkMultiLangs.Name = "chkMultiLangs";
            this.chkMultiLangs.Size = new System.Drawing.Size(87, 21);
            this.chkMultiLangs.TabIndex = 0;
            this.chkMultiLangs.Text = "使用多语言";
            this.chkMultiLangs.UseVisualStyleBackColor = true;
            //
            // chkSerialNo
            //
            this.chkSerialNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.chkSerialNo.AutoSize = true;
            this.chkSerialNo.Checked = true;
            this.chkSerialNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSerialNo.Enabled = false;
            this.chkSerialNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSerialNo.Location = new System.Drawing.Point(103, 3);
            this.chkSerialNo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.chkSerialNo.Name = "chkSerialNo";
            this.chkSerialNo.Size = new System.Drawing.Size(87, 21);
            this.chkSerialNo.TabIndex = 1;
            this.chkSerialNo.Text = "显示序号列";
            this.chkSerialNo.UseVisualStyleBackColor = true;
            //
            // dgvTable
            //
            this.dgvTable.AllowUserToAddRows = false;
            this.dgvTable.AllowUserToDeleteRows = false;
            this.dgvTable.AllowUserToResizeRows = false;
            this.dgvTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTable.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTable.ColumnHeadersHeight = 24;
            this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colDesc,
            this.ColWidth});
            this.tlpTable.SetColumnSpan(this.dgvTable, 4);
            this.dgvTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTable.EnableHeadersVisualStyles = false;
            this.dgvTable.Location = new System.Drawing.Point(3, 27);
            this.dgvTable.MultiSelect = false;
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.RowHeadersVisible = false;
            this.tlpTable.SetRowSpan(this.dgvTable, 3);
            this.dgvTable.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvTable.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvTable.RowTemplate.Height = 23;
            this.dgvTable.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvTable.Size = new System.Drawing.Size(386, 143);
            this.dgvTable.TabIndex = 4;
            //
            // colName
            //
            this.colName.DataPropertyName = "TitleDisplay";
            this.colName.HeaderText = "显示项目";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // colDesc
            //
            this.colDesc.DataPropertyName = "Desc";
            this.colDesc.HeaderText = "标题描述";
            this.colDesc.Name = "colDesc";
            this.colDesc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // ColWidth
            //
            this.ColWidth.DataPropertyName = "Width";
            this.ColWidth.FillWeight = 50F;
            this.ColWidth.HeaderText = "列宽";
            this.ColWidth.Name = "ColWidth";
            this.ColWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // btnUp
            //
            this.btnUp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUp.Location = new System.Drawing.Point(395, 26);
            this.btnUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(79, 26);
            this.btnUp.TabIndex = 5;
            this.btnUp.Text = "上移";
            this.btnUp.UseVisualStyleBackColor = true;
            //
            // chkColTitle
            //
            this.chkColTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkColTitle.AutoSize = true;
            this.chkColTitle.Checked = true;
            this.chkColTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkColTitle.Enabled = false;
            this.chkColTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkColTitle.Location = new System.Drawing.Point(305, 3);
            this.chkColTitle.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.chkColTitle.Name = "chkColTitle";
            this.chkColTitle.Size = new System.Drawing.Size(87, 21);
            this.chkColTitle.TabIndex = 2;
            this.chkColTitle.Text = "显示列标题";
            this.chkColTitle.UseVisualStyleBackColor = true;
            //
            // chkRowTitle
            //
            this.chkRowTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.chkRowTitle.AutoSize = true;
            this.chkRowTitle.Checked = true;
            this.chkRowTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRowTitle.Enabled = false;
            this.chkRowTitle.Location = new System.Drawing.Point(201, 3);
            this.chkRowTitle.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.chkRowTitle.Name = "chkRowTitle";
            this.chkRowTitle.Size = new System.Drawing.Size(87, 21);
            this.chkRowTitle.TabIndex = 8;
            this.chkRowTitle.Text = "显示行标题";
            this.chkRowTitle.UseVisualStyleBackColor = true;
            //
            // grpTitle
            //
            this.grpTitle.BackColor = System.Drawing.SystemColors.Window;
            this.tlpDisplay.SetColumnSpan(this.grpTitle, 2);
            this.grpTitle.Controls.Add(this.multiLangsPanel);
            this.grpTitle.Controls.Add(this.chkTitleUsed);
            this.grpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTitle.Location = new System.Drawing.Point(6, 3);
            this.grpTitle.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpTitle.Name = "grpTitle";
            this.grpTitle.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.grpTitle.Size = new System.Drawing.Size(483, 160);
            this.grpTitle.TabIndex = 2;
            this.grpTitle.TabStop = false;
            //
            // multiLangsPanel
            //
            this.multiLangsPanel.AcceptReturns = true;
            this.multiLangsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLangsPanel.IsManualInput = true;
            this.multiLangsPanel.Location = new System.Drawing.Point(0, 20);
            this.multiLangsPanel.MultiLanguageType = Hmi.UI.MultiLanguagePanel.DataTableType.StringDt;
            this.multiLangsPanel.Name = "multiLangsPanel";
            this.multiLangsPanel.Size = new System.Drawing.Size(483, 140);
            this.multiLangsPanel.SupportMutiSet = false;
            this.multiLangsPanel.TabIndex = 2;
            //
            // chkTitleUsed
            //
            this.chkTitleUsed.AutoSize = true;
            this.chkTitleUsed.Checked = true;
            this.chkTitleUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTitleUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkTitleUsed.Location = new System.Drawing.Point(0, 0);
            this.chkTitleUsed.Name = "chkTitleUsed";
            this.chkTitleUsed.Size = new System.Drawing.Size(75, 21);
            this.chkTitleUsed.TabIndex = 3;
            this.chkTitleUsed.Text = "标题显示";
            this.chkTitleUsed.UseVisualStyleBackColor = true;
            //
            // grpSerialStyle
            //
            this.grpSerialStyle.BackColor = System.Drawing.Color.White;
            this.tlpDisplay.SetColumnSpan(this.grpSerialStyle, 2);
            this.grpSerialStyle.Controls.Add(this.cmbSerialStyle);
            this.grpSerialStyle.Controls.Add(this.lblSerialStyle);
            this.grpSerialStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSerialStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpSerialStyle.Location = new System.Drawing.Point(6, 370);
            this.grpSerialStyle.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpSerialStyle.Name = "grpSerialStyle";
            this.grpSerialStyle.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpSerialStyle.Size = new System.Drawing.Size(483, 50);
            this.grpSerialStyle.TabIndex = 4;
            this.grpSerialStyle.TabStop = false;
            this.grpSerialStyle.Text = "序列号样式";
            this.grpSerialStyle.Visible = false;
            //
            // cmbSerialStyle
            //
            this.cmbSerialStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerialStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSerialStyle.FormattingEnabled = true;
            this.cmbSerialStyle.Items.AddRange(new object[] {
            "样式1 (1/2/3)",
            "样式2 (第一组/第二组/第三组)"});
            this.cmbSerialStyle.Location = new System.Drawing.Point(49, 18);
            this.cmbSerialStyle.Name = "cmbSerialStyle";
            this.cmbSerialStyle.Size = new System.Drawing.Size(203, 25);
            this.cmbSerialStyle.TabIndex = 1;
            //
            // lblSerialStyle
            //
            this.lblSerialStyle.AutoSize = true;
            this.lblSerialStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSerialStyle.Location = new System.Drawing.Point(13, 21);
            this.lblSerialStyle.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSerialStyle.Name = "lblSerialStyle";
            this.lblSerialStyle.Size = new System.Drawing.Size(36, 17);
            this.lblSerialStyle.TabIndex = 0;
            this.lblSerialStyle.Text = "样 式";
            //
            // tableStringStyle
            //
            this.tlpDisplay.SetColumnSpan(this.tableStringStyle, 2);
            this.tableStringStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableStringStyle.Location = new System.Drawing.Point(6, 507);
            this.tableStringStyle.Margin = new System.Windows.Forms.Padding(6, 9, 6, 3);
            this.tableStringStyle.Name = "tableStringStyle";
            this.tableStringStyle.SameStyleUsed = false;
            this.tableStringStyle.Size = new System.Drawing.Size(483, 135);
            this.tableStringStyle.TabIndex = 5;
            //
            // lblColorTitle
            //
            this.lblColorTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColorTitle.AutoSize = true;
            this.lblColorTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblColorTitle.Location = new System.Drawing.Point(19, 437);
            this.lblColorTitle.Margin = new System.Windows.Forms.Padding(19, 7, 3, 0);
            this.lblColorTitle.Name = "lblColorTitle";
            this.lblColorTitle.Size = new System.Drawing.Size(68, 17);
            this.lblColorTitle.TabIndex = 6;
            this.lblColorTitle.Text = "标题背景色";
            //
            // lblColorColTitle
            //
            this.lblColorColTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColorColTitle.AutoSize = true;
            this.lblColorColTitle.Enabled = false;
            this.lblColorColTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblColorColTitle.Location = new System.Drawing.Point(19, 471);
            this.lblColorColTitle.Margin = new System.Windows.Forms.Padding(19, 0, 3, 0);
            this.lblColorColTitle.Name = "lblColorColTitle";
            this.lblColorColTitle.Size = new System.Drawing.Size(80, 17);
            this.lblColorColTitle.TabIndex = 7;
            this.lblColorColTitle.Text = "列标题背景色";
            //
            // cmbColorTitle
            //
            this.cmbColorTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbColorTitle.BackColor = System.Drawing.Color.Black;
            this.cmbColorTitle.Color = System.Drawing.Color.Black;
            this.cmbColorTitle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColorTitle.DropDownHeight = 1;
            this.cmbColorTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorTitle.DropDownWidth = 1;
            this.cmbColorTitle.FormattingEnabled = true;
            this.cmbColorTitle.IntegralHeight = false;
            this.cmbColorTitle.ItemHeight = 16;
            this.cmbColorTitle.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbColorTitle.Location = new System.Drawing.Point(105, 437);
            this.cmbColorTitle.Name = "cmbColorTitle";
            this.cmbColorTitle.Size = new System.Drawing.Size(153, 22);
            this.cmbColorTitle.TabIndex = 8;
            //
            // tpAppear
            //
            this.tpAppear.Controls.Add(this.tlpAppear);
            this.tpAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpAppear.Location = new System.Drawing.Point(4, 26);
            this.tpAppear.Name = "tpAppear";
            this.tpAppear.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tpAppear.Size = new System.Drawing.Size(495, 660);
            this.tpAppear.TabIndex = 3;
            this.tpAppear.Text = "外观";
            this.tpAppear.UseVisualStyleBackColor = true;
            //
            // tlpAppear
            //
            this.tlpAppear.ColumnCount = 1;
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Controls.Add(this.grpSource, 0, 0);
            this.tlpAppear.Controls.Add(this.grpCustom, 0, 1);
            this.tlpAppear.Controls.Add(this.grpFocus, 0, 2);
            this.tlpAppear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppear.Location = new System.Drawing.Point(0, 5);
            this.tlpAppear.Name = "tlpAppear";
            this.tlpAppear.RowCount = 3;
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Size = new System.Drawing.Size(495, 655);
            this.tlpAppear.TabIndex = 0;
            //
            // grpSource
            //
            this.grpSource.BackColor = System.Drawing.SystemColors.Window;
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
            this.rdoSource.Location = new System.Drawing.Point(7, 0);
            this.rdoSource.Name = "rdoSource";
            this.rdoSource.Size = new System.Drawing.Size(86, 21);
            this.rdoSource.TabIndex = 3;
            this.rdoSource.TabStop = true;
            this.rdoSource.Text = "图 库 外 观";
            this.rdoSource.UseVisualStyleBackColor = true;
            //
            // tlpSource
            //
            this.tlpSource.ColumnCount = 3;
            this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 229F));
            this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSource.Controls.Add(this.btnStyleChoose, 1, 0);
            this.tlpSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSource.Location = new System.Drawing.Point(3, 17);
            this.tlpSource.Name = "tlpSource";
            this.tlpSource.RowCount = 1;
            this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSource.Size = new System.Drawing.Size(477, 34);
            this.tlpSource.TabIndex = 1;
            this.tlpSource.Visible = false;
            //
            // btnStyleChoose
            //
            this.btnStyleChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStyleChoose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStyleChoose.Location = new System.Drawing.Point(82, 4);
            this.btnStyleChoose.Name = "btnStyleChoose";
            this.btnStyleChoose.Size = new System.Drawing.Size(223, 26);
            this.btnStyleChoose.TabIndex = 2;
            this.btnStyleChoose.Text = "样式选择";
            this.btnStyleChoose.UseVisualStyleBackColor = true;
            //
            // grpCustom
            //
            this.grpCustom.BackColor = System.Drawing.SystemColors.Window;
            this.grpCustom.Controls.Add(this.rdoCustom);
            this.grpCustom.Controls.Add(this.tlpCustom);
            this.grpCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCustom.Location = new System.Drawing.Point(6, 63);
            this.grpCustom.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpCustom.Name = "grpCustom";
            this.grpCustom.Size = new System.Drawing.Size(483, 416);
            this.grpCustom.TabIndex = 3;
            this.grpCustom.TabStop = false;
            //
            // rdoCustom
            //
            this.rdoCustom.AutoSize = true;
            this.rdoCustom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoCustom.Location = new System.Drawing.Point(7, 0);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Size = new System.Drawing.Size(86, 21);
            this.rdoCustom.TabIndex = 4;
            this.rdoCustom.TabStop = true;
            this.rdoCustom.Text = "自定义外观";
            this.rdoCustom.UseVisualStyleBackColor = true;
            //
            // tlpCustom
            //
            this.tlpCustom.ColumnCount = 3;
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCustom.Controls.Add(this.grpGrid, 0, 6);
            this.tlpCustom.Controls.Add(this.lblEvenColor, 0, 2);
            this.tlpCustom.Controls.Add(this.cmbEvenColor, 1, 2);
            this.tlpCustom.Controls.Add(this.lblOddColor, 0, 1);
            this.tlpCustom.Controls.Add(this.cmbOddColor, 1, 1);
            this.tlpCustom.Controls.Add(this.chkDiffColor, 2, 1);
            this.tlpCustom.Controls.Add(this.lblBack, 0, 0);
            this.tlpCustom.Controls.Add(this.lblGrid, 0, 3);
            this.tlpCustom.Controls.Add(this.lblGridLine, 0, 4);
            this.tlpCustom.Controls.Add(this.presetPanel, 1, 4);
            this.tlpCustom.Controls.Add(this.grpBorder, 0, 5);
            this.tlpCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCustom.Location = new System.Drawing.Point(3, 17);
            this.tlpCustom.Name = "tlpCustom";
            this.tlpCustom.RowCount = 7;
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tlpCustom.Size = new System.Drawing.Size(477, 396);
            this.tlpCustom.TabIndex = 1;
            //
            // grpGrid
            //
            this.tlpCustom.SetColumnSpan(this.grpGrid, 3);
            this.grpGrid.Controls.Add(this.gridPanel);
            this.grpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGrid.Location = new System.Drawing.Point(66, 270);
            this.grpGrid.Margin = new System.Windows.Forms.Padding(66, 3, 90, 3);
            this.grpGrid.Name = "grpGrid";
            this.grpGrid.Size = new System.Drawing.Size(321, 123);
            this.grpGrid.TabIndex = 20;
            this.grpGrid.TabStop = false;
            this.grpGrid.Text = "网格";
            //
            // gridPanel
            //
            this.gridPanel.BorderSize = 1;
            this.gridPanel.Location = new System.Drawing.Point(34, 25);
            this.gridPanel.Maximum = 10;
            this.gridPanel.Minimum = 1;
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.PanelStyle = Hmi.UI.BorderStylePanel.BorderStylePanelEnum.Vertical;
            this.gridPanel.ShownSize = true;
            this.gridPanel.Size = new System.Drawing.Size(208, 80);
            this.gridPanel.TabIndex = 1;
            //
            // lblEvenColor
            //
            this.lblEvenColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEvenColor.AutoSize = true;
            this.lblEvenColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEvenColor.Location = new System.Drawing.Point(79, 58);
            this.lblEvenColor.Name = "lblEvenColor";
            this.lblEvenColor.Size = new System.Drawing.Size(56, 17);
            this.lblEvenColor.TabIndex = 1;
            this.lblEvenColor.Text = "偶行颜色";
            this.lblEvenColor.Visible = false;
            //
            // cmbEvenColor
            //
            this.cmbEvenColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEvenColor.BackColor = System.Drawing.Color.DarkGray;
            this.cmbEvenColor.Color = System.Drawing.Color.DarkGray;
            this.cmbEvenColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEvenColor.DropDownHeight = 1;
            this.cmbEvenColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEvenColor.DropDownWidth = 1;
            this.cmbEvenColor.FormattingEnabled = true;
            this.cmbEvenColor.IntegralHeight = false;
            this.cmbEvenColor.ItemHeight = 16;
            this.cmbEvenColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbEvenColor.Location = new System.Drawing.Point(141, 56);
            this.cmbEvenColor.Name = "cmbEvenColor";
            this.cmbEvenColor.Size = new System.Drawing.Size(164, 22);
            this.cmbEvenColor.TabIndex = 3;
            this.cmbEvenColor.Visible = false;
            //
            // lblOddColor
            //
            this.lblOddColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOddColor.AutoSize = true;
            this.lblOddColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOddColor.Location = new System.Drawing.Point(79, 30);
            this.lblOddColor.Name = "lblOddColor";
            this.lblOddColor.Size = new System.Drawing.Size(56, 17);
            this.lblOddColor.TabIndex = 0;
            this.lblOddColor.Text = "背景颜色";
            //
            // cmbOddColor
            //
            this.cmbOddColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOddColor.BackColor = System.Drawing.Color.White;
            this.cmbOddColor.Color = System.Drawing.Color.White;
            this.cmbOddColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOddColor.DropDownHeight = 1;
            this.cmbOddColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOddColor.DropDownWidth = 1;
            this.cmbOddColor.FormattingEnabled = true;
            this.cmbOddColor.IntegralHeight = false;
            this.cmbOddColor.ItemHeight = 16;
            this.cmbOddColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbOddColor.Location = new System.Drawing.Point(141, 28);
            this.cmbOddColor.Name = "cmbOddColor";
            this.cmbOddColor.Size = new System.Drawing.Size(164, 22);
            this.cmbOddColor.TabIndex = 2;
            //
            // chkDiffColor
            //
            this.chkDiffColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDiffColor.AutoSize = true;
            this.chkDiffColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkDiffColor.Location = new System.Drawing.Point(318, 29);
            this.chkDiffColor.Margin = new System.Windows.Forms.Padding(10, 4, 3, 3);
            this.chkDiffColor.Name = "chkDiffColor";
            this.chkDiffColor.Size = new System.Drawing.Size(111, 21);
            this.chkDiffColor.TabIndex = 4;
            this.chkDiffColor.Text = "奇偶行不同颜色";
            this.chkDiffColor.UseVisualStyleBackColor = true;
            //
            // lblBack
            //
            this.lblBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBack.AutoSize = true;
            this.lblBack.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBack.Location = new System.Drawing.Point(28, 8);
            this.lblBack.Margin = new System.Windows.Forms.Padding(28, 0, 3, 0);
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
            this.lblGrid.Location = new System.Drawing.Point(28, 89);
            this.lblGrid.Margin = new System.Windows.Forms.Padding(28, 0, 3, 0);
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
            this.lblGridLine.Location = new System.Drawing.Point(79, 114);
            this.lblGridLine.Name = "lblGridLine";
            this.lblGridLine.Size = new System.Drawing.Size(56, 17);
            this.lblGridLine.TabIndex = 8;
            this.lblGridLine.Text = "边框预置";
            //
            // presetPanel
            //
            this.presetPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tlpCustom.SetColumnSpan(this.presetPanel, 2);
            this.presetPanel.Location = new System.Drawing.Point(138, 107);
            this.presetPanel.Margin = new System.Windows.Forms.Padding(0, 1, 3, 0);
            this.presetPanel.Name = "presetPanel";
            this.presetPanel.Size = new System.Drawing.Size(192, 32);
            this.presetPanel.TabIndex = 18;
            //
            // grpBorder
            //
            this.tlpCustom.SetColumnSpan(this.grpBorder, 3);
            this.grpBorder.Controls.Add(this.borderPanel);
            this.grpBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBorder.Location = new System.Drawing.Point(66, 142);
            this.grpBorder.Margin = new System.Windows.Forms.Padding(66, 3, 90, 3);
            this.grpBorder.Name = "grpBorder";
            this.grpBorder.Size = new System.Drawing.Size(321, 122);
            this.grpBorder.TabIndex = 19;
            this.grpBorder.TabStop = false;
            this.grpBorder.Text = "外框";
            //
            // borderPanel
            //
            this.borderPanel.BorderSize = 1;
            this.borderPanel.Location = new System.Drawing.Point(34, 25);
            this.borderPanel.Maximum = 10;
            this.borderPanel.Minimum = 1;
            this.borderPanel.Name = "borderPanel";
            this.borderPanel.PanelStyle = Hmi.UI.BorderStylePanel.BorderStylePanelEnum.Vertical;
            this.borderPanel.ShownSize = true;
            this.borderPanel.Size = new System.Drawing.Size(208, 80);
            this.borderPanel.TabIndex = 0;
            //
            // grpFocus
            //
            this.grpFocus.BackColor = System.Drawing.SystemColors.Window;
            this.grpFocus.Controls.Add(this.tlpFocus);
            this.grpFocus.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFocus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpFocus.Location = new System.Drawing.Point(6, 485);
            this.grpFocus.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFocus.Name = "grpFocus";
            this.grpFocus.Size = new System.Drawing.Size(483, 106);
            this.grpFocus.TabIndex = 4;
            this.grpFocus.TabStop = false;
            this.grpFocus.Text = "选中焦点";
            //
            // tlpFocus
            //
            this.tlpFocus.ColumnCount = 2;
            this.tlpFocus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpFocus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFocus.Controls.Add(this.cmbCellColorFocus, 1, 2);
            this.tlpFocus.Controls.Add(this.cmbRowColorFocus, 1, 1);
            this.tlpFocus.Controls.Add(this.cmbForeColorFocus, 1, 0);
            this.tlpFocus.Controls.Add(this.lblCellColorFocus, 0, 2);
            this.tlpFocus.Controls.Add(this.lblRowColorFocus, 0, 1);
            this.tlpFocus.Controls.Add(this.lblForeColorFocus, 0, 0);
            this.tlpFocus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFocus.Location = new System.Drawing.Point(3, 19);
            this.tlpFocus.Name = "tlpFocus";
            this.tlpFocus.RowCount = 3;
            this.tlpFocus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpFocus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpFocus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFocus.Size = new System.Drawing.Size(477, 84);
            this.tlpFocus.TabIndex = 0;
            //
            // cmbCellColorFocus
            //
            this.cmbCellColorFocus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbCellColorFocus.BackColor = System.Drawing.Color.Yellow;
            this.cmbCellColorFocus.Color = System.Drawing.Color.Yellow;
            this.cmbCellColorFocus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCellColorFocus.DropDownHeight = 1;
            this.cmbCellColorFocus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCellColorFocus.DropDownWidth = 1;
            this.cmbCellColorFocus.FormattingEnabled = true;
            this.cmbCellColorFocus.IntegralHeight = false;
            this.cmbCellColorFocus.ItemHeight = 16;
            this.cmbCellColorFocus.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbCellColorFocus.Location = new System.Drawing.Point(141, 59);
            this.cmbCellColorFocus.Name = "cmbCellColorFocus";
            this.cmbCellColorFocus.Size = new System.Drawing.Size(164, 22);
            this.cmbCellColorFocus.TabIndex = 15;
            //
            // cmbRowColorFocus
            //
            this.cmbRowColorFocus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbRowColorFocus.BackColor = System.Drawing.Color.DodgerBlue;
            this.cmbRowColorFocus.Color = System.Drawing.Color.DodgerBlue;
            this.cmbRowColorFocus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRowColorFocus.DropDownHeight = 1;
            this.cmbRowColorFocus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRowColorFocus.DropDownWidth = 1;
            this.cmbRowColorFocus.FormattingEnabled = true;
            this.cmbRowColorFocus.IntegralHeight = false;
            this.cmbRowColorFocus.ItemHeight = 16;
            this.cmbRowColorFocus.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbRowColorFocus.Location = new System.Drawing.Point(141, 31);
            this.cmbRowColorFocus.Name = "cmbRowColorFocus";
            this.cmbRowColorFocus.Size = new System.Drawing.Size(164, 22);
            this.cmbRowColorFocus.TabIndex = 14;
            //
            // cmbForeColorFocus
            //
            this.cmbForeColorFocus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbForeColorFocus.BackColor = System.Drawing.Color.White;
            this.cmbForeColorFocus.Color = System.Drawing.Color.White;
            this.cmbForeColorFocus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbForeColorFocus.DropDownHeight = 1;
            this.cmbForeColorFocus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbForeColorFocus.DropDownWidth = 1;
            this.cmbForeColorFocus.FormattingEnabled = true;
            this.cmbForeColorFocus.IntegralHeight = false;
            this.cmbForeColorFocus.ItemHeight = 16;
            this.cmbForeColorFocus.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbForeColorFocus.Location = new System.Drawing.Point(141, 3);
            this.cmbForeColorFocus.Name = "cmbForeColorFocus";
            this.cmbForeColorFocus.Size = new System.Drawing.Size(164, 22);
            this.cmbForeColorFocus.TabIndex = 12;
            //
            // lblCellColorFocus
            //
            this.lblCellColorFocus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCellColorFocus.AutoSize = true;
            this.lblCellColorFocus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCellColorFocus.Location = new System.Drawing.Point(79, 61);
            this.lblCellColorFocus.Name = "lblCellColorFocus";
            this.lblCellColorFocus.Size = new System.Drawing.Size(56, 17);
            this.lblCellColorFocus.TabIndex = 13;
            this.lblCellColorFocus.Text = "单  元 格";
            //
            // lblRowColorFocus
            //
            this.lblRowColorFocus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRowColorFocus.AutoSize = true;
            this.lblRowColorFocus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRowColorFocus.Location = new System.Drawing.Point(79, 33);
            this.lblRowColorFocus.Name = "lblRowColorFocus";
            this.lblRowColorFocus.Size = new System.Drawing.Size(56, 17);
            this.lblRowColorFocus.TabIndex = 12;
            this.lblRowColorFocus.Text = "行背景色";
            //
            // lblForeColorFocus
            //
            this.lblForeColorFocus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblForeColorFocus.AutoSize = true;
            this.lblForeColorFocus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblForeColorFocus.Location = new System.Drawing.Point(79, 5);
            this.lblForeColorFocus.Name = "lblForeColorFocus";
            this.lblForeColorFocus.Size = new System.Drawing.Size(56, 17);
            this.lblForeColorFocus.TabIndex = 11;
            this.lblForeColorFocus.Text = "文字颜色";
            //
            // tpSearch
            //
            this.tpSearch.Controls.Add(this.tlpSearch);
            this.tpSearch.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSearch.Location = new System.Drawing.Point(4, 26);
            this.tpSearch.Name = "tpSearch";
            this.tpSearch.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tpSearch.Size = new System.Drawing.Size(495, 660);
            this.tpSearch.TabIndex = 2;
            this.tpSearch.Text = "查询";
            this.tpSearch.UseVisualStyleBackColor = true;
            //
            // tlpSearch
            //
            this.tlpSearch.ColumnCount = 1;
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSearch.Controls.Add(this.chkSearchUsed, 0, 1);
            this.tlpSearch.Controls.Add(this.grpMethod, 0, 2);
            this.tlpSearch.Controls.Add(this.grpSetting, 0, 3);
            this.tlpSearch.Controls.Add(this.exportSearchPanel, 0, 0);
            this.tlpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSearch.Location = new System.Drawing.Point(0, 5);
            this.tlpSearch.Name = "tlpSearch";
            this.tlpSearch.RowCount = 4;
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSearch.Size = new System.Drawing.Size(495, 655);
            this.tlpSearch.TabIndex = 0;
            //
            // chkSearchUsed
            //
            this.chkSearchUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSearchUsed.AutoSize = true;
            this.chkSearchUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSearchUsed.Location = new System.Drawing.Point(9, 39);
            this.chkSearchUsed.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.chkSearchUsed.Name = "chkSearchUsed";
            this.chkSearchUsed.Size = new System.Drawing.Size(99, 21);
            this.chkSearchUsed.TabIndex = 0;
            this.chkSearchUsed.Text = "启用查询功能";
            this.chkSearchUsed.UseVisualStyleBackColor = true;
            //
            // grpMethod
            //
            this.grpMethod.Controls.Add(this.tlpMethod);
            this.grpMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMethod.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpMethod.Location = new System.Drawing.Point(6, 67);
            this.grpMethod.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpMethod.Name = "grpMethod";
            this.grpMethod.Size = new System.Drawing.Size(483, 50);
            this.grpMethod.TabIndex = 1;
            this.grpMethod.TabStop = false;
            this.grpMethod.Text = "查询方式";
            this.grpMethod.Visible = false;
            //
            // tlpMethod
            //
            this.tlpMethod.ColumnCount = 4;
            this.tlpMethod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMethod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMethod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMethod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMethod.Controls.Add(this.rdoByKeyword, 0, 0);
            this.tlpMethod.Controls.Add(this.rdoByGroupNo, 1, 0);
            this.tlpMethod.Controls.Add(this.rdoByVarInfo, 2, 0);
            this.tlpMethod.Controls.Add(this.btnMethodVar, 3, 0);
            this.tlpMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMethod.Location = new System.Drawing.Point(3, 19);
            this.tlpMethod.Name = "tlpMethod";
            this.tlpMethod.RowCount = 1;
            this.tlpMethod.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMethod.Size = new System.Drawing.Size(477, 28);
            this.tlpMethod.TabIndex = 4;
            //
            // rdoByKeyword
            //
            this.rdoByKeyword.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoByKeyword.AutoSize = true;
            this.rdoByKeyword.Location = new System.Drawing.Point(10, 3);
            this.rdoByKeyword.Name = "rdoByKeyword";
            this.rdoByKeyword.Size = new System.Drawing.Size(98, 21);
            this.rdoByKeyword.TabIndex = 0;
            this.rdoByKeyword.TabStop = true;
            this.rdoByKeyword.Text = "按关键字查询";
            this.rdoByKeyword.UseVisualStyleBackColor = true;
            //
            // rdoByGroupNo
            //
            this.rdoByGroupNo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoByGroupNo.AutoSize = true;
            this.rdoByGroupNo.Location = new System.Drawing.Point(135, 3);
            this.rdoByGroupNo.Name = "rdoByGroupNo";
            this.rdoByGroupNo.Size = new System.Drawing.Size(86, 21);
            this.rdoByGroupNo.TabIndex = 1;
            this.rdoByGroupNo.TabStop = true;
            this.rdoByGroupNo.Text = "按数据查询";
            this.rdoByGroupNo.UseVisualStyleBackColor = true;
            //
            // rdoByVarInfo
            //
            this.rdoByVarInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoByVarInfo.AutoSize = true;
            this.rdoByVarInfo.Location = new System.Drawing.Point(242, 3);
            this.rdoByVarInfo.Name = "rdoByVarInfo";
            this.rdoByVarInfo.Size = new System.Drawing.Size(110, 21);
            this.rdoByVarInfo.TabIndex = 2;
            this.rdoByVarInfo.TabStop = true;
            this.rdoByVarInfo.Text = "寄存器控制查询";
            this.rdoByVarInfo.UseVisualStyleBackColor = true;
            this.rdoByVarInfo.Visible = false;
            //
            // btnMethodVar
            //
            this.btnMethodVar.Location = new System.Drawing.Point(360, 2);
            this.btnMethodVar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMethodVar.Name = "btnMethodVar";
            this.btnMethodVar.Size = new System.Drawing.Size(100, 24);
            this.btnMethodVar.TabIndex = 3;
            this.btnMethodVar.UseVisualStyleBackColor = true;
            this.btnMethodVar.Visible = false;
            //
            // grpSetting
            //
            this.grpSetting.Controls.Add(this.tlpSetting);
            this.grpSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSetting.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpSetting.Location = new System.Drawing.Point(6, 123);
            this.grpSetting.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpSetting.Name = "grpSetting";
            this.grpSetting.Size = new System.Drawing.Size(483, 166);
            this.grpSetting.TabIndex = 2;
            this.grpSetting.TabStop = false;
            this.grpSetting.Text = "查询设置";
            this.grpSetting.Visible = false;
            //
            // tlpSetting
            //
            this.tlpSetting.ColumnCount = 3;
            this.tlpSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tlpSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSetting.Controls.Add(this.lblKeyword, 0, 1);
            this.tlpSetting.Controls.Add(this.lblSearchCtrl, 0, 0);
            this.tlpSetting.Controls.Add(this.lblGroupNo, 0, 2);
            this.tlpSetting.Controls.Add(this.btnSearchCtrl, 1, 0);
            this.tlpSetting.Controls.Add(this.lblSearchVar, 0, 3);
            this.tlpSetting.Controls.Add(this.btnSearchVar, 1, 3);
            this.tlpSetting.Controls.Add(this.lblDesc, 2, 3);
            this.tlpSetting.Controls.Add(this.txtKeyWord, 1, 1);
            this.tlpSetting.Controls.Add(this.vupKeyWord, 2, 1);
            this.tlpSetting.Controls.Add(this.movPanelGroupNo, 1, 2);
            this.tlpSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSetting.Location = new System.Drawing.Point(3, 19);
            this.tlpSetting.Name = "tlpSetting";
            this.tlpSetting.RowCount = 4;
            this.tlpSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSetting.Size = new System.Drawing.Size(477, 144);
            this.tlpSetting.TabIndex = 0;
            //
            // lblKeyword
            //
            this.lblKeyword.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblKeyword.Location = new System.Drawing.Point(27, 44);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(68, 17);
            this.lblKeyword.TabIndex = 1;
            this.lblKeyword.Text = "查询关键字";
            this.lblKeyword.Visible = false;
            //
            // lblSearchCtrl
            //
            this.lblSearchCtrl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSearchCtrl.AutoSize = true;
            this.lblSearchCtrl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSearchCtrl.Location = new System.Drawing.Point(27, 9);
            this.lblSearchCtrl.Name = "lblSearchCtrl";
            this.lblSearchCtrl.Size = new System.Drawing.Size(68, 17);
            this.lblSearchCtrl.TabIndex = 2;
            this.lblSearchCtrl.Text = "查 询 控 制";
            //
            // lblGroupNo
            //
            this.lblGroupNo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGroupNo.AutoSize = true;
            this.lblGroupNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGroupNo.Location = new System.Drawing.Point(27, 79);
            this.lblGroupNo.Name = "lblGroupNo";
            this.lblGroupNo.Size = new System.Drawing.Size(68, 17);
            this.lblGroupNo.TabIndex = 0;
            this.lblGroupNo.Text = "查 询 数 据";
            this.lblGroupNo.Visible = false;
            //
            // btnSearchCtrl
            //
            this.btnSearchCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchCtrl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearchCtrl.Location = new System.Drawing.Point(103, 6);
            this.btnSearchCtrl.Margin = new System.Windows.Forms.Padding(5, 2, 3, 1);
            this.btnSearchCtrl.Name = "btnSearchCtrl";
            this.btnSearchCtrl.Size = new System.Drawing.Size(100, 24);
            this.btnSearchCtrl.TabIndex = 3;
            this.btnSearchCtrl.UseVisualStyleBackColor = true;
            //
            // lblSearchVar
            //
            this.lblSearchVar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSearchVar.AutoSize = true;
            this.lblSearchVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSearchVar.Location = new System.Drawing.Point(27, 116);
            this.lblSearchVar.Name = "lblSearchVar";
            this.lblSearchVar.Size = new System.Drawing.Size(68, 17);
            this.lblSearchVar.TabIndex = 6;
            this.lblSearchVar.Text = "查询寄存器";
            this.lblSearchVar.Visible = false;
            //
            // btnSearchVar
            //
            this.btnSearchVar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearchVar.Location = new System.Drawing.Point(103, 113);
            this.btnSearchVar.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnSearchVar.Name = "btnSearchVar";
            this.btnSearchVar.Size = new System.Drawing.Size(100, 24);
            this.btnSearchVar.TabIndex = 7;
            this.btnSearchVar.UseVisualStyleBackColor = true;
            this.btnSearchVar.Visible = false;
            //
            // lblDesc
            //
            this.lblDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(209, 116);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(13, 17);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "*";
            this.lblDesc.Visible = false;
            //
            // txtKeyWord
            //
            this.txtKeyWord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeyWord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKeyWord.Location = new System.Drawing.Point(104, 41);
            this.txtKeyWord.Margin = new System.Windows.Forms.Padding(6, 3, 4, 3);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new System.Drawing.Size(98, 23);
            this.txtKeyWord.TabIndex = 9;
            this.txtKeyWord.Visible = false;
            //
            // vupKeyWord
            //
            this.vupKeyWord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.vupKeyWord.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.vupKeyWord.Location = new System.Drawing.Point(208, 40);
            this.vupKeyWord.Margin = new System.Windows.Forms.Padding(2, 4, 3, 3);
            this.vupKeyWord.Name = "vupKeyWord";
            this.vupKeyWord.Size = new System.Drawing.Size(160, 27);
            this.vupKeyWord.TabIndex = 11;
            this.vupKeyWord.Title = "使用寄存器";
            this.vupKeyWord.Used = false;
            this.vupKeyWord.Visible = false;
            //
            // movPanelGroupNo
            //
            this.movPanelGroupNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.movPanelGroupNo.AnchorType = System.Windows.Forms.AnchorStyles.Right;
            this.movPanelGroupNo.BoxWidth = 114;
            this.tlpSetting.SetColumnSpan(this.movPanelGroupNo, 2);
            this.movPanelGroupNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.movPanelGroupNo.Location = new System.Drawing.Point(101, 73);
            this.movPanelGroupNo.Name = "movPanelGroupNo";
            this.movPanelGroupNo.NumVal = 0D;
            this.movPanelGroupNo.Size = new System.Drawing.Size(268, 30);
            this.movPanelGroupNo.TabIndex = 12;
            this.movPanelGroupNo.Visible = false;
            //
            // exportSearchPanel
            //
            this.exportSearchPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.exportSearchPanel.Location = new System.Drawing.Point(6, 3);
            this.exportSearchPanel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.exportSearchPanel.Name = "exportSearchPanel";
            this.exportSearchPanel.Size = new System.Drawing.Size(480, 30);
            this.exportSearchPanel.TabIndex = 3;
            //
            // tpSecurity
            //
            this.tpSecurity.Controls.Add(this.tlpSecurity);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 660);
            this.tpSecurity.TabIndex = 4;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            //
            // tlpSecurity
            //
            this.tlpSecurity.ColumnCount = 1;
            this.tlpSecurity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurity.Controls.Add(this.securityPanel, 0, 0);
            this.tlpSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSecurity.Location = new System.Drawing.Point(0, 5);
            this.tlpSecurity.Name = "tlpSecurity";
            this.tlpSecurity.RowCount = 1;
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 655F));
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 655F));
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 655F));
            this.tlpSecurity.Size = new System.Drawing.Size(495, 655);
            this.tlpSecurity.TabIndex = 9;
            //
            // securityPanel
            //
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = false;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = false;
            this.securityPanel.IskeyDelay = true;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.Location = new System.Drawing.Point(3, 3);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 649);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = true;
            //
            // tpPosition
            //
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 660);
            this.tpPosition.TabIndex = 5;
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
            this.localPanel.MinHeight = 1;
            this.localPanel.MinWidth = 1;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(495, 660);
            this.localPanel.SupportOddNumber = true;
            this.localPanel.TabIndex = 0;
            //
            // RecipeTableForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 741);
            this.Controls.Add(this.tlpBase);
            this.Name = "RecipeTableForm";
            this.Text = "配方表";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabRecipeTable.ResumeLayout(false);
            this.tpBasic.ResumeLayout(false);
            this.tlpBasic.ResumeLayout(false);
            this.grpDataSrc.ResumeLayout(false);
            this.tlpDataSrc.ResumeLayout(false);
            this.tlpDataSrc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecipe)).EndInit();
            this.grpCapacity.ResumeLayout(false);
            this.tlpCapacity.ResumeLayout(false);
            this.tlpCapacity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerPageRows)).EndInit();
            this.tpDIsplay.ResumeLayout(false);
            this.tlpDisplay.ResumeLayout(false);
            this.tlpDisplay.PerformLayout();
            this.grpTable.ResumeLayout(false);
            this.tlpTable.ResumeLayout(false);
            this.tlpTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            this.grpTitle.ResumeLayout(false);
            this.grpTitle.PerformLayout();
            this.grpSerialStyle.ResumeLayout(false);
            this.grpSerialStyle.PerformLayout();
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
            this.grpBorder.ResumeLayout(false);
            this.grpFocus.ResumeLayout(false);
            this.tlpFocus.ResumeLayout(false);
            this.tlpFocus.PerformLayout();
            this.tpSearch.ResumeLayout(false);
            this.tlpSearch.ResumeLayout(false);
            this.tlpSearch.PerformLayout();
            this.grpMethod.ResumeLayout(false);
            this.tlpMethod.ResumeLayout(false);
            this.tlpMethod.PerformLayout();
            this.grpSetting.ResumeLayout(false);
            this.tlpSetting.ResumeLayout(false);
            this.tlpSetting.PerformLayout();
            this.tpSecurity.ResumeLayout(false);
            this.tlpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
