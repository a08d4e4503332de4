using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.Units.Component.Recipe
{
    partial class RecipeManagerForm
    {
        private System.ComponentModel.IContainer components = null;
        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RecipeManagerForm));
            var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabRecipe = new System.Windows.Forms.TabControl();
            this.tpRecipeGroup = new System.Windows.Forms.TabPage();
            this.tlpRecipeGrp = new System.Windows.Forms.TableLayoutPanel();
            this.btnDelRecipe = new System.Windows.Forms.Button();
            this.lblRecipeId = new System.Windows.Forms.Label();
            this.lblRecipeTag = new System.Windows.Forms.Label();
            this.txtRecipeTag = new System.Windows.Forms.TextBox();
            this.lblRecipeLen = new System.Windows.Forms.Label();
            this.lstRecipes = new System.Windows.Forms.ListBox();
            this.cmbRecipeId = new System.Windows.Forms.ComboBox();
            this.txtRecipeLen = new System.Windows.Forms.TextBox();
            this.tsElementOpt = new System.Windows.Forms.ToolStrip();
            this.tsTxtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.tsBtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.tsBtnInsert = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDel = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDelAll = new System.Windows.Forms.ToolStripButton();
            this.tsSeparatorSecond = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnCopy = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPaste = new System.Windows.Forms.ToolStripButton();
            this.tsSeparatorThird = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnImport = new System.Windows.Forms.ToolStripButton();
            this.tsBtnExport = new System.Windows.Forms.ToolStripButton();
            this.dgvElement = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.usedNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.integerNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.decimalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRecipeGrpNum = new System.Windows.Forms.Label();
            this.nudRecipeGrpNum = new System.Windows.Forms.NumericUpDown();
            this.lblRecipes = new System.Windows.Forms.Label();
            this.btnAddRecipe = new System.Windows.Forms.Button();
            this.tpRecipeData = new System.Windows.Forms.TabPage();
            this.tlpRecipes = new System.Windows.Forms.TableLayoutPanel();
            this.lstGroups = new System.Windows.Forms.ListBox();
            this.tsRecipeOpt = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsTxtSearchData = new System.Windows.Forms.ToolStripTextBox();
            this.tsBtnSearchData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnRecipeAdd = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRecipeInsert = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRecipeDel = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRecipeDelAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.lblAllRecipes = new System.Windows.Forms.Label();
            this.pnlOuterAddr = new System.Windows.Forms.Panel();
            this.chkOutAddr = new System.Windows.Forms.CheckBox();
            this.rdoNum = new System.Windows.Forms.RadioButton();
            this.btnNumVar = new System.Windows.Forms.Button();
            this.rdoName = new System.Windows.Forms.RadioButton();
            this.btnNameVar = new System.Windows.Forms.Button();
            this.openFileDlgImport = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDlgExport = new System.Windows.Forms.SaveFileDialog();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabRecipe.SuspendLayout();
            this.tpRecipeGroup.SuspendLayout();
            this.tlpRecipeGrp.SuspendLayout();
            this.tsElementOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvElement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRecipeGrpNum)).BeginInit();
            this.tpRecipeData.SuspendLayout();
            this.tlpRecipes.SuspendLayout();
            this.tsRecipeOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlOuterAddr.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabRecipe
            // 
            this.tabRecipe.Controls.Add(this.tpRecipeGroup);
            this.tabRecipe.Controls.Add(this.tpRecipeData);
            this.tabRecipe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRecipe.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabRecipe.ItemSize = new System.Drawing.Size(96, 22);
            this.tabRecipe.Location = new System.Drawing.Point(5, 5);
            this.tabRecipe.Name = "tabRecipe";
            this.tabRecipe.SelectedIndex = 0;
            this.tabRecipe.Size = new System.Drawing.Size(804, 466);
            this.tabRecipe.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabRecipe.TabIndex = 0;
            // 
            // tpRecipeGroup
            // 
            this.tpRecipeGroup.Controls.Add(this.tlpRecipeGrp);
            this.tpRecipeGroup.Location = new System.Drawing.Point(4, 26);
            this.tpRecipeGroup.Name = "tpRecipeGroup";
            this.tpRecipeGroup.Size = new System.Drawing.Size(796, 436);
            this.tpRecipeGroup.TabIndex = 0;
            this.tpRecipeGroup.Text = "配方组";
            this.tpRecipeGroup.UseVisualStyleBackColor = true;
            // 
            // tlpRecipeGrp
            // 
            this.tlpRecipeGrp.ColumnCount = 7;
            this.tlpRecipeGrp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpRecipeGrp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tlpRecipeGrp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpRecipeGrp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tlpRecipeGrp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tlpRecipeGrp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpRecipeGrp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRecipeGrp.Controls.Add(this.btnDelRecipe, 6, 0);
            this.tlpRecipeGrp.Controls.Add(this.lblRecipeId, 0, 0);
            this.tlpRecipeGrp.Controls.Add(this.lblRecipeTag, 2, 0);
            this.tlpRecipeGrp.Controls.Add(this.txtRecipeTag, 3, 0);
            this.tlpRecipeGrp.Controls.Add(this.lblRecipeLen, 2, 3);
            this.tlpRecipeGrp.Controls.Add(this.lstRecipes, 0, 2);
            this.tlpRecipeGrp.Controls.Add(this.cmbRecipeId, 1, 0);
            this.tlpRecipeGrp.Controls.Add(this.txtRecipeLen, 3, 3);
            this.tlpRecipeGrp.Controls.Add(this.tsElementOpt, 2, 1);
            this.tlpRecipeGrp.Controls.Add(this.dgvElement, 2, 4);
            this.tlpRecipeGrp.Controls.Add(this.lblRecipeGrpNum, 4, 3);
            this.tlpRecipeGrp.Controls.Add(this.nudRecipeGrpNum, 5, 3);
            this.tlpRecipeGrp.Controls.Add(this.lblRecipes, 0, 1);
            this.tlpRecipeGrp.Controls.Add(this.btnAddRecipe, 5, 0);
            this.tlpRecipeGrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRecipeGrp.Location = new System.Drawing.Point(0, 0);
            this.tlpRecipeGrp.Name = "tlpRecipeGrp";
            this.tlpRecipeGrp.RowCount = 5;
            this.tlpRecipeGrp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpRecipeGrp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpRecipeGrp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpRecipeGrp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpRecipeGrp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRecipeGrp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRecipeGrp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRecipeGrp.Size = new System.Drawing.Size(796, 436);
            this.tlpRecipeGrp.TabIndex = 0;
            // 
            // btnDelRecipe
            // 
            this.btnDelRecipe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDelRecipe.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelRecipe.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnDelRecipe.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnDelRecipe.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnDelRecipe.Location = new System.Drawing.Point(521, 4);
            this.btnDelRecipe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDelRecipe.Name = "btnDelRecipe";
            this.btnDelRecipe.Size = new System.Drawing.Size(88, 25);
            this.btnDelRecipe.TabIndex = 5;
            this.btnDelRecipe.Text = "删除配方组";
            this.btnDelRecipe.UseVisualStyleBackColor = false;
            // 
            // lblRecipeId
            // 
            this.lblRecipeId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecipeId.AutoSize = true;
            this.lblRecipeId.Location = new System.Drawing.Point(5, 8);
            this.lblRecipeId.Margin = new System.Windows.Forms.Padding(0);
            this.lblRecipeId.Name = "lblRecipeId";
            this.lblRecipeId.Size = new System.Drawing.Size(44, 17);
            this.lblRecipeId.TabIndex = 6;
            this.lblRecipeId.Text = "配方组";
            // 
            // lblRecipeTag
            // 
            this.lblRecipeTag.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecipeTag.AutoSize = true;
            this.lblRecipeTag.Location = new System.Drawing.Point(205, 8);
            this.lblRecipeTag.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRecipeTag.Name = "lblRecipeTag";
            this.lblRecipeTag.Size = new System.Drawing.Size(32, 17);
            this.lblRecipeTag.TabIndex = 2;
            this.lblRecipeTag.Text = "名称";
            // 
            // txtRecipeTag
            // 
            this.txtRecipeTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRecipeGrp.SetColumnSpan(this.txtRecipeTag, 2);
            this.txtRecipeTag.Location = new System.Drawing.Point(240, 5);
            this.txtRecipeTag.Margin = new System.Windows.Forms.Padding(3, 3, 2, 3);
            this.txtRecipeTag.Name = "txtRecipeTag";
            this.txtRecipeTag.Size = new System.Drawing.Size(161, 23);
            this.txtRecipeTag.TabIndex = 7;
            // 
            // lblRecipeLen
            // 
            this.lblRecipeLen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecipeLen.AutoSize = true;
            this.lblRecipeLen.Location = new System.Drawing.Point(181, 83);
            this.lblRecipeLen.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRecipeLen.Name = "lblRecipeLen";
            this.lblRecipeLen.Size = new System.Drawing.Size(56, 17);
            this.lblRecipeLen.TabIndex = 0;
            this.lblRecipeLen.Text = "配方长度";
            this.lblRecipeLen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lstRecipes
            // 
            this.tlpRecipeGrp.SetColumnSpan(this.lstRecipes, 2);
            this.lstRecipes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRecipes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstRecipes.FormattingEnabled = true;
            this.lstRecipes.ItemHeight = 20;
            this.lstRecipes.Location = new System.Drawing.Point(3, 57);
            this.lstRecipes.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.lstRecipes.Name = "lstRecipes";
            this.tlpRecipeGrp.SetRowSpan(this.lstRecipes, 3);
            this.lstRecipes.Size = new System.Drawing.Size(168, 373);
            this.lstRecipes.TabIndex = 1;
            // 
            // cmbRecipeId
            // 
            this.cmbRecipeId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRecipeId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRecipeId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecipeId.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRecipeId.FormattingEnabled = true;
            this.cmbRecipeId.Location = new System.Drawing.Point(52, 4);
            this.cmbRecipeId.Margin = new System.Windows.Forms.Padding(3, 3, 2, 3);
            this.cmbRecipeId.Name = "cmbRecipeId";
            this.cmbRecipeId.Size = new System.Drawing.Size(120, 24);
            this.cmbRecipeId.TabIndex = 3;
            // 
            // txtRecipeLen
            // 
            this.txtRecipeLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecipeLen.BackColor = System.Drawing.SystemColors.Window;
            this.txtRecipeLen.Enabled = false;
            this.txtRecipeLen.Location = new System.Drawing.Point(240, 80);
            this.txtRecipeLen.Name = "txtRecipeLen";
            this.txtRecipeLen.ReadOnly = true;
            this.txtRecipeLen.Size = new System.Drawing.Size(81, 23);
            this.txtRecipeLen.TabIndex = 7;
            // 
            // tsElementOpt
            // 
            this.tsElementOpt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tsElementOpt.BackColor = System.Drawing.Color.Transparent;
            this.tlpRecipeGrp.SetColumnSpan(this.tsElementOpt, 5);
            this.tsElementOpt.Dock = System.Windows.Forms.DockStyle.None;
            this.tsElementOpt.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsElementOpt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsTxtSearch,
            this.tsBtnSearch,
            this.tsBtnAdd,
            this.tsBtnInsert,
            this.tsBtnDel,
            this.tsBtnDelAll,
            this.tsSeparatorSecond,
            this.tsBtnCopy,
            this.tsBtnPaste,
            this.tsSeparatorThird,
            this.tsBtnImport,
            this.tsBtnExport});
            this.tsElementOpt.Location = new System.Drawing.Point(178, 35);
            this.tsElementOpt.Margin = new System.Windows.Forms.Padding(4, 0, 3, 0);
            this.tsElementOpt.Name = "tsElementOpt";
            this.tsElementOpt.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tlpRecipeGrp.SetRowSpan(this.tsElementOpt, 2);
            this.tsElementOpt.Size = new System.Drawing.Size(615, 40);
            this.tsElementOpt.TabIndex = 4;
            // 
            // tsTxtSearch
            // 
            this.tsTxtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsTxtSearch.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tsTxtSearch.Name = "tsTxtSearch";
            this.tsTxtSearch.Size = new System.Drawing.Size(100, 40);
            this.tsTxtSearch.Visible = false;
            // 
            // tsBtnSearch
            // 
            this.tsBtnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSearch.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnSearch.Image")));
            this.tsBtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSearch.Name = "tsBtnSearch";
            this.tsBtnSearch.Size = new System.Drawing.Size(23, 37);
            this.tsBtnSearch.Text = "toolStripButton2";
            this.tsBtnSearch.Visible = false;
            // 
            // tsBtnAdd
            // 
            this.tsBtnAdd.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnAdd.Image")));
            this.tsBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAdd.Name = "tsBtnAdd";
            this.tsBtnAdd.Size = new System.Drawing.Size(36, 37);
            this.tsBtnAdd.Text = "添加";
            this.tsBtnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsBtnInsert
            // 
            this.tsBtnInsert.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnInsert.Image")));
            this.tsBtnInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnInsert.Name = "tsBtnInsert";
            this.tsBtnInsert.Size = new System.Drawing.Size(36, 37);
            this.tsBtnInsert.Text = "插入";
            this.tsBtnInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsBtnDel
            // 
            this.tsBtnDel.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnDel.Image")));
            this.tsBtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDel.Name = "tsBtnDel";
            this.tsBtnDel.Size = new System.Drawing.Size(36, 37);
            this.tsBtnDel.Text = "删除";
            this.tsBtnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsBtnDelAll
            // 
            this.tsBtnDelAll.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnDelAll.Image")));
            this.tsBtnDelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDelAll.Name = "tsBtnDelAll";
            this.tsBtnDelAll.Size = new System.Drawing.Size(60, 37);
            this.tsBtnDelAll.Text = "删除全部";
            this.tsBtnDelAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsSeparatorSecond
            // 
            this.tsSeparatorSecond.Name = "tsSeparatorSecond";
            this.tsSeparatorSecond.Size = new System.Drawing.Size(6, 40);
            // 
            // tsBtnCopy
            // 
            this.tsBtnCopy.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnCopy.Image")));
            this.tsBtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnCopy.Name = "tsBtnCopy";
            this.tsBtnCopy.Size = new System.Drawing.Size(36, 37);
            this.tsBtnCopy.Text = "复制";
            this.tsBtnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsBtnPaste
            // 
            this.tsBtnPaste.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnPaste.Image")));
            this.tsBtnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPaste.Name = "tsBtnPaste";
            this.tsBtnPaste.Size = new System.Drawing.Size(36, 37);
            this.tsBtnPaste.Text = "粘贴";
            this.tsBtnPaste.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsSeparatorThird
            // 
            this.tsSeparatorThird.Name = "tsSeparatorThird";
            this.tsSeparatorThird.Size = new System.Drawing.Size(6, 40);
            // 
            // tsBtnImport
            // 
            this.tsBtnImport.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnImport.Image")));
            this.tsBtnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnImport.Name = "tsBtnImport";
            this.tsBtnImport.Size = new System.Drawing.Size(36, 37);
            this.tsBtnImport.Text = "导入";
            this.tsBtnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnImport.Visible = false;
            // 
            // tsBtnExport
            // 
            this.tsBtnExport.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnExport.Image")));
            this.tsBtnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnExport.Name = "tsBtnExport";
            this.tsBtnExport.Size = new System.Drawing.Size(36, 37);
            this.tsBtnExport.Text = "导出";
            this.tsBtnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnExport.Visible = false;
            // 
            // dgvElement
            // 
            this.dgvElement.AllowUserToAddRows = false;
            this.dgvElement.AllowUserToDeleteRows = false;
            this.dgvElement.AllowUserToResizeColumns = false;
            this.dgvElement.AllowUserToResizeRows = false;
            this.dgvElement.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvElement.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvElement.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvElement.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvElement.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvElement.ColumnHeadersHeight = 26;
            this.dgvElement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvElement.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.tag,
            this.dataType,
            this.dataFormat,
            this.usedNum,
            this.integerNum,
            this.decimalNum});
            this.tlpRecipeGrp.SetColumnSpan(this.dgvElement, 5);
            this.dgvElement.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvElement.EnableHeadersVisualStyles = false;
            this.dgvElement.Location = new System.Drawing.Point(177, 114);
            this.dgvElement.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.dgvElement.Name = "dgvElement";
            this.dgvElement.RowHeadersVisible = false;
            this.dgvElement.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvElement.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvElement.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvElement.RowTemplate.Height = 23;
            this.dgvElement.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvElement.Size = new System.Drawing.Size(615, 316);
            this.dgvElement.TabIndex = 5;
            // 
            // id
            // 
            this.id.DataPropertyName = "Id";
            this.id.FillWeight = 10f;
            this.id.HeaderText = "编号";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            // 
            // tag
            // 
            this.tag.DataPropertyName = "Tag";
            this.tag.FillWeight = 26f;
            this.tag.HeaderText = "元素名称";
            this.tag.Name = "tag";
            this.tag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataType
            // 
            this.dataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dataType.FillWeight = 24f;
            this.dataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dataType.HeaderText = "数据类型";
            this.dataType.Name = "dataType";
            // 
            // dataFormat
            // 
            this.dataFormat.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dataFormat.FillWeight = 18f;
            this.dataFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dataFormat.HeaderText = "数据格式";
            this.dataFormat.Name = "dataFormat";
            // 
            // usedNum
            // 
            this.usedNum.DataPropertyName = "UsedNum";
            this.usedNum.FillWeight = 15f;
            this.usedNum.HeaderText = "个数";
            this.usedNum.Name = "usedNum";
            this.usedNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // integerNum
            // 
            this.integerNum.DataPropertyName = "IntegerNum";
            this.integerNum.FillWeight = 15f;
            this.integerNum.HeaderText = "整数位";
            this.integerNum.Name = "integerNum";
            this.integerNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // decimalNum
            // 
            this.decimalNum.DataPropertyName = "DecimalNum";
            this.decimalNum.FillWeight = 15f;
            this.decimalNum.HeaderText = "小数位";
            this.decimalNum.Name = "decimalNum";
            this.decimalNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblRecipeGrpNum
            // 
            this.lblRecipeGrpNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecipeGrpNum.AutoSize = true;
            this.lblRecipeGrpNum.Location = new System.Drawing.Point(335, 83);
            this.lblRecipeGrpNum.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRecipeGrpNum.Name = "lblRecipeGrpNum";
            this.lblRecipeGrpNum.Size = new System.Drawing.Size(68, 17);
            this.lblRecipeGrpNum.TabIndex = 8;
            this.lblRecipeGrpNum.Text = "配方数据量";
            // 
            // nudRecipeGrpNum
            // 
            this.nudRecipeGrpNum.Enabled = false;
            this.nudRecipeGrpNum.Location = new System.Drawing.Point(406, 80);
            this.nudRecipeGrpNum.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudRecipeGrpNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRecipeGrpNum.Name = "nudRecipeGrpNum";
            this.nudRecipeGrpNum.Size = new System.Drawing.Size(100, 23);
            this.nudRecipeGrpNum.TabIndex = 9;
            this.nudRecipeGrpNum.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblRecipes
            // 
            this.lblRecipes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRecipes.AutoSize = true;
            this.tlpRecipeGrp.SetColumnSpan(this.lblRecipes, 2);
            this.lblRecipes.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecipes.Location = new System.Drawing.Point(3, 34);
            this.lblRecipes.Name = "lblRecipes";
            this.lblRecipes.Size = new System.Drawing.Size(79, 20);
            this.lblRecipes.TabIndex = 2;
            this.lblRecipes.Text = "配方组列表";
            this.lblRecipes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAddRecipe
            // 
            this.btnAddRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddRecipe.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddRecipe.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnAddRecipe.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnAddRecipe.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnAddRecipe.Location = new System.Drawing.Point(412, 4);
            this.btnAddRecipe.Margin = new System.Windows.Forms.Padding(9, 2, 9, 2);
            this.btnAddRecipe.Name = "btnAddRecipe";
            this.btnAddRecipe.Size = new System.Drawing.Size(97, 25);
            this.btnAddRecipe.TabIndex = 4;
            this.btnAddRecipe.Text = "添加配方组";
            this.btnAddRecipe.UseVisualStyleBackColor = false;
            // 
            // tpRecipeData
            // 
            this.tpRecipeData.Controls.Add(this.tlpRecipes);
            this.tpRecipeData.Location = new System.Drawing.Point(4, 26);
            this.tpRecipeData.Name = "tpRecipeData";
            this.tpRecipeData.Size = new System.Drawing.Size(796, 436);
            this.tpRecipeData.TabIndex = 1;
            this.tpRecipeData.Text = "配方数据";
            this.tpRecipeData.UseVisualStyleBackColor = true;
            // 
            // tlpRecipes
            // 
            this.tlpRecipes.ColumnCount = 2;
            this.tlpRecipes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tlpRecipes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRecipes.Controls.Add(this.lstGroups, 0, 1);
            this.tlpRecipes.Controls.Add(this.tsRecipeOpt, 1, 0);
            this.tlpRecipes.Controls.Add(this.dgvData, 1, 2);
            this.tlpRecipes.Controls.Add(this.lblAllRecipes, 0, 0);
            this.tlpRecipes.Controls.Add(this.pnlOuterAddr, 1, 1);
            this.tlpRecipes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRecipes.Location = new System.Drawing.Point(0, 0);
            this.tlpRecipes.Name = "tlpRecipes";
            this.tlpRecipes.RowCount = 3;
            this.tlpRecipes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpRecipes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpRecipes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRecipes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRecipes.Size = new System.Drawing.Size(796, 436);
            this.tlpRecipes.TabIndex = 0;
            // 
            // lstGroups
            // 
            this.lstGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstGroups.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstGroups.FormattingEnabled = true;
            this.lstGroups.ItemHeight = 20;
            this.lstGroups.Location = new System.Drawing.Point(3, 46);
            this.lstGroups.Name = "lstGroups";
            this.tlpRecipes.SetRowSpan(this.lstGroups, 2);
            this.lstGroups.Size = new System.Drawing.Size(160, 387);
            this.lstGroups.TabIndex = 8;
            // 
            // tsRecipeOpt
            // 
            this.tsRecipeOpt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tsRecipeOpt.BackColor = System.Drawing.Color.Transparent;
            this.tsRecipeOpt.Dock = System.Windows.Forms.DockStyle.None;
            this.tsRecipeOpt.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsRecipeOpt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsTxtSearchData,
            this.tsBtnSearchData,
            this.toolStripSeparator4,
            this.tsBtnRecipeAdd,
            this.tsBtnRecipeInsert,
            this.tsBtnRecipeDel,
            this.tsBtnRecipeDelAll,
            this.toolStripSeparator5});
            this.tsRecipeOpt.Location = new System.Drawing.Point(169, 0);
            this.tsRecipeOpt.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tsRecipeOpt.Name = "tsRecipeOpt";
            this.tsRecipeOpt.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsRecipeOpt.Size = new System.Drawing.Size(624, 43);
            this.tsRecipeOpt.TabIndex = 5;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(32, 23);
            this.toolStripLabel1.Text = "搜索";
            // 
            // tsTxtSearchData
            // 
            this.tsTxtSearchData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsTxtSearchData.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tsTxtSearchData.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.tsTxtSearchData.Name = "tsTxtSearchData";
            this.tsTxtSearchData.Size = new System.Drawing.Size(140, 23);
            // 
            // tsBtnSearchData
            // 
            this.tsBtnSearchData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSearchData.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnSearchData.Image")));
            this.tsBtnSearchData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSearchData.Margin = new System.Windows.Forms.Padding(0, 10, 0, 9);
            this.tsBtnSearchData.Name = "tsBtnSearchData";
            this.tsBtnSearchData.Size = new System.Drawing.Size(23, 24);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 43);
            // 
            // tsBtnRecipeAdd
            // 
            this.tsBtnRecipeAdd.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnRecipeAdd.Image")));
            this.tsBtnRecipeAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRecipeAdd.Name = "tsBtnRecipeAdd";
            this.tsBtnRecipeAdd.Size = new System.Drawing.Size(36, 40);
            this.tsBtnRecipeAdd.Text = "添加";
            this.tsBtnRecipeAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsBtnRecipeInsert
            // 
            this.tsBtnRecipeInsert.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnRecipeInsert.Image")));
            this.tsBtnRecipeInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRecipeInsert.Name = "tsBtnRecipeInsert";
            this.tsBtnRecipeInsert.Size = new System.Drawing.Size(36, 40);
            this.tsBtnRecipeInsert.Text = "插入";
            this.tsBtnRecipeInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsBtnRecipeDel
            // 
            this.tsBtnRecipeDel.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnRecipeDel.Image")));
            this.tsBtnRecipeDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRecipeDel.Name = "tsBtnRecipeDel";
            this.tsBtnRecipeDel.Size = new System.Drawing.Size(36, 40);
            this.tsBtnRecipeDel.Text = "删除";
            this.tsBtnRecipeDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsBtnRecipeDelAll
            // 
            this.tsBtnRecipeDelAll.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnRecipeDelAll.Image")));
            this.tsBtnRecipeDelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRecipeDelAll.Name = "tsBtnRecipeDelAll";
            this.tsBtnRecipeDelAll.Size = new System.Drawing.Size(60, 40);
            this.tsBtnRecipeDelAll.Text = "删除全部";
            this.tsBtnRecipeDelAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 43);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvData.ColumnHeadersHeight = 24;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvData.EnableHeadersVisualStyles = false;
            this.dgvData.Location = new System.Drawing.Point(169, 116);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(624, 317);
            this.dgvData.TabIndex = 7;
            // 
            // lblAllRecipes
            // 
            this.lblAllRecipes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAllRecipes.AutoSize = true;
            this.lblAllRecipes.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAllRecipes.Location = new System.Drawing.Point(3, 11);
            this.lblAllRecipes.Name = "lblAllRecipes";
            this.lblAllRecipes.Size = new System.Drawing.Size(107, 20);
            this.lblAllRecipes.TabIndex = 9;
            this.lblAllRecipes.Text = "所有配方组列表";
            // 
            // pnlOuterAddr
            // 
            this.pnlOuterAddr.Controls.Add(this.chkOutAddr);
            this.pnlOuterAddr.Controls.Add(this.rdoNum);
            this.pnlOuterAddr.Controls.Add(this.btnNumVar);
            this.pnlOuterAddr.Controls.Add(this.rdoName);
            this.pnlOuterAddr.Controls.Add(this.btnNameVar);
            this.pnlOuterAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOuterAddr.Location = new System.Drawing.Point(169, 46);
            this.pnlOuterAddr.Name = "pnlOuterAddr";
            this.pnlOuterAddr.Size = new System.Drawing.Size(624, 64);
            this.pnlOuterAddr.TabIndex = 15;
            // 
            // chkOutAddr
            // 
            this.chkOutAddr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkOutAddr.AutoSize = true;
            this.chkOutAddr.Location = new System.Drawing.Point(32, 6);
            this.chkOutAddr.Name = "chkOutAddr";
            this.chkOutAddr.Size = new System.Drawing.Size(99, 21);
            this.chkOutAddr.TabIndex = 10;
            this.chkOutAddr.Text = "使用外部地址";
            this.chkOutAddr.UseVisualStyleBackColor = true;
            // 
            // rdoNum
            // 
            this.rdoNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoNum.AutoSize = true;
            this.rdoNum.Location = new System.Drawing.Point(32, 35);
            this.rdoNum.Name = "rdoNum";
            this.rdoNum.Size = new System.Drawing.Size(74, 21);
            this.rdoNum.TabIndex = 11;
            this.rdoNum.Text = "序号索引";
            this.rdoNum.UseVisualStyleBackColor = true;
            this.rdoNum.Visible = false;
            // 
            // btnNumVar
            // 
            this.btnNumVar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNumVar.Location = new System.Drawing.Point(109, 32);
            this.btnNumVar.Name = "btnNumVar";
            this.btnNumVar.Size = new System.Drawing.Size(85, 26);
            this.btnNumVar.TabIndex = 13;
            this.btnNumVar.UseVisualStyleBackColor = true;
            this.btnNumVar.Visible = false;
            // 
            // rdoName
            // 
            this.rdoName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rdoName.AutoSize = true;
            this.rdoName.Location = new System.Drawing.Point(244, 35);
            this.rdoName.Name = "rdoName";
            this.rdoName.Size = new System.Drawing.Size(74, 21);
            this.rdoName.TabIndex = 12;
            this.rdoName.Text = "名称索引";
            this.rdoName.UseVisualStyleBackColor = true;
            this.rdoName.Visible = false;
            // 
            // btnNameVar
            // 
            this.btnNameVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNameVar.Location = new System.Drawing.Point(321, 32);
            this.btnNameVar.Name = "btnNameVar";
            this.btnNameVar.Size = new System.Drawing.Size(85, 26);
            this.btnNameVar.TabIndex = 14;
            this.btnNameVar.UseVisualStyleBackColor = true;
            this.btnNameVar.Visible = false;
            // 
            // openFileDlgImport
            // 
            this.openFileDlgImport.FileName = "openFileDialog1";
            this.openFileDlgImport.Filter = "xlsx files(*.xlsx)|*.xlsx|xls files(*.xls)|*.xls|csv files(*.*)|*.csv";
            // 
            // saveFileDlgExport
            // 
            this.saveFileDlgExport.FileName = "配方表";
            this.saveFileDlgExport.Filter = "xlsx files(*.xlsx)|*.xlsx|xls files(*.xls)|*.xls|csv files(*.*)|*.csv";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Id";
            this.dataGridViewTextBoxColumn1.FillWeight = 1f;
            this.dataGridViewTextBoxColumn1.HeaderText = "编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 49;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Tag";
            this.dataGridViewTextBoxColumn2.FillWeight = 3f;
            this.dataGridViewTextBoxColumn2.HeaderText = "元素名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 148;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "UsedNum";
            this.dataGridViewTextBoxColumn3.FillWeight = 1.5f;
            this.dataGridViewTextBoxColumn3.HeaderText = "占用字数";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 74;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "IntegerNum";
            this.dataGridViewTextBoxColumn4.FillWeight = 1.5f;
            this.dataGridViewTextBoxColumn4.HeaderText = "整数位";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 74;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "DecimalNum";
            this.dataGridViewTextBoxColumn5.FillWeight = 1.5f;
            this.dataGridViewTextBoxColumn5.HeaderText = "小数位";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 74;
            // 
            // RecipeManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 511);
            this.Controls.Add(this.tabRecipe);
            this.Name = "RecipeManagerForm";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.Text = "配方管理";
            this.Controls.SetChildIndex(this.tabRecipe, 0);
            this.tabRecipe.ResumeLayout(false);
            this.tpRecipeGroup.ResumeLayout(false);
            this.tlpRecipeGrp.ResumeLayout(false);
            this.tlpRecipeGrp.PerformLayout();
            this.tsElementOpt.ResumeLayout(false);
            this.tsElementOpt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvElement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRecipeGrpNum)).EndInit();
            this.tpRecipeData.ResumeLayout(false);
            this.tlpRecipes.ResumeLayout(false);
            this.tlpRecipes.PerformLayout();
            this.tsRecipeOpt.ResumeLayout(false);
            this.tsRecipeOpt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlOuterAddr.ResumeLayout(false);
            this.pnlOuterAddr.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabRecipe;
        private System.Windows.Forms.TabPage tpRecipeGroup;
        private System.Windows.Forms.TableLayoutPanel tlpRecipeGrp;
        private System.Windows.Forms.Button btnDelRecipe;
        private System.Windows.Forms.Label lblRecipeId;
        private System.Windows.Forms.Label lblRecipeTag;
        private System.Windows.Forms.TextBox txtRecipeTag;
        private System.Windows.Forms.Label lblRecipeLen;
        private System.Windows.Forms.ListBox lstRecipes;
        private System.Windows.Forms.ComboBox cmbRecipeId;
        private System.Windows.Forms.TextBox txtRecipeLen;
        private System.Windows.Forms.ToolStrip tsElementOpt;
        private System.Windows.Forms.ToolStripTextBox tsTxtSearch;
        private System.Windows.Forms.ToolStripButton tsBtnSearch;
        private System.Windows.Forms.ToolStripButton tsBtnAdd;
        private System.Windows.Forms.ToolStripButton tsBtnInsert;
        private System.Windows.Forms.ToolStripButton tsBtnDel;
        private System.Windows.Forms.ToolStripButton tsBtnDelAll;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorSecond;
        private System.Windows.Forms.ToolStripButton tsBtnCopy;
        private System.Windows.Forms.ToolStripButton tsBtnPaste;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorThird;
        private System.Windows.Forms.ToolStripButton tsBtnImport;
        private System.Windows.Forms.ToolStripButton tsBtnExport;
        private System.Windows.Forms.DataGridView dgvElement;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn tag;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataType;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn usedNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn integerNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn decimalNum;
        private System.Windows.Forms.Label lblRecipeGrpNum;
        private System.Windows.Forms.NumericUpDown nudRecipeGrpNum;
        private System.Windows.Forms.Label lblRecipes;
        private System.Windows.Forms.Button btnAddRecipe;
        private System.Windows.Forms.TabPage tpRecipeData;
        private System.Windows.Forms.TableLayoutPanel tlpRecipes;
        private System.Windows.Forms.ListBox lstGroups;
        private System.Windows.Forms.ToolStrip tsRecipeOpt;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tsTxtSearchData;
        private System.Windows.Forms.ToolStripButton tsBtnSearchData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsBtnRecipeAdd;
        private System.Windows.Forms.ToolStripButton tsBtnRecipeInsert;
        private System.Windows.Forms.ToolStripButton tsBtnRecipeDel;
        private System.Windows.Forms.ToolStripButton tsBtnRecipeDelAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Label lblAllRecipes;
        private System.Windows.Forms.Panel pnlOuterAddr;
        private System.Windows.Forms.CheckBox chkOutAddr;
        private System.Windows.Forms.RadioButton rdoNum;
        private System.Windows.Forms.Button btnNumVar;
        private System.Windows.Forms.RadioButton rdoName;
        private System.Windows.Forms.Button btnNameVar;
        private System.Windows.Forms.OpenFileDialog openFileDlgImport;
        private System.Windows.Forms.SaveFileDialog saveFileDlgExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    }
}
