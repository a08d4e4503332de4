namespace Hmi.Units.Component.XYTrendChart
{
    partial class ScaleStylePanel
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpScale = new System.Windows.Forms.TableLayoutPanel();
            this.grpMark = new System.Windows.Forms.GroupBox();
            this.chkMarkUsed = new System.Windows.Forms.CheckBox();
            this.tlpMark = new System.Windows.Forms.TableLayoutPanel();
            this.markPanel = new Hmi.UI.StringStylePanel();
            this.rdoNumeric = new System.Windows.Forms.RadioButton();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.lblIntegerNum = new System.Windows.Forms.Label();
            this.nudIntegerNum = new System.Windows.Forms.NumericUpDown();
            this.lblDecimalNum = new System.Windows.Forms.Label();
            this.nudDecimalNum = new System.Windows.Forms.NumericUpDown();
            this.rdoPercent = new System.Windows.Forms.RadioButton();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.tlpMainScale = new System.Windows.Forms.TableLayoutPanel();
            this.nudMainScaleLen = new System.Windows.Forms.NumericUpDown();
            this.lblMainScaleNum = new System.Windows.Forms.Label();
            this.lblMainScaleLen = new System.Windows.Forms.Label();
            this.nudMainScaleNum = new System.Windows.Forms.NumericUpDown();
            this.grpSub = new System.Windows.Forms.GroupBox();
            this.tlpSubScale = new System.Windows.Forms.TableLayoutPanel();
            this.lblSubScaleNum = new System.Windows.Forms.Label();
            this.lblSubScaleLen = new System.Windows.Forms.Label();
            this.nudSubScaleNum = new System.Windows.Forms.NumericUpDown();
            this.nudSubScaleLen = new System.Windows.Forms.NumericUpDown();
            this.chkSubUsed = new System.Windows.Forms.CheckBox();
            this.lblColorScale = new System.Windows.Forms.Label();
            this.cmbColorScale = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.tlpScale.SuspendLayout();
            this.grpMark.SuspendLayout();
            this.tlpMark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntegerNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimalNum)).BeginInit();
            this.grpMain.SuspendLayout();
            this.tlpMainScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMainScaleLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMainScaleNum)).BeginInit();
            this.grpSub.SuspendLayout();
            this.tlpSubScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSubScaleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSubScaleLen)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpScale
            // 
            this.tlpScale.ColumnCount = 3;
            this.tlpScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tlpScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.tlpScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpScale.Controls.Add(this.grpMark, 0, 2);
            this.tlpScale.Controls.Add(this.grpMain, 0, 1);
            this.tlpScale.Controls.Add(this.grpSub, 2, 1);
            this.tlpScale.Controls.Add(this.lblColorScale, 0, 0);
            this.tlpScale.Controls.Add(this.cmbColorScale, 1, 0);
            this.tlpScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpScale.Location = new System.Drawing.Point(0, 0);
            this.tlpScale.Name = "tlpScale";
            this.tlpScale.RowCount = 3;
            this.tlpScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpScale.Size = new System.Drawing.Size(453, 215);
            this.tlpScale.TabIndex = 64;
            // 
            // grpMark
            // 
            this.tlpScale.SetColumnSpan(this.grpMark, 3);
            this.grpMark.Controls.Add(this.chkMarkUsed);
            this.grpMark.Controls.Add(this.tlpMark);
            this.grpMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMark.Location = new System.Drawing.Point(3, 95);
            this.grpMark.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.grpMark.Name = "grpMark";
            this.grpMark.Size = new System.Drawing.Size(447, 120);
            this.grpMark.TabIndex = 53;
            this.grpMark.TabStop = false;
            this.grpMark.Text = "刻度标记";
            // 
            // chkMarkUsed
            // 
            this.chkMarkUsed.AutoSize = true;
            this.chkMarkUsed.Checked = true;
            this.chkMarkUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMarkUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkMarkUsed.Location = new System.Drawing.Point(9, 0);
            this.chkMarkUsed.Name = "chkMarkUsed";
            this.chkMarkUsed.Size = new System.Drawing.Size(75, 21);
            this.chkMarkUsed.TabIndex = 73;
            this.chkMarkUsed.Text = "刻度标记";
            this.chkMarkUsed.UseVisualStyleBackColor = true;
            this.chkMarkUsed.Visible = false;
            // 
            // tlpMark
            // 
            this.tlpMark.ColumnCount = 4;
            this.tlpMark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpMark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 169F));
            this.tlpMark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpMark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMark.Controls.Add(this.markPanel, 0, 2);
            this.tlpMark.Controls.Add(this.rdoNumeric, 1, 0);
            this.tlpMark.Controls.Add(this.rdoNone, 0, 0);
            this.tlpMark.Controls.Add(this.lblIntegerNum, 0, 1);
            this.tlpMark.Controls.Add(this.nudIntegerNum, 1, 1);
            this.tlpMark.Controls.Add(this.lblDecimalNum, 2, 1);
            this.tlpMark.Controls.Add(this.nudDecimalNum, 3, 1);
            this.tlpMark.Controls.Add(this.rdoPercent, 2, 0);
            this.tlpMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMark.Location = new System.Drawing.Point(3, 17);
            this.tlpMark.Name = "tlpMark";
            this.tlpMark.RowCount = 3;
            this.tlpMark.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpMark.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMark.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpMark.Size = new System.Drawing.Size(441, 100);
            this.tlpMark.TabIndex = 72;
            // 
            // markPanel
            // 
            this.markPanel.AlignVisible = true;
            this.markPanel.AutoSizeVisible = true;
            this.tlpMark.SetColumnSpan(this.markPanel, 4);
            this.markPanel.Customer = true;
            this.markPanel.CustomSize = "39, 118, 117, 128";
            this.markPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.markPanel.ForeColorVisible = true;
            this.markPanel.IsFontFixed = false;
            this.markPanel.Location = new System.Drawing.Point(39, 47);
            this.markPanel.Margin = new System.Windows.Forms.Padding(39, 0, 3, 0);
            this.markPanel.Name = "markPanel";
            this.markPanel.Size = new System.Drawing.Size(399, 53);
            this.markPanel.TabIndex = 72;
            // 
            // rdoNumeric
            // 
            this.rdoNumeric.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoNumeric.AutoSize = true;
            this.rdoNumeric.Checked = true;
            this.rdoNumeric.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoNumeric.Location = new System.Drawing.Point(134, 2);
            this.rdoNumeric.Margin = new System.Windows.Forms.Padding(53, 2, 3, 3);
            this.rdoNumeric.Name = "rdoNumeric";
            this.rdoNumeric.Size = new System.Drawing.Size(74, 18);
            this.rdoNumeric.TabIndex = 61;
            this.rdoNumeric.TabStop = true;
            this.rdoNumeric.Text = "显示数字";
            this.rdoNumeric.UseVisualStyleBackColor = true;
            // 
            // rdoNone
            // 
            this.rdoNone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoNone.AutoSize = true;
            this.rdoNone.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoNone.Location = new System.Drawing.Point(18, 2);
            this.rdoNone.Margin = new System.Windows.Forms.Padding(18, 2, 0, 3);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(62, 18);
            this.rdoNone.TabIndex = 73;
            this.rdoNone.TabStop = true;
            this.rdoNone.Text = "不显示";
            this.rdoNone.UseVisualStyleBackColor = true;
            // 
            // lblIntegerNum
            // 
            this.lblIntegerNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIntegerNum.AutoSize = true;
            this.lblIntegerNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIntegerNum.Location = new System.Drawing.Point(34, 26);
            this.lblIntegerNum.Name = "lblIntegerNum";
            this.lblIntegerNum.Size = new System.Drawing.Size(44, 17);
            this.lblIntegerNum.TabIndex = 74;
            this.lblIntegerNum.Text = "整数位";
            // 
            // nudIntegerNum
            // 
            this.nudIntegerNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudIntegerNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudIntegerNum.Location = new System.Drawing.Point(81, 23);
            this.nudIntegerNum.Margin = new System.Windows.Forms.Padding(0, 0, 3, 1);
            this.nudIntegerNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIntegerNum.Name = "nudIntegerNum";
            this.nudIntegerNum.Size = new System.Drawing.Size(112, 23);
            this.nudIntegerNum.TabIndex = 75;
            this.nudIntegerNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDecimalNum
            // 
            this.lblDecimalNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDecimalNum.AutoSize = true;
            this.lblDecimalNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDecimalNum.Location = new System.Drawing.Point(269, 26);
            this.lblDecimalNum.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDecimalNum.Name = "lblDecimalNum";
            this.lblDecimalNum.Size = new System.Drawing.Size(44, 17);
            this.lblDecimalNum.TabIndex = 76;
            this.lblDecimalNum.Text = "小数位";
            // 
            // nudDecimalNum
            // 
            this.nudDecimalNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDecimalNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudDecimalNum.Location = new System.Drawing.Point(316, 23);
            this.nudDecimalNum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.nudDecimalNum.Name = "nudDecimalNum";
            this.nudDecimalNum.Size = new System.Drawing.Size(122, 23);
            this.nudDecimalNum.TabIndex = 77;
            // 
            // rdoPercent
            // 
            this.rdoPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoPercent.AutoSize = true;
            this.tlpMark.SetColumnSpan(this.rdoPercent, 2);
            this.rdoPercent.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoPercent.Location = new System.Drawing.Point(253, 2);
            this.rdoPercent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.rdoPercent.Name = "rdoPercent";
            this.rdoPercent.Size = new System.Drawing.Size(86, 18);
            this.rdoPercent.TabIndex = 62;
            this.rdoPercent.TabStop = true;
            this.rdoPercent.Text = "显示百分比";
            this.rdoPercent.UseVisualStyleBackColor = true;
            // 
            // grpMain
            // 
            this.tlpScale.SetColumnSpan(this.grpMain, 2);
            this.grpMain.Controls.Add(this.tlpMainScale);
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.Location = new System.Drawing.Point(3, 25);
            this.grpMain.Margin = new System.Windows.Forms.Padding(3, 0, 18, 0);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(202, 70);
            this.grpMain.TabIndex = 1;
            this.grpMain.TabStop = false;
            this.grpMain.Text = "主刻度";
            // 
            // tlpMainScale
            // 
            this.tlpMainScale.ColumnCount = 2;
            this.tlpMainScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tlpMainScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainScale.Controls.Add(this.nudMainScaleLen, 1, 1);
            this.tlpMainScale.Controls.Add(this.lblMainScaleNum, 0, 0);
            this.tlpMainScale.Controls.Add(this.lblMainScaleLen, 0, 1);
            this.tlpMainScale.Controls.Add(this.nudMainScaleNum, 1, 0);
            this.tlpMainScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainScale.Location = new System.Drawing.Point(3, 17);
            this.tlpMainScale.Name = "tlpMainScale";
            this.tlpMainScale.RowCount = 2;
            this.tlpMainScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainScale.Size = new System.Drawing.Size(196, 50);
            this.tlpMainScale.TabIndex = 0;
            // 
            // nudMainScaleLen
            // 
            this.nudMainScaleLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMainScaleLen.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudMainScaleLen.Location = new System.Drawing.Point(81, 26);
            this.nudMainScaleLen.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.nudMainScaleLen.Name = "nudMainScaleLen";
            this.nudMainScaleLen.Size = new System.Drawing.Size(112, 23);
            this.nudMainScaleLen.TabIndex = 3;
            // 
            // lblMainScaleNum
            // 
            this.lblMainScaleNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMainScaleNum.AutoSize = true;
            this.lblMainScaleNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMainScaleNum.Location = new System.Drawing.Point(22, 4);
            this.lblMainScaleNum.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblMainScaleNum.Name = "lblMainScaleNum";
            this.lblMainScaleNum.Size = new System.Drawing.Size(56, 17);
            this.lblMainScaleNum.TabIndex = 0;
            this.lblMainScaleNum.Text = "轴等分数";
            // 
            // lblMainScaleLen
            // 
            this.lblMainScaleLen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMainScaleLen.AutoSize = true;
            this.lblMainScaleLen.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMainScaleLen.Location = new System.Drawing.Point(22, 29);
            this.lblMainScaleLen.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblMainScaleLen.Name = "lblMainScaleLen";
            this.lblMainScaleLen.Size = new System.Drawing.Size(56, 17);
            this.lblMainScaleLen.TabIndex = 1;
            this.lblMainScaleLen.Text = "刻度长度";
            // 
            // nudMainScaleNum
            // 
            this.nudMainScaleNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMainScaleNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudMainScaleNum.Location = new System.Drawing.Point(81, 1);
            this.nudMainScaleNum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.nudMainScaleNum.Name = "nudMainScaleNum";
            this.nudMainScaleNum.Size = new System.Drawing.Size(112, 23);
            this.nudMainScaleNum.TabIndex = 2;
            // 
            // grpSub
            // 
            this.grpSub.Controls.Add(this.tlpSubScale);
            this.grpSub.Controls.Add(this.chkSubUsed);
            this.grpSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSub.Location = new System.Drawing.Point(226, 25);
            this.grpSub.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.grpSub.Name = "grpSub";
            this.grpSub.Size = new System.Drawing.Size(224, 70);
            this.grpSub.TabIndex = 2;
            this.grpSub.TabStop = false;
            // 
            // tlpSubScale
            // 
            this.tlpSubScale.ColumnCount = 2;
            this.tlpSubScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpSubScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSubScale.Controls.Add(this.lblSubScaleNum, 0, 0);
            this.tlpSubScale.Controls.Add(this.lblSubScaleLen, 0, 1);
            this.tlpSubScale.Controls.Add(this.nudSubScaleNum, 1, 0);
            this.tlpSubScale.Controls.Add(this.nudSubScaleLen, 1, 1);
            this.tlpSubScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSubScale.Location = new System.Drawing.Point(3, 17);
            this.tlpSubScale.Name = "tlpSubScale";
            this.tlpSubScale.RowCount = 2;
            this.tlpSubScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSubScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSubScale.Size = new System.Drawing.Size(218, 50);
            this.tlpSubScale.TabIndex = 50;
            // 
            // lblSubScaleNum
            // 
            this.lblSubScaleNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSubScaleNum.AutoSize = true;
            this.lblSubScaleNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubScaleNum.Location = new System.Drawing.Point(34, 4);
            this.lblSubScaleNum.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSubScaleNum.Name = "lblSubScaleNum";
            this.lblSubScaleNum.Size = new System.Drawing.Size(56, 17);
            this.lblSubScaleNum.TabIndex = 0;
            this.lblSubScaleNum.Text = "轴等分数";
            // 
            // lblSubScaleLen
            // 
            this.lblSubScaleLen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSubScaleLen.AutoSize = true;
            this.lblSubScaleLen.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubScaleLen.Location = new System.Drawing.Point(34, 29);
            this.lblSubScaleLen.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSubScaleLen.Name = "lblSubScaleLen";
            this.lblSubScaleLen.Size = new System.Drawing.Size(56, 17);
            this.lblSubScaleLen.TabIndex = 1;
            this.lblSubScaleLen.Text = "刻度长度";
            // 
            // nudSubScaleNum
            // 
            this.nudSubScaleNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudSubScaleNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudSubScaleNum.Location = new System.Drawing.Point(93, 1);
            this.nudSubScaleNum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.nudSubScaleNum.Name = "nudSubScaleNum";
            this.nudSubScaleNum.Size = new System.Drawing.Size(122, 23);
            this.nudSubScaleNum.TabIndex = 3;
            // 
            // nudSubScaleLen
            // 
            this.nudSubScaleLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudSubScaleLen.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudSubScaleLen.Location = new System.Drawing.Point(93, 26);
            this.nudSubScaleLen.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.nudSubScaleLen.Name = "nudSubScaleLen";
            this.nudSubScaleLen.Size = new System.Drawing.Size(122, 23);
            this.nudSubScaleLen.TabIndex = 4;
            // 
            // chkSubUsed
            // 
            this.chkSubUsed.AutoSize = true;
            this.chkSubUsed.BackColor = System.Drawing.SystemColors.Window;
            this.chkSubUsed.Checked = true;
            this.chkSubUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSubUsed.Location = new System.Drawing.Point(8, 0);
            this.chkSubUsed.Name = "chkSubUsed";
            this.chkSubUsed.Size = new System.Drawing.Size(63, 21);
            this.chkSubUsed.TabIndex = 49;
            this.chkSubUsed.Text = "副刻度";
            this.chkSubUsed.UseVisualStyleBackColor = false;
            // 
            // lblColorScale
            // 
            this.lblColorScale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColorScale.AutoSize = true;
            this.lblColorScale.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblColorScale.Location = new System.Drawing.Point(28, 4);
            this.lblColorScale.Margin = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.lblColorScale.Name = "lblColorScale";
            this.lblColorScale.Size = new System.Drawing.Size(56, 17);
            this.lblColorScale.TabIndex = 54;
            this.lblColorScale.Text = "刻度颜色";
            // 
            // cmbColorScale
            // 
            this.cmbColorScale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbColorScale.BackColor = System.Drawing.Color.Black;
            this.cmbColorScale.Color = System.Drawing.Color.Black;
            this.cmbColorScale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColorScale.DropDownHeight = 1;
            this.cmbColorScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorScale.DropDownWidth = 1;
            this.cmbColorScale.FormattingEnabled = true;
            this.cmbColorScale.IntegralHeight = false;
            this.cmbColorScale.ItemHeight = 16;
            this.cmbColorScale.Location = new System.Drawing.Point(87, 3);
            this.cmbColorScale.Name = "cmbColorScale";
            this.cmbColorScale.Size = new System.Drawing.Size(112, 22);
            this.cmbColorScale.TabIndex = 55;
            // 
            // ScaleStylePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpScale);
            this.Name = "ScaleStylePanel";
            this.Size = new System.Drawing.Size(453, 215);
            this.tlpScale.ResumeLayout(false);
            this.tlpScale.PerformLayout();
            this.grpMark.ResumeLayout(false);
            this.grpMark.PerformLayout();
            this.tlpMark.ResumeLayout(false);
            this.tlpMark.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntegerNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimalNum)).EndInit();
            this.grpMain.ResumeLayout(false);
            this.tlpMainScale.ResumeLayout(false);
            this.tlpMainScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMainScaleLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMainScaleNum)).EndInit();
            this.grpSub.ResumeLayout(false);
            this.grpSub.PerformLayout();
            this.tlpSubScale.ResumeLayout(false);
            this.tlpSubScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSubScaleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSubScaleLen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpScale;
        private System.Windows.Forms.GroupBox grpMark;
        private System.Windows.Forms.TableLayoutPanel tlpMark;
        private System.Windows.Forms.RadioButton rdoNumeric;
        private System.Windows.Forms.RadioButton rdoPercent;
        private Hmi.UI.StringStylePanel markPanel;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.GroupBox grpSub;
        private System.Windows.Forms.CheckBox chkSubUsed;
        private System.Windows.Forms.CheckBox chkMarkUsed;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.Label lblColorScale;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColorScale;
        private System.Windows.Forms.Label lblIntegerNum;
        private System.Windows.Forms.NumericUpDown nudIntegerNum;
        private System.Windows.Forms.Label lblDecimalNum;
        private System.Windows.Forms.NumericUpDown nudDecimalNum;
        private System.Windows.Forms.TableLayoutPanel tlpMainScale;
        private System.Windows.Forms.Label lblMainScaleNum;
        private System.Windows.Forms.Label lblMainScaleLen;
        private System.Windows.Forms.NumericUpDown nudMainScaleLen;
        private System.Windows.Forms.NumericUpDown nudMainScaleNum;
        private System.Windows.Forms.TableLayoutPanel tlpSubScale;
        private System.Windows.Forms.Label lblSubScaleNum;
        private System.Windows.Forms.Label lblSubScaleLen;
        private System.Windows.Forms.NumericUpDown nudSubScaleNum;
        private System.Windows.Forms.NumericUpDown nudSubScaleLen;
    }
}
