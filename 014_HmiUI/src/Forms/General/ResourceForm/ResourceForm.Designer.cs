namespace Hmi.UI.Forms.General.ResourceForm
{
    partial class ResourceForm
    {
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
            if (disposing)
            {
                System.Windows.Forms.ToolStripOverflow overflow = tsMenu.OverflowButton.DropDown as System.Windows.Forms.ToolStripOverflow;
                if (overflow != null) overflow.Dispose();
            }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceForm));
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tvDir = new System.Windows.Forms.TreeView();
            this.cmsDir = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsBtnNewDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnAddDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnDelDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnAddFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnRenameDir = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListDir = new System.Windows.Forms.ImageList(this.components);
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.tsTxtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.tsBtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddDir = new System.Windows.Forms.ToolStripButton();
            this.btnDelDir = new System.Windows.Forms.ToolStripButton();
            this.btnAddFile = new System.Windows.Forms.ToolStripButton();
            this.btnDelFile = new System.Windows.Forms.ToolStripButton();
            this.picView = new System.Windows.Forms.PictureBox();
            this.imageListView = new Manina.Windows.Forms.ImageListView();
            this.cmsFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsBtnAddFile1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnDelFile = new System.Windows.Forms.ToolStripMenuItem();
            this.lblPicName = new System.Windows.Forms.Label();
            this.gpFuc = new System.Windows.Forms.GroupBox();
            this.rbAdd = new System.Windows.Forms.RadioButton();
            this.rbChange = new System.Windows.Forms.RadioButton();
            this.tlpLayer = new System.Windows.Forms.TableLayoutPanel();
            this.lblGrid = new System.Windows.Forms.Label();
            this.lblFillStyle = new System.Windows.Forms.Label();
            this.lblGradient = new System.Windows.Forms.Label();
            this.lblStartColor = new System.Windows.Forms.Label();
            this.lblEndColor = new System.Windows.Forms.Label();
            this.cmbFillStyle = new System.Windows.Forms.ComboBox();
            this.cmbGradient = new System.Windows.Forms.ComboBox();
            this.cmbStartColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbEndColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.lblFill = new System.Windows.Forms.Label();
            this.chkLayerUsed = new System.Windows.Forms.CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tlpBase.SuspendLayout();
            this.cmsDir.SuspendLayout();
            this.tsMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).BeginInit();
            this.cmsFile.SuspendLayout();
            this.gpFuc.SuspendLayout();
            this.tlpLayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 206F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 460F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.tvDir, 0, 1);
            this.tlpBase.Controls.Add(this.tsMenu, 0, 0);
            this.tlpBase.Controls.Add(this.picView, 2, 1);
            this.tlpBase.Controls.Add(this.imageListView, 1, 1);
            this.tlpBase.Controls.Add(this.lblPicName, 2, 2);
            this.tlpBase.Controls.Add(this.gpFuc, 2, 4);
            this.tlpBase.Controls.Add(this.tlpLayer, 2, 3);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpBase.Location = new System.Drawing.Point(3, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 5;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpBase.Size = new System.Drawing.Size(878, 449);
            this.tlpBase.TabIndex = 1;
            // 
            // tvDir
            // 
            this.tvDir.ContextMenuStrip = this.cmsDir;
            this.tvDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDir.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvDir.FullRowSelect = true;
            this.tvDir.HotTracking = true;
            this.tvDir.ImageIndex = 0;
            this.tvDir.ImageList = this.imgListDir;
            this.tvDir.Location = new System.Drawing.Point(3, 51);
            this.tvDir.Name = "tvDir";
            this.tlpBase.SetRowSpan(this.tvDir, 4);
            this.tvDir.SelectedImageIndex = 0;
            this.tvDir.ShowLines = false;
            this.tvDir.Size = new System.Drawing.Size(200, 395);
            this.tvDir.TabIndex = 33;
            // 
            // cmsDir
            // 
            this.cmsDir.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnNewDir,
            this.tsBtnAddDir,
            this.tsBtnDelDir,
            this.tsBtnAddFile,
            this.tsBtnRenameDir});
            this.cmsDir.Name = "cmsDir";
            this.cmsDir.Size = new System.Drawing.Size(137, 114);
            // 
            // tsBtnNewDir
            // 
            this.tsBtnNewDir.Name = "tsBtnNewDir";
            this.tsBtnNewDir.Size = new System.Drawing.Size(136, 22);
            this.tsBtnNewDir.Text = "新建文件夹";
            this.tsBtnNewDir.Click += new System.EventHandler(this.BtnNewDir_Click);
            // 
            // tsBtnAddDir
            // 
            this.tsBtnAddDir.Name = "tsBtnAddDir";
            this.tsBtnAddDir.Size = new System.Drawing.Size(136, 22);
            this.tsBtnAddDir.Text = "添加文件夹";
            this.tsBtnAddDir.Click += new System.EventHandler(this.BtnAddDir_Click);
            // 
            // tsBtnDelDir
            // 
            this.tsBtnDelDir.Name = "tsBtnDelDir";
            this.tsBtnDelDir.Size = new System.Drawing.Size(136, 22);
            this.tsBtnDelDir.Text = "删除文件夹";
            this.tsBtnDelDir.Click += new System.EventHandler(this.BtnDelDir_Click);
            // 
            // tsBtnAddFile
            // 
            this.tsBtnAddFile.Name = "tsBtnAddFile";
            this.tsBtnAddFile.Size = new System.Drawing.Size(136, 22);
            this.tsBtnAddFile.Text = "添加元素";
            this.tsBtnAddFile.Click += new System.EventHandler(this.BtnAddFile_Click);
            // 
            // tsBtnRenameDir
            // 
            this.tsBtnRenameDir.Name = "tsBtnRenameDir";
            this.tsBtnRenameDir.Size = new System.Drawing.Size(136, 22);
            this.tsBtnRenameDir.Text = "重命名";
            this.tsBtnRenameDir.Click += new System.EventHandler(this.BtnRenameDir_Click);
            // 
            // imgListDir
            // 
            this.imgListDir.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tsMenu
            // 
            this.tlpBase.SetColumnSpan(this.tsMenu, 3);
            this.tsMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsTxtSearch,
            this.tsBtnSearch,
            this.toolStripSeparator1,
            this.btnAddDir,
            this.btnDelDir,
            this.btnAddFile,
            this.btnDelFile});
            this.tsMenu.Location = new System.Drawing.Point(3, 3);
            this.tsMenu.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMenu.Size = new System.Drawing.Size(872, 45);
            this.tsMenu.TabIndex = 27;
            // 
            // tsTxtSearch
            // 
            this.tsTxtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsTxtSearch.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tsTxtSearch.Name = "tsTxtSearch";
            this.tsTxtSearch.Size = new System.Drawing.Size(176, 45);
            this.tsTxtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TsTxtSearch_KeyDown);
            // 
            // tsBtnSearch
            // 
            this.tsBtnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSearch.Margin = new System.Windows.Forms.Padding(0, 11, 0, 11);
            this.tsBtnSearch.Name = "tsBtnSearch";
            this.tsBtnSearch.Size = new System.Drawing.Size(23, 23);
            this.tsBtnSearch.Text = "toolStripButton1";
            this.tsBtnSearch.Click += new System.EventHandler(this.TsBtnSearch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 45);
            // 
            // btnAddDir
            // 
            this.btnAddDir.Enabled = false;
            this.btnAddDir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddDir.Name = "btnAddDir";
            this.btnAddDir.Size = new System.Drawing.Size(72, 42);
            this.btnAddDir.Text = "添加文件夹";
            this.btnAddDir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAddDir.Click += new System.EventHandler(this.BtnAddDir_Click);
            // 
            // btnDelDir
            // 
            this.btnDelDir.Enabled = false;
            this.btnDelDir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelDir.Name = "btnDelDir";
            this.btnDelDir.Size = new System.Drawing.Size(72, 42);
            this.btnDelDir.Text = "删除文件夹";
            this.btnDelDir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelDir.Click += new System.EventHandler(this.BtnDelDir_Click);
            // 
            // btnAddFile
            // 
            this.btnAddFile.Enabled = false;
            this.btnAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(60, 42);
            this.btnAddFile.Text = "添加元素";
            this.btnAddFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAddFile.Click += new System.EventHandler(this.BtnAddFile_Click);
            // 
            // btnDelFile
            // 
            this.btnDelFile.Enabled = false;
            this.btnDelFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelFile.Name = "btnDelFile";
            this.btnDelFile.Size = new System.Drawing.Size(60, 42);
            this.btnDelFile.Text = "删除元素";
            this.btnDelFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelFile.Click += new System.EventHandler(this.BtnDelFile_Click);
            // 
            // picView
            // 
            this.picView.BackColor = System.Drawing.SystemColors.Window;
            this.picView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picView.Location = new System.Drawing.Point(669, 51);
            this.picView.Name = "picView";
            this.picView.Size = new System.Drawing.Size(206, 156);
            this.picView.TabIndex = 1;
            this.picView.TabStop = false;
            // 
            // imageListView
            // 
            this.imageListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imageListView.ContextMenuStrip = this.cmsFile;
            this.imageListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageListView.Location = new System.Drawing.Point(209, 51);
            this.imageListView.MultiSelect = false;
            this.imageListView.Name = "imageListView";
            this.imageListView.PersistentCacheDirectory = "";
            this.imageListView.PersistentCacheSize = ((long)(100));
            this.tlpBase.SetRowSpan(this.imageListView, 4);
            this.imageListView.Size = new System.Drawing.Size(454, 395);
            this.imageListView.TabIndex = 2;
            this.imageListView.UseWIC = false;
            // 
            // cmsFile
            // 
            this.cmsFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAddFile1,
            this.tsBtnDelFile});
            this.cmsFile.Name = "cmsFile";
            this.cmsFile.Size = new System.Drawing.Size(125, 48);
            // 
            // tsBtnAddFile1
            // 
            this.tsBtnAddFile1.Name = "tsBtnAddFile1";
            this.tsBtnAddFile1.Size = new System.Drawing.Size(124, 22);
            this.tsBtnAddFile1.Text = "添加元素";
            this.tsBtnAddFile1.Click += new System.EventHandler(this.BtnAddFile_Click);
            // 
            // tsBtnDelFile
            // 
            this.tsBtnDelFile.Name = "tsBtnDelFile";
            this.tsBtnDelFile.Size = new System.Drawing.Size(124, 22);
            this.tsBtnDelFile.Text = "删除元素";
            this.tsBtnDelFile.Click += new System.EventHandler(this.BtnDelFile_Click);
            // 
            // lblPicName
            // 
            this.lblPicName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPicName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPicName.Location = new System.Drawing.Point(669, 210);
            this.lblPicName.Name = "lblPicName";
            this.lblPicName.Size = new System.Drawing.Size(206, 26);
            this.lblPicName.TabIndex = 31;
            this.lblPicName.Text = "Picture Name";
            this.lblPicName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gpFuc
            // 
            this.gpFuc.Controls.Add(this.rbAdd);
            this.gpFuc.Controls.Add(this.rbChange);
            this.gpFuc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpFuc.Location = new System.Drawing.Point(669, 402);
            this.gpFuc.Name = "gpFuc";
            this.gpFuc.Size = new System.Drawing.Size(206, 44);
            this.gpFuc.TabIndex = 32;
            this.gpFuc.TabStop = false;
            this.gpFuc.Text = "功能";
            this.gpFuc.Visible = false;
            // 
            // rbAdd
            // 
            this.rbAdd.AutoSize = true;
            this.rbAdd.Location = new System.Drawing.Point(122, 17);
            this.rbAdd.Name = "rbAdd";
            this.rbAdd.Size = new System.Drawing.Size(50, 21);
            this.rbAdd.TabIndex = 0;
            this.rbAdd.TabStop = true;
            this.rbAdd.Text = "叠加";
            this.rbAdd.UseVisualStyleBackColor = true;
            this.rbAdd.CheckedChanged += new System.EventHandler(this.rbAdd_CheckedChanged);
            // 
            // rbChange
            // 
            this.rbChange.AutoSize = true;
            this.rbChange.Location = new System.Drawing.Point(37, 17);
            this.rbChange.Name = "rbChange";
            this.rbChange.Size = new System.Drawing.Size(50, 21);
            this.rbChange.TabIndex = 0;
            this.rbChange.TabStop = true;
            this.rbChange.Text = "替换";
            this.rbChange.UseVisualStyleBackColor = true;
            this.rbChange.CheckedChanged += new System.EventHandler(this.rbChange_CheckedChanged);
            // 
            // tlpLayer
            // 
            this.tlpLayer.ColumnCount = 2;
            this.tlpLayer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpLayer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayer.Controls.Add(this.lblGrid, 1, 0);
            this.tlpLayer.Controls.Add(this.lblFillStyle, 0, 2);
            this.tlpLayer.Controls.Add(this.lblGradient, 0, 3);
            this.tlpLayer.Controls.Add(this.lblStartColor, 0, 4);
            this.tlpLayer.Controls.Add(this.lblEndColor, 0, 5);
            this.tlpLayer.Controls.Add(this.cmbFillStyle, 1, 2);
            this.tlpLayer.Controls.Add(this.cmbGradient, 1, 3);
            this.tlpLayer.Controls.Add(this.cmbStartColor, 1, 4);
            this.tlpLayer.Controls.Add(this.cmbEndColor, 1, 5);
            this.tlpLayer.Controls.Add(this.lblFill, 0, 0);
            this.tlpLayer.Controls.Add(this.chkLayerUsed, 0, 1);
            this.tlpLayer.Location = new System.Drawing.Point(669, 240);
            this.tlpLayer.Name = "tlpLayer";
            this.tlpLayer.RowCount = 6;
            this.tlpLayer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpLayer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpLayer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpLayer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLayer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpLayer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayer.Size = new System.Drawing.Size(206, 156);
            this.tlpLayer.TabIndex = 30;
            this.tlpLayer.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TlpLayer_CellPaint);
            // 
            // lblGrid
            // 
            this.lblGrid.BackColor = System.Drawing.SystemColors.Window;
            this.lblGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblGrid.Location = new System.Drawing.Point(60, 2);
            this.lblGrid.Margin = new System.Windows.Forms.Padding(1, 2, 3, 0);
            this.lblGrid.Name = "lblGrid";
            this.lblGrid.Size = new System.Drawing.Size(53, 22);
            this.lblGrid.TabIndex = 9;
            this.lblGrid.Text = "边框";
            this.lblGrid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrid.Click += new System.EventHandler(this.LblFill_Click);
            // 
            // lblFillStyle
            // 
            this.lblFillStyle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFillStyle.AutoSize = true;
            this.lblFillStyle.Location = new System.Drawing.Point(3, 53);
            this.lblFillStyle.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblFillStyle.Name = "lblFillStyle";
            this.lblFillStyle.Size = new System.Drawing.Size(56, 17);
            this.lblFillStyle.TabIndex = 0;
            this.lblFillStyle.Text = "填充样式";
            // 
            // lblGradient
            // 
            this.lblGradient.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGradient.AutoSize = true;
            this.lblGradient.Location = new System.Drawing.Point(3, 81);
            this.lblGradient.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblGradient.Name = "lblGradient";
            this.lblGradient.Size = new System.Drawing.Size(56, 17);
            this.lblGradient.TabIndex = 1;
            this.lblGradient.Text = "渐变样式";
            this.lblGradient.Visible = false;
            // 
            // lblStartColor
            // 
            this.lblStartColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStartColor.AutoSize = true;
            this.lblStartColor.Location = new System.Drawing.Point(3, 107);
            this.lblStartColor.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStartColor.Name = "lblStartColor";
            this.lblStartColor.Size = new System.Drawing.Size(56, 17);
            this.lblStartColor.TabIndex = 2;
            this.lblStartColor.Text = "填充颜色";
            // 
            // lblEndColor
            // 
            this.lblEndColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEndColor.AutoSize = true;
            this.lblEndColor.Location = new System.Drawing.Point(3, 132);
            this.lblEndColor.Margin = new System.Windows.Forms.Padding(3, 4, 0, 0);
            this.lblEndColor.Name = "lblEndColor";
            this.lblEndColor.Size = new System.Drawing.Size(56, 17);
            this.lblEndColor.TabIndex = 3;
            this.lblEndColor.Text = "结束颜色";
            this.lblEndColor.Visible = false;
            // 
            // cmbFillStyle
            // 
            this.cmbFillStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFillStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFillStyle.FormattingEnabled = true;
            this.cmbFillStyle.Items.AddRange(new object[] {
            "纯色",
            "渐变"});
            this.cmbFillStyle.Location = new System.Drawing.Point(59, 49);
            this.cmbFillStyle.Margin = new System.Windows.Forms.Padding(0, 1, 6, 1);
            this.cmbFillStyle.Name = "cmbFillStyle";
            this.cmbFillStyle.Size = new System.Drawing.Size(141, 25);
            this.cmbFillStyle.TabIndex = 4;
            this.cmbFillStyle.SelectedIndexChanged += new System.EventHandler(this.CmbFillStyle_SelectedIndexChanged);
            // 
            // cmbGradient
            // 
            this.cmbGradient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGradient.FormattingEnabled = true;
            this.cmbGradient.Location = new System.Drawing.Point(59, 77);
            this.cmbGradient.Margin = new System.Windows.Forms.Padding(0, 1, 6, 1);
            this.cmbGradient.Name = "cmbGradient";
            this.cmbGradient.Size = new System.Drawing.Size(141, 25);
            this.cmbGradient.TabIndex = 5;
            this.cmbGradient.Visible = false;
            this.cmbGradient.SelectedIndexChanged += new System.EventHandler(this.CmbGradient_SelectedIndexChanged);
            // 
            // cmbStartColor
            // 
            this.cmbStartColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStartColor.BackColor = System.Drawing.Color.Black;
            this.cmbStartColor.Color = System.Drawing.Color.Black;
            this.cmbStartColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStartColor.DropDownHeight = 1;
            this.cmbStartColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartColor.DropDownWidth = 1;
            this.cmbStartColor.FormattingEnabled = true;
            this.cmbStartColor.IntegralHeight = false;
            this.cmbStartColor.ItemHeight = 16;
            this.cmbStartColor.Location = new System.Drawing.Point(59, 105);
            this.cmbStartColor.Margin = new System.Windows.Forms.Padding(0, 2, 6, 3);
            this.cmbStartColor.Name = "cmbStartColor";
            this.cmbStartColor.Size = new System.Drawing.Size(141, 22);
            this.cmbStartColor.TabIndex = 6;
            this.cmbStartColor.SelectedColorChanged += new System.EventHandler(this.CmbStartColor_SelectedColorChanged);
            // 
            // cmbEndColor
            // 
            this.cmbEndColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEndColor.BackColor = System.Drawing.Color.Black;
            this.cmbEndColor.Color = System.Drawing.Color.Black;
            this.cmbEndColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEndColor.DropDownHeight = 1;
            this.cmbEndColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndColor.DropDownWidth = 1;
            this.cmbEndColor.FormattingEnabled = true;
            this.cmbEndColor.IntegralHeight = false;
            this.cmbEndColor.ItemHeight = 16;
            this.cmbEndColor.Location = new System.Drawing.Point(59, 130);
            this.cmbEndColor.Margin = new System.Windows.Forms.Padding(0, 2, 6, 3);
            this.cmbEndColor.Name = "cmbEndColor";
            this.cmbEndColor.Size = new System.Drawing.Size(141, 22);
            this.cmbEndColor.TabIndex = 7;
            this.cmbEndColor.Visible = false;
            this.cmbEndColor.SelectedColorChanged += new System.EventHandler(this.CmbEndColor_SelectedColorChanged);
            // 
            // lblFill
            // 
            this.lblFill.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFill.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFill.Location = new System.Drawing.Point(3, 2);
            this.lblFill.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.lblFill.Name = "lblFill";
            this.lblFill.Size = new System.Drawing.Size(56, 22);
            this.lblFill.TabIndex = 8;
            this.lblFill.Text = "填充";
            this.lblFill.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFill.Click += new System.EventHandler(this.LblFill_Click);
            // 
            // chkLayerUsed
            // 
            this.chkLayerUsed.AutoSize = true;
            this.chkLayerUsed.Location = new System.Drawing.Point(6, 27);
            this.chkLayerUsed.Margin = new System.Windows.Forms.Padding(6, 3, 0, 3);
            this.chkLayerUsed.Name = "chkLayerUsed";
            this.chkLayerUsed.Size = new System.Drawing.Size(51, 18);
            this.chkLayerUsed.TabIndex = 10;
            this.chkLayerUsed.Text = "启用";
            this.chkLayerUsed.UseVisualStyleBackColor = true;
            this.chkLayerUsed.CheckedChanged += new System.EventHandler(this.ChkLayerUsed_CheckedChanged);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // ResourceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 489);
            this.Controls.Add(this.tlpBase);
            this.Name = "ResourceForm";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Text = "资源库";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            this.cmsDir.ResumeLayout(false);
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).EndInit();
            this.cmsFile.ResumeLayout(false);
            this.gpFuc.ResumeLayout(false);
            this.gpFuc.PerformLayout();
            this.tlpLayer.ResumeLayout(false);
            this.tlpLayer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.ImageList imgListDir;
        private System.Windows.Forms.PictureBox picView;
        private Manina.Windows.Forms.ImageListView imageListView;
        private System.Windows.Forms.ToolStrip tsMenu;
        private System.Windows.Forms.ToolStripTextBox tsTxtSearch;
        private System.Windows.Forms.ToolStripButton tsBtnSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnAddDir;
        private System.Windows.Forms.ToolStripButton btnDelDir;
        private System.Windows.Forms.ToolStripButton btnAddFile;
        private System.Windows.Forms.ToolStripButton btnDelFile;
        private System.Windows.Forms.ContextMenuStrip cmsDir;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripMenuItem tsBtnAddDir;
        private System.Windows.Forms.ToolStripMenuItem tsBtnDelDir;
        private System.Windows.Forms.ToolStripMenuItem tsBtnAddFile;
        private System.Windows.Forms.ToolStripMenuItem tsBtnRenameDir;
        private System.Windows.Forms.ToolStripMenuItem tsBtnNewDir;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ContextMenuStrip cmsFile;
        private System.Windows.Forms.ToolStripMenuItem tsBtnAddFile1;
        private System.Windows.Forms.ToolStripMenuItem tsBtnDelFile;
        private System.Windows.Forms.TableLayoutPanel tlpLayer;
        private System.Windows.Forms.Label lblGrid;
        private System.Windows.Forms.Label lblFillStyle;
        private System.Windows.Forms.Label lblGradient;
        private System.Windows.Forms.Label lblStartColor;
        private System.Windows.Forms.Label lblEndColor;
        private System.Windows.Forms.ComboBox cmbFillStyle;
        private System.Windows.Forms.ComboBox cmbGradient;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbStartColor;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbEndColor;
        private System.Windows.Forms.Label lblFill;
        private System.Windows.Forms.Label lblPicName;
        private System.Windows.Forms.CheckBox chkLayerUsed;
        private System.Windows.Forms.GroupBox gpFuc;
        private System.Windows.Forms.RadioButton rbAdd;
        private System.Windows.Forms.RadioButton rbChange;
        private System.Windows.Forms.TreeView tvDir;
    }
}
