namespace Hmi.UI.UserControls
{
    partial class LocationPanel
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
            this.chkLocked = new System.Windows.Forms.CheckBox();
            this.grpPic = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLevelMove = new XJVarInfo();
            this.pnlVerticalMove = new XJVarInfo();
            this.grpsize = new System.Windows.Forms.GroupBox();
            this.tlpSize = new System.Windows.Forms.TableLayoutPanel();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.tlpLocation = new System.Windows.Forms.TableLayoutPanel();
            this.grpPos = new System.Windows.Forms.GroupBox();
            this.tlpPos = new System.Windows.Forms.TableLayoutPanel();
            this.lblYPos = new System.Windows.Forms.Label();
            this.lblXPos = new System.Windows.Forms.Label();
            this.nudXpos = new System.Windows.Forms.NumericUpDown();
            this.nudYpos = new System.Windows.Forms.NumericUpDown();
            this.grpPic.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpsize.SuspendLayout();
            this.tlpSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.tlpLocation.SuspendLayout();
            this.grpPos.SuspendLayout();
            this.tlpPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudXpos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYpos)).BeginInit();
            this.SuspendLayout();
            // 
            // chkLocked
            // 
            this.chkLocked.AutoSize = true;
            this.chkLocked.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkLocked.Location = new System.Drawing.Point(22, 190);
            this.chkLocked.Margin = new System.Windows.Forms.Padding(22, 10, 3, 3);
            this.chkLocked.Name = "chkLocked";
            this.chkLocked.Size = new System.Drawing.Size(51, 21);
            this.chkLocked.TabIndex = 1;
            this.chkLocked.Text = "锁定";
            this.chkLocked.UseVisualStyleBackColor = true;
            // 
            // grpPic
            // 
            this.tlpLocation.SetColumnSpan(this.grpPic, 2);
            this.grpPic.Controls.Add(this.tableLayoutPanel1);
            this.grpPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPic.Location = new System.Drawing.Point(6, 93);
            this.grpPic.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpPic.Name = "grpPic";
            this.grpPic.Padding = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.grpPic.Size = new System.Drawing.Size(407, 84);
            this.grpPic.TabIndex = 0;
            this.grpPic.TabStop = false;
            this.grpPic.Text = "动画";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.pnlLevelMove, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlVerticalMove, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(394, 66);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // pnlLevelMove
            // 
            this.pnlLevelMove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlLevelMove.ExtraLength = 100;
            this.pnlLevelMove.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlLevelMove.Location = new System.Drawing.Point(3, 2);
            this.pnlLevelMove.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlLevelMove.Name = "pnlLevelMove";
            this.pnlLevelMove.Size = new System.Drawing.Size(256, 29);
            this.pnlLevelMove.TabIndex = 0;
            this.pnlLevelMove.Used = false;
            this.pnlLevelMove.XJCheckBoxEnable = true;
            this.pnlLevelMove.XJCheckControl = CheckControl.CheckBox;
            this.pnlLevelMove.XJSelectBoxDesc = "横向移动 ";
            // 
            // pnlVerticalMove
            // 
            this.pnlVerticalMove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlVerticalMove.ExtraLength = 100;
            this.pnlVerticalMove.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlVerticalMove.Location = new System.Drawing.Point(3, 35);
            this.pnlVerticalMove.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlVerticalMove.Name = "pnlVerticalMove";
            this.pnlVerticalMove.Size = new System.Drawing.Size(256, 28);
            this.pnlVerticalMove.TabIndex = 1;
            this.pnlVerticalMove.Used = false;
            this.pnlVerticalMove.XJCheckBoxEnable = true;
            this.pnlVerticalMove.XJCheckControl = CheckControl.CheckBox;
            this.pnlVerticalMove.XJSelectBoxDesc = "纵向移动 ";
            // 
            // grpsize
            // 
            this.grpsize.Controls.Add(this.tlpSize);
            this.grpsize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpsize.Location = new System.Drawing.Point(215, 3);
            this.grpsize.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpsize.Name = "grpsize";
            this.grpsize.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpsize.Size = new System.Drawing.Size(198, 84);
            this.grpsize.TabIndex = 1;
            this.grpsize.TabStop = false;
            this.grpsize.Text = "大小";
            // 
            // tlpSize
            // 
            this.tlpSize.ColumnCount = 2;
            this.tlpSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSize.Controls.Add(this.lblWidth, 0, 0);
            this.tlpSize.Controls.Add(this.lblHeight, 0, 1);
            this.tlpSize.Controls.Add(this.nudWidth, 1, 0);
            this.tlpSize.Controls.Add(this.nudHeight, 1, 1);
            this.tlpSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpSize.Location = new System.Drawing.Point(10, 17);
            this.tlpSize.Name = "tlpSize";
            this.tlpSize.RowCount = 2;
            this.tlpSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSize.Size = new System.Drawing.Size(185, 64);
            this.tlpSize.TabIndex = 8;
            // 
            // lblWidth
            // 
            this.lblWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(3, 7);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(52, 17);
            this.lblWidth.TabIndex = 6;
            this.lblWidth.Text = "宽度(W)";
            // 
            // lblHeight
            // 
            this.lblHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(3, 39);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(49, 17);
            this.lblHeight.TabIndex = 4;
            this.lblHeight.Text = "高度(H)";
            // 
            // nudWidth
            // 
            this.nudWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudWidth.Location = new System.Drawing.Point(58, 4);
            this.nudWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(100, 23);
            this.nudWidth.TabIndex = 13;
            this.nudWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudHeight
            // 
            this.nudHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudHeight.Location = new System.Drawing.Point(58, 36);
            this.nudHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(100, 23);
            this.nudHeight.TabIndex = 14;
            this.nudHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tlpLocation
            // 
            this.tlpLocation.ColumnCount = 2;
            this.tlpLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLocation.Controls.Add(this.grpPos, 0, 0);
            this.tlpLocation.Controls.Add(this.grpsize, 1, 0);
            this.tlpLocation.Controls.Add(this.grpPic, 0, 1);
            this.tlpLocation.Controls.Add(this.chkLocked, 0, 2);
            this.tlpLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLocation.Location = new System.Drawing.Point(0, 0);
            this.tlpLocation.Name = "tlpLocation";
            this.tlpLocation.RowCount = 3;
            this.tlpLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpLocation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLocation.Size = new System.Drawing.Size(419, 415);
            this.tlpLocation.TabIndex = 2;
            // 
            // grpPos
            // 
            this.grpPos.Controls.Add(this.tlpPos);
            this.grpPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPos.Location = new System.Drawing.Point(6, 3);
            this.grpPos.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpPos.Name = "grpPos";
            this.grpPos.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpPos.Size = new System.Drawing.Size(197, 84);
            this.grpPos.TabIndex = 5;
            this.grpPos.TabStop = false;
            this.grpPos.Text = "位置";
            // 
            // tlpPos
            // 
            this.tlpPos.ColumnCount = 2;
            this.tlpPos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpPos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPos.Controls.Add(this.lblYPos, 0, 1);
            this.tlpPos.Controls.Add(this.lblXPos, 0, 0);
            this.tlpPos.Controls.Add(this.nudXpos, 1, 0);
            this.tlpPos.Controls.Add(this.nudYpos, 1, 1);
            this.tlpPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPos.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpPos.Location = new System.Drawing.Point(10, 17);
            this.tlpPos.Name = "tlpPos";
            this.tlpPos.RowCount = 2;
            this.tlpPos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPos.Size = new System.Drawing.Size(184, 64);
            this.tlpPos.TabIndex = 0;
            // 
            // lblYPos
            // 
            this.lblYPos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblYPos.AutoSize = true;
            this.lblYPos.Location = new System.Drawing.Point(3, 39);
            this.lblYPos.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblYPos.Name = "lblYPos";
            this.lblYPos.Size = new System.Drawing.Size(39, 17);
            this.lblYPos.TabIndex = 8;
            this.lblYPos.Text = "Y坐标";
            // 
            // lblXPos
            // 
            this.lblXPos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblXPos.AutoSize = true;
            this.lblXPos.Location = new System.Drawing.Point(3, 7);
            this.lblXPos.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblXPos.Name = "lblXPos";
            this.lblXPos.Size = new System.Drawing.Size(40, 17);
            this.lblXPos.TabIndex = 7;
            this.lblXPos.Text = "X坐标";
            // 
            // nudXpos
            // 
            this.nudXpos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudXpos.Location = new System.Drawing.Point(46, 4);
            this.nudXpos.Minimum = new decimal(new int[] {
            150,
            0,
            0,
            -2147483648});
            this.nudXpos.Name = "nudXpos";
            this.nudXpos.Size = new System.Drawing.Size(90, 23);
            this.nudXpos.TabIndex = 14;
            this.nudXpos.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudYpos
            // 
            this.nudYpos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudYpos.Location = new System.Drawing.Point(46, 36);
            this.nudYpos.Minimum = new decimal(new int[] {
            150,
            0,
            0,
            -2147483648});
            this.nudYpos.Name = "nudYpos";
            this.nudYpos.Size = new System.Drawing.Size(90, 23);
            this.nudYpos.TabIndex = 15;
            this.nudYpos.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LocationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpLocation);
            this.Name = "LocationPanel";
            this.Size = new System.Drawing.Size(419, 415);
            this.Load += new System.EventHandler(this.LocationPanel_Load);
            this.grpPic.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpsize.ResumeLayout(false);
            this.tlpSize.ResumeLayout(false);
            this.tlpSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.tlpLocation.ResumeLayout(false);
            this.tlpLocation.PerformLayout();
            this.grpPos.ResumeLayout(false);
            this.tlpPos.ResumeLayout(false);
            this.tlpPos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudXpos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYpos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.CheckBox chkLocked;
        private System.Windows.Forms.GroupBox grpPic;
        private XJVarInfo pnlLevelMove;
        private XJVarInfo pnlVerticalMove;
        private System.Windows.Forms.GroupBox grpsize;
        private System.Windows.Forms.TableLayoutPanel tlpLocation;
        private System.Windows.Forms.GroupBox grpPos;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.TableLayoutPanel tlpSize;
        private System.Windows.Forms.TableLayoutPanel tlpPos;
        private System.Windows.Forms.Label lblYPos;
        private System.Windows.Forms.Label lblXPos;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.NumericUpDown nudXpos;
        private System.Windows.Forms.NumericUpDown nudYpos;
    }
}
