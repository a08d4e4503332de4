namespace Hmi.Units.Component.ChineseDisplay
{
    partial class ChineseDisplayForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 图形对象构造类.
        /// </summary>
        public ChineseDisplayUnit ChineseDisplayObject
        {
            get { return chineseDisplayUnit; }
            set { chineseDisplayUnit = value; }
        }

        // 绘图的图形对象.
        private ChineseDisplayUnit chineseDisplayUnit = new ChineseDisplayUnit();
        // 格式化字符串.
        private string fmtStr = string.Empty;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabChinese = new System.Windows.Forms.TabControl();
            this.tabObject = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.dvRead = new Hmi.UI.GeneralAddrPanel();
            this.lblRule = new System.Windows.Forms.Label();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.cmbRule = new System.Windows.Forms.ComboBox();
            this.chkReverse = new System.Windows.Forms.CheckBox();
            this.tabAppear = new System.Windows.Forms.TabPage();
            this.tlpAppear = new System.Windows.Forms.TableLayoutPanel();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.imgPanel = new Hmi.UI.UI.UserControls.ImageSetPanel();
            this.tabSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tabPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase.SuspendLayout();
            this.tabChinese.SuspendLayout();
            this.tabObject.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.grpRead.SuspendLayout();
            this.tabAppear.SuspendLayout();
            this.tlpAppear.SuspendLayout();
            this.grpFont.SuspendLayout();
            this.tabSecurity.SuspendLayout();
            this.tabPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabChinese, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 713);
            this.tlpBase.TabIndex = 2;
            // 
            // tabChinese
            // 
            this.tabChinese.Controls.Add(this.tabObject);
            this.tabChinese.Controls.Add(this.tabAppear);
            this.tabChinese.Controls.Add(this.tabSecurity);
            this.tabChinese.Controls.Add(this.tabPosition);
            this.tabChinese.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabChinese.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabChinese.ItemSize = new System.Drawing.Size(90, 22);
            this.tabChinese.Location = new System.Drawing.Point(8, 8);
            this.tabChinese.Name = "tabChinese";
            this.tabChinese.SelectedIndex = 0;
            this.tabChinese.Size = new System.Drawing.Size(503, 702);
            this.tabChinese.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabChinese.TabIndex = 2;
            // 
            // tabObject
            // 
            this.tabObject.Controls.Add(this.tlpObject);
            this.tabObject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabObject.Location = new System.Drawing.Point(4, 26);
            this.tabObject.Name = "tabObject";
            this.tabObject.Size = new System.Drawing.Size(495, 672);
            this.tabObject.TabIndex = 0;
            this.tabObject.Text = "基本属性";
            this.tabObject.UseVisualStyleBackColor = true;
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 3;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.grpRead, 0, 2);
            this.tlpObject.Controls.Add(this.lblRule, 0, 1);
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.cmbRule, 1, 1);
            this.tlpObject.Controls.Add(this.chkReverse, 2, 1);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 0);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpObject.RowCount = 4;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Size = new System.Drawing.Size(495, 672);
            this.tlpObject.TabIndex = 1;
            // 
            // grpRead
            // 
            this.grpRead.BackColor = System.Drawing.SystemColors.Window;
            this.tlpObject.SetColumnSpan(this.grpRead, 3);
            this.grpRead.Controls.Add(this.dvRead);
            this.grpRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRead.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpRead.Location = new System.Drawing.Point(6, 117);
            this.grpRead.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpRead.Name = "grpRead";
            this.grpRead.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpRead.Size = new System.Drawing.Size(483, 100);
            this.grpRead.TabIndex = 3;
            this.grpRead.TabStop = false;
            this.grpRead.Text = "读取地址";
            // 
            // dvRead
            // 
            this.dvRead.AllowBit = true;
            this.dvRead.DataTypeAttributes = "Byte,Word,DWord,DDWord,String";
            this.dvRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvRead.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvRead.FormatEnabled = true;
            this.dvRead.IsAllowIndirect = true;
            this.dvRead.IsAllowUseLabel = true;
            this.dvRead.IsShowCodeSysDevice = true;
            this.dvRead.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvRead.Location = new System.Drawing.Point(10, 17);
            this.dvRead.Name = "dvRead";
            this.dvRead.OffsetVarInfo = null;
            this.dvRead.PlcDevice = "";
            this.dvRead.Size = new System.Drawing.Size(470, 80);
            this.dvRead.TabIndex = 0;
            this.dvRead.TypeEnabled = true;
            // 
            // lblRule
            // 
            this.lblRule.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRule.AutoSize = true;
            this.lblRule.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRule.Location = new System.Drawing.Point(19, 85);
            this.lblRule.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(56, 17);
            this.lblRule.TabIndex = 7;
            this.lblRule.Text = "编码规则";
            this.lblRule.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrlDescPanel
            // 
            this.tlpObject.SetColumnSpan(this.ctrlDescPanel, 3);
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 11);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrlDescPanel.TabIndex = 8;
            // 
            // cmbRule
            // 
            this.cmbRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRule.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRule.FormattingEnabled = true;
            this.cmbRule.Location = new System.Drawing.Point(78, 81);
            this.cmbRule.Name = "cmbRule";
            this.cmbRule.Size = new System.Drawing.Size(129, 25);
            this.cmbRule.TabIndex = 10;
            // 
            // chkReverse
            // 
            this.chkReverse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkReverse.AutoSize = true;
            this.chkReverse.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkReverse.Location = new System.Drawing.Point(213, 84);
            this.chkReverse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.chkReverse.Name = "chkReverse";
            this.chkReverse.Size = new System.Drawing.Size(99, 21);
            this.chkReverse.TabIndex = 11;
            this.chkReverse.Text = "高低字节交换";
            this.chkReverse.UseVisualStyleBackColor = true;
            // 
            // tabAppear
            // 
            this.tabAppear.Controls.Add(this.tlpAppear);
            this.tabAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabAppear.Location = new System.Drawing.Point(4, 26);
            this.tabAppear.Name = "tabAppear";
            this.tabAppear.Size = new System.Drawing.Size(495, 672);
            this.tabAppear.TabIndex = 3;
            this.tabAppear.Text = "外观";
            this.tabAppear.UseVisualStyleBackColor = true;
            // 
            // tlpAppear
            // 
            this.tlpAppear.ColumnCount = 1;
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Controls.Add(this.grpFont, 0, 1);
            this.tlpAppear.Controls.Add(this.imgPanel, 0, 0);
            this.tlpAppear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppear.Location = new System.Drawing.Point(0, 0);
            this.tlpAppear.Name = "tlpAppear";
            this.tlpAppear.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpAppear.RowCount = 3;
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 338F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Size = new System.Drawing.Size(495, 672);
            this.tlpAppear.TabIndex = 5;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.SystemColors.Window;
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFont.Location = new System.Drawing.Point(6, 349);
            this.grpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Size = new System.Drawing.Size(483, 120);
            this.grpFont.TabIndex = 2;
            this.grpFont.TabStop = false;
            this.grpFont.Text = "字体";
            // 
            // stringPanel
            // 
            this.stringPanel.AlignVisible = true;
            this.stringPanel.AutoSizeVisible = true;
            this.stringPanel.BackColor = System.Drawing.SystemColors.Window;
            this.stringPanel.Customer = false;
            this.stringPanel.CustomSize = "35, 145, 96, 150";
            this.stringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.IsFontFixed = true;
            this.stringPanel.Location = new System.Drawing.Point(3, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(477, 100);
            this.stringPanel.TabIndex = 0;
            // 
            // imgPanel
            // 
            this.imgPanel.CanCancelImage = true;
            this.imgPanel.CtrlName = null;
            this.imgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPanel.Location = new System.Drawing.Point(3, 11);
            this.imgPanel.Name = "imgPanel";
            this.imgPanel.Size = new System.Drawing.Size(489, 332);
            this.imgPanel.Status = -1;
            this.imgPanel.TabIndex = 3;
            this.imgPanel.WinNo = 0;
            // 
            // tabSecurity
            // 
            this.tabSecurity.Controls.Add(this.securityPanel);
            this.tabSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabSecurity.Location = new System.Drawing.Point(4, 26);
            this.tabSecurity.Name = "tabSecurity";
            this.tabSecurity.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tabSecurity.Size = new System.Drawing.Size(495, 672);
            this.tabSecurity.TabIndex = 2;
            this.tabSecurity.Text = "安全设置";
            this.tabSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = false;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = true;
            this.securityPanel.IskeyDelay = false;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.Location = new System.Drawing.Point(3, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 664);
            this.securityPanel.TabIndex = 1;
            this.securityPanel.UserPermUsed = true;
            // 
            // tabPosition
            // 
            this.tabPosition.Controls.Add(this.localPanel);
            this.tabPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPosition.Location = new System.Drawing.Point(4, 26);
            this.tabPosition.Name = "tabPosition";
            this.tabPosition.Size = new System.Drawing.Size(495, 672);
            this.tabPosition.TabIndex = 5;
            this.tabPosition.Text = "位置";
            this.tabPosition.UseVisualStyleBackColor = true;
            // 
            // localPanel
            // 
            this.localPanel.CanScale = true;
            this.localPanel.CanScaleH = true;
            this.localPanel.CanScaleW = true;
            this.localPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localPanel.Location = new System.Drawing.Point(0, 0);
            this.localPanel.MinHeight = 1;
            this.localPanel.MinWidth = 1;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(495, 672);
            this.localPanel.TabIndex = 0;
            // 
            // ChineseDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 753);
            this.Controls.Add(this.tlpBase);
            this.Name = "ChineseDisplayForm";
            this.Text = "中文显示";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabChinese.ResumeLayout(false);
            this.tabObject.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.tlpObject.PerformLayout();
            this.grpRead.ResumeLayout(false);
            this.tabAppear.ResumeLayout(false);
            this.tlpAppear.ResumeLayout(false);
            this.grpFont.ResumeLayout(false);
            this.tabSecurity.ResumeLayout(false);
            this.tabPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabControl tabChinese;
        private System.Windows.Forms.TabPage tabObject;
        private System.Windows.Forms.TableLayoutPanel tlpObject;
        private System.Windows.Forms.GroupBox grpRead;
        private System.Windows.Forms.Label lblRule;
        private System.Windows.Forms.TabPage tabAppear;
        private System.Windows.Forms.TabPage tabSecurity;
        private System.Windows.Forms.TabPage tabPosition;
        private Hmi.UI.GeneralAddrPanel dvRead;
        private Hmi.UI.ControlDescPanel ctrlDescPanel;
        private Hmi.UI.UserControls.LocationPanel localPanel;
        private System.Windows.Forms.TableLayoutPanel tlpAppear;
        private System.Windows.Forms.GroupBox grpFont;
        private Hmi.UI.StringStylePanel stringPanel;
        private Hmi.UI.UI.UserControls.ImageSetPanel imgPanel;
        private Hmi.UI.SecurityPanel securityPanel;
        private System.Windows.Forms.ComboBox cmbRule;
        private System.Windows.Forms.CheckBox chkReverse;
    }
}
