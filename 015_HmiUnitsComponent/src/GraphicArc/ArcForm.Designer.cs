using Hmi.UI;

namespace Hmi.Units.Component.GraphicArc
{
    partial class ArcForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TableLayoutPanel tlpObject;
        private System.Windows.Forms.TableLayoutPanel tlpSecurity ;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.numBxLongEdge = new Hmi.UI.NumberTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numBxShortEdge = new Hmi.UI.NumberTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.generalShortLinePanel1 = new Hmi.UI.GeneralShortLinePanel();
            this.label3 = new System.Windows.Forms.Label();
            this.numBxArcStartAngle = new Hmi.UI.NumberTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numBxArcSweepAngle = new Hmi.UI.NumberTextBox();
            this.generalLineStylePanel = new Hmi.UI.GeneralLineStylePanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numBxCenterX = new Hmi.UI.NumberTextBox();
            this.numBxCenterY = new Hmi.UI.NumberTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ckbxIsSector = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.generalFillinPanel1 = new Hmi.UI.GeneralFillinPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tlpSecurity = new System.Windows.Forms.TableLayoutPanel();
            this.securityPanel1 = new Hmi.UI.SecurityPanel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tlpSecurity.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(179, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 27);
            this.label1.TabIndex = 13;
            this.label1.Text = "长边：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numBxLongEdge
            // 
            this.numBxLongEdge.BInputDouble = true;
            this.numBxLongEdge.BInputNegative = false;
            this.numBxLongEdge.BLimitRange = true;
            this.numBxLongEdge.Degree = 0;
            this.numBxLongEdge.DigitValue = ((double)(0));
            this.numBxLongEdge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numBxLongEdge.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numBxLongEdge.Location = new System.Drawing.Point(269, 3);
            this.numBxLongEdge.MaxValue = ((double)(100));
            this.numBxLongEdge.MinValue = ((double)(0));
            this.numBxLongEdge.Name = "numBxLongEdge";
            this.numBxLongEdge.Size = new System.Drawing.Size(80, 23);
            this.numBxLongEdge.TabIndex = 15;
            this.numBxLongEdge.Text = "0";
            this.numBxLongEdge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxLongEdge.LostFocus += new System.EventHandler(this.numBxLongEdge_LostFocus);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.Location = new System.Drawing.Point(179, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 27);
            this.label2.TabIndex = 14;
            this.label2.Text = "短边：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numBxShortEdge
            // 
            this.numBxShortEdge.BInputDouble = true;
            this.numBxShortEdge.BInputNegative = false;
            this.numBxShortEdge.BLimitRange = true;
            this.numBxShortEdge.Degree = 0;
            this.numBxShortEdge.DigitValue = ((double)(0));
            this.numBxShortEdge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numBxShortEdge.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numBxShortEdge.Location = new System.Drawing.Point(269, 30);
            this.numBxShortEdge.MaxValue = ((double)(100));
            this.numBxShortEdge.MinValue = ((double)(0));
            this.numBxShortEdge.Name = "numBxShortEdge";
            this.numBxShortEdge.Size = new System.Drawing.Size(80, 23);
            this.numBxShortEdge.TabIndex = 16;
            this.numBxShortEdge.Text = "0";
            this.numBxShortEdge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxShortEdge.LostFocus += new System.EventHandler(this.numBxShortEdge_LostFocus);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(6, 69);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(483, 159);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "弧";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel4.Controls.Add(this.numBxCenterY, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.numBxCenterX, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.label7, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.numBxShortEdge, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.numBxLongEdge, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.numBxArcStartAngle, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.numBxArcSweepAngle, 1, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 7;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(477, 139);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // generalShortLinePanel1
            // 
            this.generalShortLinePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalShortLinePanel1.Location = new System.Drawing.Point(3, 406);
            this.generalShortLinePanel1.Name = "generalShortLinePanel1";
            this.generalShortLinePanel1.Padding = new System.Windows.Forms.Padding(3);
            this.generalShortLinePanel1.Size = new System.Drawing.Size(489, 117);
            this.generalShortLinePanel1.TabIndex = 2;
            this.generalShortLinePanel1.Visible = false;
            this.generalShortLinePanel1.StartChangedEvent += new Hmi.UI.GeneralShortLinePanel.ValueChangedDelegate(this.generalShortLinePanel1_StartChangedEvent);
            this.generalShortLinePanel1.EndChangedEvent += new Hmi.UI.GeneralShortLinePanel.ValueChangedDelegate(this.generalShortLinePanel1_EndChangedEvent);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 27);
            this.label3.TabIndex = 4;
            this.label3.Text = "起始角度：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numBxArcStartAngle
            // 
            this.numBxArcStartAngle.BInputDouble = false;
            this.numBxArcStartAngle.BInputNegative = true;
            this.numBxArcStartAngle.BLimitRange = true;
            this.numBxArcStartAngle.Degree = 0;
            this.numBxArcStartAngle.DigitValue = ((double)(0));
            this.numBxArcStartAngle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numBxArcStartAngle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numBxArcStartAngle.Location = new System.Drawing.Point(93, 3);
            this.numBxArcStartAngle.MaxValue = ((double)(360));
            this.numBxArcStartAngle.MinValue = ((double)(0));
            this.numBxArcStartAngle.Name = "numBxArcStartAngle";
            this.numBxArcStartAngle.Size = new System.Drawing.Size(80, 23);
            this.numBxArcStartAngle.TabIndex = 7;
            this.numBxArcStartAngle.Text = "0";
            this.numBxArcStartAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxArcStartAngle.LostFocus += new System.EventHandler(this.numBxArcStartAngle_LostFocus);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label6.Location = new System.Drawing.Point(3, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 27);
            this.label6.TabIndex = 11;
            this.label6.Text = "终止角度：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numBxArcSweepAngle
            // 
            this.numBxArcSweepAngle.BInputDouble = false;
            this.numBxArcSweepAngle.BInputNegative = false;
            this.numBxArcSweepAngle.BLimitRange = true;
            this.numBxArcSweepAngle.Degree = 0;
            this.numBxArcSweepAngle.DigitValue = ((double)(0));
            this.numBxArcSweepAngle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numBxArcSweepAngle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numBxArcSweepAngle.Location = new System.Drawing.Point(93, 30);
            this.numBxArcSweepAngle.MaxValue = ((double)(360));
            this.numBxArcSweepAngle.MinValue = ((double)(0));
            this.numBxArcSweepAngle.Name = "numBxArcSweepAngle";
            this.numBxArcSweepAngle.Size = new System.Drawing.Size(80, 23);
            this.numBxArcSweepAngle.TabIndex = 12;
            this.numBxArcSweepAngle.Text = "0";
            this.numBxArcSweepAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxArcSweepAngle.LostFocus += new System.EventHandler(this.numBxArcSweepAngle_LostFocus);
            // 
            // generalLineStylePanel
            // 
            this.generalLineStylePanel.CanCheckLine = false;
            this.generalLineStylePanel.CheckLine = true;
            this.generalLineStylePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalLineStylePanel.Location = new System.Drawing.Point(3, 231);
            this.generalLineStylePanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.generalLineStylePanel.Name = "generalLineStylePanel";
            this.generalLineStylePanel.Padding = new System.Windows.Forms.Padding(3);
            this.generalLineStylePanel.Size = new System.Drawing.Size(489, 170);
            this.generalLineStylePanel.TabIndex = 1;
            this.generalLineStylePanel.CheckedChanged += new Hmi.UI.GeneralLineStylePanel.CheckChangedDelegate(this.generalLineStylePanel_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(3, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 27);
            this.label4.TabIndex = 17;
            this.label4.Text = "圆心坐标";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(3, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 27);
            this.label5.TabIndex = 18;
            this.label5.Text = "X：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numBxCenterX
            // 
            this.numBxCenterX.BInputDouble = true;
            this.numBxCenterX.BInputNegative = false;
            this.numBxCenterX.BLimitRange = false;
            this.numBxCenterX.Degree = 0;
            this.numBxCenterX.DigitValue = ((double)(0));
            this.numBxCenterX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numBxCenterX.Enabled = false;
            this.numBxCenterX.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numBxCenterX.Location = new System.Drawing.Point(93, 84);
            this.numBxCenterX.MaxValue = ((double)(100));
            this.numBxCenterX.MinValue = ((double)(0));
            this.numBxCenterX.Name = "numBxCenterX";
            this.numBxCenterX.Size = new System.Drawing.Size(80, 23);
            this.numBxCenterX.TabIndex = 20;
            this.numBxCenterX.Text = "0";
            this.numBxCenterX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numBxCenterY
            // 
            this.numBxCenterY.BInputDouble = true;
            this.numBxCenterY.BInputNegative = false;
            this.numBxCenterY.BLimitRange = false;
            this.numBxCenterY.Degree = 0;
            this.numBxCenterY.DigitValue = ((double)(0));
            this.numBxCenterY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numBxCenterY.Enabled = false;
            this.numBxCenterY.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numBxCenterY.Location = new System.Drawing.Point(93, 111);
            this.numBxCenterY.MaxValue = ((double)(100));
            this.numBxCenterY.MinValue = ((double)(0));
            this.numBxCenterY.Name = "numBxCenterY";
            this.numBxCenterY.Size = new System.Drawing.Size(80, 23);
            this.numBxCenterY.TabIndex = 21;
            this.numBxCenterY.Text = "0";
            this.numBxCenterY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label7.Location = new System.Drawing.Point(3, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 27);
            this.label7.TabIndex = 19;
            this.label7.Text = "Y：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(28, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(464, 60);
            this.ctrlDescPanel.TabIndex = 1;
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
            this.tlpBase.Size = new System.Drawing.Size(519, 713);
            this.tlpBase.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(65, 20);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(503, 702);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel2);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage1.Size = new System.Drawing.Size(495, 674);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本属性";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tlpObject
            // 
            this.tlpObject.Location = new System.Drawing.Point(0, 0);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.Size = new System.Drawing.Size(200, 100);
            this.tlpObject.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tableLayoutPanel1);
            this.tabPage6.Location = new System.Drawing.Point(4, 24);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage6.Size = new System.Drawing.Size(495, 674);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "扇形";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ckbxIsSector, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(495, 666);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ckbxIsSector
            // 
            this.ckbxIsSector.AutoSize = true;
            this.ckbxIsSector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbxIsSector.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckbxIsSector.Location = new System.Drawing.Point(3, 3);
            this.ckbxIsSector.Name = "ckbxIsSector";
            this.ckbxIsSector.Size = new System.Drawing.Size(489, 24);
            this.ckbxIsSector.TabIndex = 15;
            this.ckbxIsSector.Text = "绘制为扇形";
            this.ckbxIsSector.UseVisualStyleBackColor = true;
            this.ckbxIsSector.CheckedChanged += new System.EventHandler(this.ckbxIsSector_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.generalFillinPanel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(6, 33);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(483, 630);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "扇区";
            // 
            // generalFillinPanel1
            // 
            this.generalFillinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalFillinPanel1.Location = new System.Drawing.Point(3, 17);
            this.generalFillinPanel1.Name = "generalFillinPanel1";
            this.generalFillinPanel1.Size = new System.Drawing.Size(477, 610);
            this.generalFillinPanel1.TabIndex = 0;
            this.generalFillinPanel1.UseFill_CheckedChangedEvent += new Hmi.UI.GeneralFillinPanel.ValueChangedDelegate(this.generalFillinPanel1_UseFill_CheckedChangedEvent);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tlpSecurity);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage3.Size = new System.Drawing.Size(495, 674);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "安全设置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tlpSecurity
            // 
            this.tlpSecurity.ColumnCount = 1;
            this.tlpSecurity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurity.Controls.Add(this.securityPanel1, 0, 0);
            this.tlpSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSecurity.Location = new System.Drawing.Point(0, 8);
            this.tlpSecurity.Name = "tlpSecurity";
            this.tlpSecurity.RowCount = 1;
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 666F));
            this.tlpSecurity.Size = new System.Drawing.Size(495, 666);
            this.tlpSecurity.TabIndex = 5;
            // 
            // securityPanel1
            // 
            this.securityPanel1.ConfirmDelayUsed = false;
            this.securityPanel1.EnabledControlUsed = false;
            this.securityPanel1.HideConfirmTime = false;
            this.securityPanel1.IsChkHide = true;
            this.securityPanel1.IsComfirm = false;
            this.securityPanel1.IskeyDelay = false;
            this.securityPanel1.IsPopwin = false;
            this.securityPanel1.Location = new System.Drawing.Point(3, 3);
            this.securityPanel1.Name = "securityPanel1";
            this.securityPanel1.ShownControlUsed = true;
            this.securityPanel1.Size = new System.Drawing.Size(489, 660);
            this.securityPanel1.TabIndex = 0;
            this.securityPanel1.UserPermUsed = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.locationPanel1);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(495, 674);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "位置";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // locationPanel1
            // 
            this.locationPanel1.AllowPicMove = true;
            this.locationPanel1.CanScale = true;
            this.locationPanel1.CanScaleH = true;
            this.locationPanel1.CanScaleW = true;
            this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel1.Location = new System.Drawing.Point(0, 0);
            this.locationPanel1.MinHeight = 1;
            this.locationPanel1.MinWidth = 1;
            this.locationPanel1.Name = "locationPanel1";
            this.locationPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel1.Size = new System.Drawing.Size(495, 674);
            this.locationPanel1.SupportOddNumber = true;
            this.locationPanel1.TabIndex = 1;
            this.locationPanel1.SizeChangedEvent += new System.EventHandler(this.locationPanel1_SizeChangedEvent);
            this.locationPanel1.PositionChangedEvent += new System.EventHandler(this.locationPanel1_PonitChangedEvent);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.generalLineStylePanel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.generalShortLinePanel1, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 8);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(495, 666);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // ArcForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 753);
            this.Controls.Add(this.tlpBase);
            this.Name = "ArcForm";
            this.Text = "弧线";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tlpBase.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tlpSecurity.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private GeneralFillinPanel generalFillinPanel1;
        private System.Windows.Forms.Label label1;
        private NumberTextBox numBxLongEdge;
        private System.Windows.Forms.Label label2;
        private NumberTextBox numBxShortEdge;
        private System.Windows.Forms.GroupBox groupBox1;
        private GeneralLineStylePanel generalLineStylePanel;
        private GeneralShortLinePanel generalShortLinePanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label3;
        private NumberTextBox numBxArcStartAngle;
        private System.Windows.Forms.Label label6;
        private NumberTextBox numBxArcSweepAngle;
        private ControlDescPanel ctrlDescPanel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox ckbxIsSector;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TabPage tabPage3;
        private SecurityPanel securityPanel1;
        private System.Windows.Forms.TabPage tabPage4;
        private Hmi.UI.UserControls.LocationPanel locationPanel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private NumberTextBox numBxCenterX;
        private System.Windows.Forms.Label label7;
        private NumberTextBox numBxCenterY;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
