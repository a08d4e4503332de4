namespace Hmi.Units.Component.VideoPlayer
{
    partial class VideoPlayerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoPlayerForm));
            this.tabStatic = new System.Windows.Forms.TabControl();
            this.tpCommon = new System.Windows.Forms.TabPage();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.grpVedioClip = new System.Windows.Forms.GroupBox();
            this.tlpVedioClip = new System.Windows.Forms.TableLayoutPanel();
            this.txtVedioFile = new System.Windows.Forms.TextBox();
            this.lblVedioFile = new System.Windows.Forms.Label();
            this.lblVedioDir = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtVedioDir = new System.Windows.Forms.TextBox();
            this.rdoHMI = new System.Windows.Forms.RadioButton();
            this.rdoUDisk = new System.Windows.Forms.RadioButton();
            this.mediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.rdoSDCard = new System.Windows.Forms.RadioButton();
            this.btnImport = new System.Windows.Forms.Button();
            this.grpVedioControl = new System.Windows.Forms.GroupBox();
            this.tlpVedioControl = new System.Windows.Forms.TableLayoutPanel();
            this.lblMode = new System.Windows.Forms.Label();
            this.cmbPlayerMode = new System.Windows.Forms.ComboBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.cmbColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.btnColor = new System.Windows.Forms.Button();
            this.grpDisplayControl = new System.Windows.Forms.GroupBox();
            this.tlpDisplayControl = new System.Windows.Forms.TableLayoutPanel();
            this.lblErrorNo = new System.Windows.Forms.Label();
            this.dvDisplayControl = new Hmi.UI.GeneralAddrPanel();
            this.chkPlayAndStop = new System.Windows.Forms.CheckBox();
            this.lblReview = new System.Windows.Forms.Label();
            this.chkDisplayControl = new System.Windows.Forms.CheckBox();
            this.tpSafety = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabStatic.SuspendLayout();
            this.tpCommon.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            this.grpVedioClip.SuspendLayout();
            this.tlpVedioClip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            this.grpVedioControl.SuspendLayout();
            this.tlpVedioControl.SuspendLayout();
            this.grpDisplayControl.SuspendLayout();
            this.tlpDisplayControl.SuspendLayout();
            this.tpSafety.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabStatic
            // 
            this.tabStatic.Controls.Add(this.tpCommon);
            this.tabStatic.Controls.Add(this.tpSafety);
            this.tabStatic.Controls.Add(this.tpPosition);
            this.tabStatic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabStatic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabStatic.ItemSize = new System.Drawing.Size(85, 22);
            this.tabStatic.Location = new System.Drawing.Point(5, 5);
            this.tabStatic.Name = "tabStatic";
            this.tabStatic.SelectedIndex = 0;
            this.tabStatic.Size = new System.Drawing.Size(509, 684);
            this.tabStatic.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabStatic.TabIndex = 7;
            // 
            // tpCommon
            // 
            this.tpCommon.Controls.Add(this.tlpCommon);
            this.tpCommon.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpCommon.Location = new System.Drawing.Point(4, 26);
            this.tpCommon.Name = "tpCommon";
            this.tpCommon.Size = new System.Drawing.Size(501, 654);
            this.tpCommon.TabIndex = 0;
            this.tpCommon.Text = "基本属性";
            this.tpCommon.UseVisualStyleBackColor = true;
            // 
            // tlpCommon
            // 
            this.tlpCommon.ColumnCount = 1;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpCommon.Controls.Add(this.grpVedioClip, 0, 1);
            this.tlpCommon.Controls.Add(this.grpVedioControl, 0, 2);
            this.tlpCommon.Controls.Add(this.grpDisplayControl, 0, 3);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpCommon.Location = new System.Drawing.Point(0, 0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tlpCommon.RowCount = 4;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Size = new System.Drawing.Size(501, 654);
            this.tlpCommon.TabIndex = 0;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctrlDescPanel.Location = new System.Drawing.Point(35, 6);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(35, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(463, 60);
            this.ctrlDescPanel.TabIndex = 7;
            // 
            // grpVedioClip
            // 
            this.grpVedioClip.Controls.Add(this.tlpVedioClip);
            this.grpVedioClip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpVedioClip.Location = new System.Drawing.Point(6, 72);
            this.grpVedioClip.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpVedioClip.Name = "grpVedioClip";
            this.grpVedioClip.Size = new System.Drawing.Size(489, 334);
            this.grpVedioClip.TabIndex = 13;
            this.grpVedioClip.TabStop = false;
            this.grpVedioClip.Text = "视频路径";
            // 
            // tlpVedioClip
            // 
            this.tlpVedioClip.ColumnCount = 5;
            this.tlpVedioClip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpVedioClip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tlpVedioClip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpVedioClip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpVedioClip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVedioClip.Controls.Add(this.txtVedioFile, 1, 2);
            this.tlpVedioClip.Controls.Add(this.lblVedioFile, 0, 2);
            this.tlpVedioClip.Controls.Add(this.lblVedioDir, 0, 1);
            this.tlpVedioClip.Controls.Add(this.lblTips, 4, 1);
            this.tlpVedioClip.Controls.Add(this.txtVedioDir, 1, 1);
            this.tlpVedioClip.Controls.Add(this.rdoHMI, 1, 0);
            this.tlpVedioClip.Controls.Add(this.rdoUDisk, 2, 0);
            this.tlpVedioClip.Controls.Add(this.mediaPlayer, 0, 3);
            this.tlpVedioClip.Controls.Add(this.rdoSDCard, 4, 0);
            this.tlpVedioClip.Controls.Add(this.btnImport, 3, 2);
            this.tlpVedioClip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVedioClip.Location = new System.Drawing.Point(3, 19);
            this.tlpVedioClip.Name = "tlpVedioClip";
            this.tlpVedioClip.RowCount = 4;
            this.tlpVedioClip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpVedioClip.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVedioClip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpVedioClip.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVedioClip.Size = new System.Drawing.Size(483, 312);
            this.tlpVedioClip.TabIndex = 0;
            // 
            // txtVedioFile
            // 
            this.txtVedioFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpVedioClip.SetColumnSpan(this.txtVedioFile, 2);
            this.txtVedioFile.Location = new System.Drawing.Point(77, 58);
            this.txtVedioFile.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtVedioFile.Name = "txtVedioFile";
            this.txtVedioFile.Size = new System.Drawing.Size(255, 23);
            this.txtVedioFile.TabIndex = 9;
            // 
            // lblVedioFile
            // 
            this.lblVedioFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVedioFile.AutoSize = true;
            this.lblVedioFile.Location = new System.Drawing.Point(6, 61);
            this.lblVedioFile.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblVedioFile.Name = "lblVedioFile";
            this.lblVedioFile.Size = new System.Drawing.Size(68, 17);
            this.lblVedioFile.TabIndex = 8;
            this.lblVedioFile.Text = "文 件 名 称";
            // 
            // lblVedioDir
            // 
            this.lblVedioDir.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVedioDir.AutoSize = true;
            this.lblVedioDir.Location = new System.Drawing.Point(6, 32);
            this.lblVedioDir.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblVedioDir.Name = "lblVedioDir";
            this.lblVedioDir.Size = new System.Drawing.Size(68, 17);
            this.lblVedioDir.TabIndex = 3;
            this.lblVedioDir.Text = "文件夹名称";
            // 
            // lblTips
            // 
            this.lblTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTips.AutoSize = true;
            this.lblTips.ForeColor = System.Drawing.Color.Red;
            this.lblTips.Location = new System.Drawing.Point(365, 47);
            this.lblTips.Name = "lblTips";
            this.tlpVedioClip.SetRowSpan(this.lblTips, 2);
            this.lblTips.Size = new System.Drawing.Size(115, 17);
            this.lblTips.TabIndex = 4;
            this.lblTips.Text = "*注:支持mp4格式";
            // 
            // txtVedioDir
            // 
            this.txtVedioDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpVedioClip.SetColumnSpan(this.txtVedioDir, 3);
            this.txtVedioDir.Location = new System.Drawing.Point(77, 29);
            this.txtVedioDir.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtVedioDir.Name = "txtVedioDir";
            this.txtVedioDir.Size = new System.Drawing.Size(285, 23);
            this.txtVedioDir.TabIndex = 5;
            // 
            // rdoHMI
            // 
            this.rdoHMI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoHMI.AutoSize = true;
            this.rdoHMI.Location = new System.Drawing.Point(77, 5);
            this.rdoHMI.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rdoHMI.Name = "rdoHMI";
            this.rdoHMI.Size = new System.Drawing.Size(51, 21);
            this.rdoHMI.TabIndex = 0;
            this.rdoHMI.TabStop = true;
            this.rdoHMI.Text = "HMI";
            this.rdoHMI.UseVisualStyleBackColor = true;
            // 
            // rdoUDisk
            // 
            this.rdoUDisk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.rdoUDisk.AutoSize = true;
            this.tlpVedioClip.SetColumnSpan(this.rdoUDisk, 2);
            this.rdoUDisk.Location = new System.Drawing.Point(258, 5);
            this.rdoUDisk.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rdoUDisk.Name = "rdoUDisk";
            this.rdoUDisk.Size = new System.Drawing.Size(47, 21);
            this.rdoUDisk.TabIndex = 1;
            this.rdoUDisk.TabStop = true;
            this.rdoUDisk.Text = "U盘";
            this.rdoUDisk.UseVisualStyleBackColor = true;
            // 
            // mediaPlayer
            // 
            this.tlpVedioClip.SetColumnSpan(this.mediaPlayer, 5);
            this.mediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mediaPlayer.Enabled = true;
            this.mediaPlayer.Location = new System.Drawing.Point(16, 88);
            this.mediaPlayer.Margin = new System.Windows.Forms.Padding(16, 3, 22, 3);
            this.mediaPlayer.Name = "mediaPlayer";
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            this.mediaPlayer.Size = new System.Drawing.Size(445, 225);
            this.mediaPlayer.TabIndex = 7;
            // 
            // rdoSDCard
            // 
            this.rdoSDCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoSDCard.AutoSize = true;
            this.rdoSDCard.Location = new System.Drawing.Point(365, 5);
            this.rdoSDCard.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rdoSDCard.Name = "rdoSDCard";
            this.rdoSDCard.Size = new System.Drawing.Size(54, 21);
            this.rdoSDCard.TabIndex = 2;
            this.rdoSDCard.TabStop = true;
            this.rdoSDCard.Text = "SD卡";
            this.rdoSDCard.UseVisualStyleBackColor = true;
            this.rdoSDCard.Visible = false;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(332, 57);
            this.btnImport.Margin = new System.Windows.Forms.Padding(0, 2, 0, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(30, 25);
            this.btnImport.TabIndex = 10;
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // grpVedioControl
            // 
            this.grpVedioControl.Controls.Add(this.tlpVedioControl);
            this.grpVedioControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpVedioControl.Location = new System.Drawing.Point(6, 412);
            this.grpVedioControl.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpVedioControl.Name = "grpVedioControl";
            this.grpVedioControl.Padding = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.grpVedioControl.Size = new System.Drawing.Size(489, 55);
            this.grpVedioControl.TabIndex = 14;
            this.grpVedioControl.TabStop = false;
            this.grpVedioControl.Text = "属性";
            // 
            // tlpVedioControl
            // 
            this.tlpVedioControl.ColumnCount = 5;
            this.tlpVedioControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpVedioControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpVedioControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpVedioControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpVedioControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVedioControl.Controls.Add(this.lblMode, 0, 0);
            this.tlpVedioControl.Controls.Add(this.cmbPlayerMode, 1, 0);
            this.tlpVedioControl.Controls.Add(this.lblColor, 2, 0);
            this.tlpVedioControl.Controls.Add(this.cmbColor, 3, 0);
            this.tlpVedioControl.Controls.Add(this.btnColor, 4, 0);
            this.tlpVedioControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVedioControl.Location = new System.Drawing.Point(3, 16);
            this.tlpVedioControl.Name = "tlpVedioControl";
            this.tlpVedioControl.RowCount = 1;
            this.tlpVedioControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVedioControl.Size = new System.Drawing.Size(483, 33);
            this.tlpVedioControl.TabIndex = 3;
            // 
            // lblMode
            // 
            this.lblMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(15, 8);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(56, 17);
            this.lblMode.TabIndex = 4;
            this.lblMode.Text = "模      式";
            // 
            // cmbPlayerMode
            // 
            this.cmbPlayerMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbPlayerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlayerMode.FormattingEnabled = true;
            this.cmbPlayerMode.Location = new System.Drawing.Point(77, 6);
            this.cmbPlayerMode.Name = "cmbPlayerMode";
            this.cmbPlayerMode.Size = new System.Drawing.Size(100, 25);
            this.cmbPlayerMode.TabIndex = 5;
            // 
            // lblColor
            // 
            this.lblColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(271, 8);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(56, 17);
            this.lblColor.TabIndex = 6;
            this.lblColor.Text = "背景颜色";
            // 
            // cmbColor
            // 
            this.cmbColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbColor.BackColor = System.Drawing.Color.Black;
            this.cmbColor.Color = System.Drawing.Color.Black;
            this.cmbColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColor.DropDownHeight = 1;
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.DropDownWidth = 1;
            this.cmbColor.FormattingEnabled = true;
            this.cmbColor.IntegralHeight = false;
            this.cmbColor.ItemHeight = 16;
            this.cmbColor.Items.AddRange(new object[] {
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
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbColor.Location = new System.Drawing.Point(333, 5);
            this.cmbColor.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(103, 22);
            this.cmbColor.TabIndex = 7;
            // 
            // btnColor
            // 
            this.btnColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnColor.Location = new System.Drawing.Point(436, 4);
            this.btnColor.Margin = new System.Windows.Forms.Padding(0, 4, 3, 5);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(26, 24);
            this.btnColor.TabIndex = 8;
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Visible = false;
            // 
            // grpDisplayControl
            // 
            this.grpDisplayControl.Controls.Add(this.tlpDisplayControl);
            this.grpDisplayControl.Controls.Add(this.chkDisplayControl);
            this.grpDisplayControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDisplayControl.Location = new System.Drawing.Point(6, 473);
            this.grpDisplayControl.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpDisplayControl.Name = "grpDisplayControl";
            this.grpDisplayControl.Size = new System.Drawing.Size(489, 178);
            this.grpDisplayControl.TabIndex = 15;
            this.grpDisplayControl.TabStop = false;
            // 
            // tlpDisplayControl
            // 
            this.tlpDisplayControl.ColumnCount = 2;
            this.tlpDisplayControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.7412F));
            this.tlpDisplayControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.2588F));
            this.tlpDisplayControl.Controls.Add(this.lblErrorNo, 1, 2);
            this.tlpDisplayControl.Controls.Add(this.dvDisplayControl, 0, 1);
            this.tlpDisplayControl.Controls.Add(this.chkPlayAndStop, 0, 0);
            this.tlpDisplayControl.Controls.Add(this.lblReview, 0, 2);
            this.tlpDisplayControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDisplayControl.Location = new System.Drawing.Point(3, 19);
            this.tlpDisplayControl.Name = "tlpDisplayControl";
            this.tlpDisplayControl.RowCount = 3;
            this.tlpDisplayControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpDisplayControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpDisplayControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplayControl.Size = new System.Drawing.Size(483, 156);
            this.tlpDisplayControl.TabIndex = 1;
            // 
            // lblErrorNo
            // 
            this.lblErrorNo.AutoSize = true;
            this.lblErrorNo.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblErrorNo.Location = new System.Drawing.Point(364, 112);
            this.lblErrorNo.Name = "lblErrorNo";
            this.lblErrorNo.Size = new System.Drawing.Size(68, 17);
            this.lblErrorNo.TabIndex = 10;
            this.lblErrorNo.Text = "视频错误码";
            // 
            // dvDisplayControl
            // 
            this.dvDisplayControl.AllowBit = true;
            this.tlpDisplayControl.SetColumnSpan(this.dvDisplayControl, 2);
            this.dvDisplayControl.DataTypeAttributes = "Bit";
            this.dvDisplayControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvDisplayControl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvDisplayControl.FormatEnabled = true;
            this.dvDisplayControl.IsAllowIndirect = true;
            this.dvDisplayControl.IsAllowUseLabel = false;
            this.dvDisplayControl.IsDisplayIndirect = true;
            this.dvDisplayControl.IsLabelArray = false;
            this.dvDisplayControl.IsShowCodeSysDevice = false;
            this.dvDisplayControl.IsSupportByte = false;
            this.dvDisplayControl.IsSupportChar = false;
            this.dvDisplayControl.IsVideoOrCameraForm = true;
            this.dvDisplayControl.LabelUsed = Hmi.Project.Var.LabelUsedType.NotUse;
            this.dvDisplayControl.Location = new System.Drawing.Point(3, 29);
            this.dvDisplayControl.Name = "dvDisplayControl";
            this.dvDisplayControl.OffsetVarInfo = null;
            this.dvDisplayControl.PlcDevice = "";
            this.dvDisplayControl.Size = new System.Drawing.Size(477, 80);
            this.dvDisplayControl.TabIndex = 1;
            this.dvDisplayControl.TypeEnabled = true;
            this.dvDisplayControl.Visible = false;
            // 
            // chkPlayAndStop
            // 
            this.chkPlayAndStop.AutoSize = true;
            this.chkPlayAndStop.BackColor = System.Drawing.Color.White;
            this.chkPlayAndStop.Location = new System.Drawing.Point(46, 3);
            this.chkPlayAndStop.Margin = new System.Windows.Forms.Padding(46, 3, 3, 3);
            this.chkPlayAndStop.Name = "chkPlayAndStop";
            this.chkPlayAndStop.Size = new System.Drawing.Size(80, 20);
            this.chkPlayAndStop.TabIndex = 2;
            this.chkPlayAndStop.Text = "播放/暂停";
            this.chkPlayAndStop.UseVisualStyleBackColor = false;
            this.chkPlayAndStop.Visible = false;
            // 
            // lblReview
            // 
            this.lblReview.AutoSize = true;
            this.lblReview.Location = new System.Drawing.Point(16, 112);
            this.lblReview.Margin = new System.Windows.Forms.Padding(16, 0, 3, 0);
            this.lblReview.Name = "lblReview";
            this.lblReview.Size = new System.Drawing.Size(43, 17);
            this.lblReview.TabIndex = 0;
            this.lblReview.Text = "label1";
            this.lblReview.Visible = false;
            // 
            // chkDisplayControl
            // 
            this.chkDisplayControl.AutoSize = true;
            this.chkDisplayControl.BackColor = System.Drawing.Color.White;
            this.chkDisplayControl.Location = new System.Drawing.Point(9, 0);
            this.chkDisplayControl.Name = "chkDisplayControl";
            this.chkDisplayControl.Size = new System.Drawing.Size(75, 21);
            this.chkDisplayControl.TabIndex = 0;
            this.chkDisplayControl.Text = "播放控制";
            this.chkDisplayControl.UseVisualStyleBackColor = false;
            // 
            // tpSafety
            // 
            this.tpSafety.Controls.Add(this.securityPanel);
            this.tpSafety.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSafety.Location = new System.Drawing.Point(4, 26);
            this.tpSafety.Name = "tpSafety";
            this.tpSafety.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tpSafety.Size = new System.Drawing.Size(501, 654);
            this.tpSafety.TabIndex = 1;
            this.tpSafety.Text = "安全设置";
            this.tpSafety.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = false;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = false;
            this.securityPanel.IskeyDelay = false;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.Location = new System.Drawing.Point(3, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(495, 646);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(501, 654);
            this.tpPosition.TabIndex = 2;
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
            this.localPanel.MinHeight = 2;
            this.localPanel.MinWidth = 2;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(501, 654);
            this.localPanel.SupportOddNumber = false;
            this.localPanel.TabIndex = 0;
            // 
            // VideoPlayerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 729);
            this.Controls.Add(this.tabStatic);
            this.Name = "VideoPlayerForm";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.Text = "视频播放";
            this.Controls.SetChildIndex(this.tabStatic, 0);
            this.tabStatic.ResumeLayout(false);
            this.tpCommon.ResumeLayout(false);
            this.tlpCommon.ResumeLayout(false);
            this.grpVedioClip.ResumeLayout(false);
            this.tlpVedioClip.ResumeLayout(false);
            this.tlpVedioClip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            this.grpVedioControl.ResumeLayout(false);
            this.tlpVedioControl.ResumeLayout(false);
            this.tlpVedioControl.PerformLayout();
            this.grpDisplayControl.ResumeLayout(false);
            this.grpDisplayControl.PerformLayout();
            this.tlpDisplayControl.ResumeLayout(false);
            this.tlpDisplayControl.PerformLayout();
            this.tpSafety.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AxWMPLib.AxWindowsMediaPlayer mediaPlayer;
        private System.Windows.Forms.TabControl tabStatic;
        private System.Windows.Forms.TabPage tpCommon;
        private System.Windows.Forms.TableLayoutPanel tlpCommon;
        private UI.ControlDescPanel ctrlDescPanel;
        private System.Windows.Forms.GroupBox grpVedioClip;
        private System.Windows.Forms.TableLayoutPanel tlpVedioClip;
        private System.Windows.Forms.GroupBox grpVedioControl;
        private System.Windows.Forms.TableLayoutPanel tlpVedioControl;
        private System.Windows.Forms.TabPage tpSafety;
        private UI.SecurityPanel securityPanel;
        private System.Windows.Forms.TabPage tpPosition;
        private UI.UserControls.LocationPanel localPanel;
        private System.Windows.Forms.RadioButton rdoSDCard;
        private System.Windows.Forms.RadioButton rdoUDisk;
        private System.Windows.Forms.RadioButton rdoHMI;
        private System.Windows.Forms.Label lblVedioDir;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.TextBox txtVedioDir;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cmbPlayerMode;
        private System.Windows.Forms.Label lblColor;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColor;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox grpDisplayControl;
        private System.Windows.Forms.CheckBox chkDisplayControl;
        private System.Windows.Forms.TableLayoutPanel tlpDisplayControl;
        private System.Windows.Forms.Label lblReview;
        private UI.GeneralAddrPanel dvDisplayControl;
        private System.Windows.Forms.CheckBox chkPlayAndStop;
        private System.Windows.Forms.Label lblVedioFile;
        private System.Windows.Forms.TextBox txtVedioFile;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label lblErrorNo;
    }
}
