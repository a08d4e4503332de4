namespace Hmi.Units.Component.Recipe
{
    partial class RecipeEditForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabKeyBtn = new System.Windows.Forms.TabControl();
            this.tpUsual = new System.Windows.Forms.TabPage();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.soundSetPanel = new Hmi.UI.UI.UserControls.SoundSetPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoRecipeEdit = new System.Windows.Forms.RadioButton();
            this.cmbAction = new System.Windows.Forms.ComboBox();
            this.tpAppear = new System.Windows.Forms.TabPage();
            this.tlpAppear = new System.Windows.Forms.TableLayoutPanel();
            this.chkTextVisible = new System.Windows.Forms.CheckBox();
            this.multiLangsPanel = new Hmi.UI.MultiLanguagePanel();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.imgPanel = new Hmi.UI.UI.UserControls.ImageSetPanel();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase.SuspendLayout();
            this.tabKeyBtn.SuspendLayout();
            this.tpUsual.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            this.tpAppear.SuspendLayout();
            this.tlpAppear.SuspendLayout();
            this.grpFont.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabKeyBtn, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 707);
            this.tlpBase.TabIndex = 1;
            // 
            // tabKeyBtn
            // 
            this.tabKeyBtn.Controls.Add(this.tpUsual);
            this.tabKeyBtn.Controls.Add(this.tpAppear);
            this.tabKeyBtn.Controls.Add(this.tpSecurity);
            this.tabKeyBtn.Controls.Add(this.tpPosition);
            this.tabKeyBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabKeyBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabKeyBtn.ItemSize = new System.Drawing.Size(86, 22);
            this.tabKeyBtn.Location = new System.Drawing.Point(8, 8);
            this.tabKeyBtn.Name = "tabKeyBtn";
            this.tabKeyBtn.SelectedIndex = 0;
            this.tabKeyBtn.Size = new System.Drawing.Size(503, 696);
            this.tabKeyBtn.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabKeyBtn.TabIndex = 7;
            // 
            // tpUsual
            // 
            this.tpUsual.Controls.Add(this.tlpCommon);
            this.tpUsual.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpUsual.Location = new System.Drawing.Point(4, 26);
            this.tpUsual.Name = "tpUsual";
            this.tpUsual.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpUsual.Size = new System.Drawing.Size(495, 666);
            this.tpUsual.TabIndex = 7;
            this.tpUsual.Text = "基本属性";
            this.tpUsual.UseVisualStyleBackColor = true;
            // 
            // tlpCommon
            // 
            this.tlpCommon.ColumnCount = 2;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommon.Controls.Add(this.label2, 1, 1);
            this.tlpCommon.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpCommon.Controls.Add(this.soundSetPanel, 0, 3);
            this.tlpCommon.Controls.Add(this.label1, 0, 1);
            this.tlpCommon.Controls.Add(this.rdoRecipeEdit, 0, 2);
            this.tlpCommon.Controls.Add(this.cmbAction, 1, 2);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Location = new System.Drawing.Point(0, 8);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.RowCount = 4;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Size = new System.Drawing.Size(495, 658);
            this.tlpCommon.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(250, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "按键动作";
            // 
            // ctrlDescPanel
            // 
            this.tlpCommon.SetColumnSpan(this.ctrlDescPanel, 2);
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrlDescPanel.TabIndex = 2;
            // 
            // soundSetPanel
            // 
            this.soundSetPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.soundSetPanel.Location = new System.Drawing.Point(26, 133);
            this.soundSetPanel.Margin = new System.Windows.Forms.Padding(26, 3, 3, 3);
            this.soundSetPanel.Name = "soundSetPanel";
            this.soundSetPanel.Size = new System.Drawing.Size(218, 33);
            this.soundSetPanel.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(26, 73);
            this.label1.Margin = new System.Windows.Forms.Padding(26, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "功能类型";
            // 
            // rdoRecipeEdit
            // 
            this.rdoRecipeEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoRecipeEdit.AutoSize = true;
            this.rdoRecipeEdit.Checked = true;
            this.rdoRecipeEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoRecipeEdit.Location = new System.Drawing.Point(29, 99);
            this.rdoRecipeEdit.Margin = new System.Windows.Forms.Padding(29, 3, 3, 3);
            this.rdoRecipeEdit.Name = "rdoRecipeEdit";
            this.rdoRecipeEdit.Size = new System.Drawing.Size(74, 21);
            this.rdoRecipeEdit.TabIndex = 6;
            this.rdoRecipeEdit.TabStop = true;
            this.rdoRecipeEdit.Text = "配方操作";
            this.rdoRecipeEdit.UseVisualStyleBackColor = true;
            // 
            // cmbAction
            // 
            this.cmbAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAction.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbAction.FormattingEnabled = true;
            this.cmbAction.Items.AddRange(new object[] {
            "在选中行上方插入一行",
            "在选中行下方插入一行",
            "删除选中行",
            "复制选中行"});
            this.cmbAction.Location = new System.Drawing.Point(250, 97);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(164, 25);
            this.cmbAction.TabIndex = 7;
            // 
            // tpAppear
            // 
            this.tpAppear.Controls.Add(this.tlpAppear);
            this.tpAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpAppear.Location = new System.Drawing.Point(4, 26);
            this.tpAppear.Name = "tpAppear";
            this.tpAppear.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpAppear.Size = new System.Drawing.Size(495, 666);
            this.tpAppear.TabIndex = 3;
            this.tpAppear.Text = "外观";
            this.tpAppear.UseVisualStyleBackColor = true;
            // 
            // tlpAppear
            // 
            this.tlpAppear.ColumnCount = 4;
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Controls.Add(this.chkTextVisible, 2, 1);
            this.tlpAppear.Controls.Add(this.multiLangsPanel, 0, 2);
            this.tlpAppear.Controls.Add(this.grpFont, 0, 3);
            this.tlpAppear.Controls.Add(this.lblStatus, 0, 1);
            this.tlpAppear.Controls.Add(this.cmbStatus, 1, 1);
            this.tlpAppear.Controls.Add(this.btnSync, 3, 1);
            this.tlpAppear.Controls.Add(this.imgPanel, 0, 0);
            this.tlpAppear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppear.Location = new System.Drawing.Point(0, 8);
            this.tlpAppear.Name = "tlpAppear";
            this.tlpAppear.RowCount = 4;
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpAppear.Size = new System.Drawing.Size(495, 658);
            this.tlpAppear.TabIndex = 6;
            // 
            // chkTextVisible
            // 
            this.chkTextVisible.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkTextVisible.AutoSize = true;
            this.chkTextVisible.Checked = true;
            this.chkTextVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTextVisible.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkTextVisible.Location = new System.Drawing.Point(209, 344);
            this.chkTextVisible.Margin = new System.Windows.Forms.Padding(3, 5, 0, 3);
            this.chkTextVisible.Name = "chkTextVisible";
            this.chkTextVisible.Size = new System.Drawing.Size(75, 21);
            this.chkTextVisible.TabIndex = 10;
            this.chkTextVisible.Text = "显示文本";
            this.chkTextVisible.UseVisualStyleBackColor = true;
            // 
            // multiLangsPanel
            // 
            this.tlpAppear.SetColumnSpan(this.multiLangsPanel, 4);
            this.multiLangsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLangsPanel.IsManualInput = true;
            this.multiLangsPanel.Location = new System.Drawing.Point(5, 372);
            this.multiLangsPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.multiLangsPanel.MultiLanguageType = Hmi.UI.MultiLanguagePanel.DataTableType.StatusDt;
            this.multiLangsPanel.Name = "multiLangsPanel";
            this.multiLangsPanel.Size = new System.Drawing.Size(485, 160);
            this.multiLangsPanel.TabIndex = 7;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.SystemColors.Window;
            this.tlpAppear.SetColumnSpan(this.grpFont, 4);
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFont.Location = new System.Drawing.Point(6, 538);
            this.grpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpFont.Size = new System.Drawing.Size(483, 100);
            this.grpFont.TabIndex = 2;
            this.grpFont.TabStop = false;
            this.grpFont.Text = "字体";
            // 
            // stringPanel
            // 
            this.stringPanel.AlignVisible = true;
            this.stringPanel.AutoSizeVisible = false;
            this.stringPanel.Customer = false;
            this.stringPanel.CustomSize = "35, 145, 96, 150";
            this.stringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.IsFontFixed = false;
            this.stringPanel.Location = new System.Drawing.Point(10, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(470, 80);
            this.stringPanel.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(11, 345);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(32, 17);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "状态";
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(46, 342);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(139, 23);
            this.cmbStatus.TabIndex = 5;
            // 
            // btnSync
            // 
            this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSync.BackColor = System.Drawing.Color.Transparent;
            this.btnSync.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSync.Location = new System.Drawing.Point(287, 341);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(146, 25);
            this.btnSync.TabIndex = 6;
            this.btnSync.Text = "字体应用到每个状态";
            this.btnSync.UseVisualStyleBackColor = false;
            // 
            // imgPanel
            // 
            this.imgPanel.CanCancelImage = true;
            this.tlpAppear.SetColumnSpan(this.imgPanel, 4);
            this.imgPanel.CtrlName = null;
            this.imgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPanel.Location = new System.Drawing.Point(3, 3);
            this.imgPanel.Name = "imgPanel";
            this.imgPanel.Size = new System.Drawing.Size(489, 332);
            this.imgPanel.Status = -1;
            this.imgPanel.TabIndex = 8;
            this.imgPanel.WinNo = 0;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.securityPanel);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 666);
            this.tpSecurity.TabIndex = 8;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = true;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = true;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = true;
            this.securityPanel.IskeyDelay = true;
            this.securityPanel.IsPopwin = true;
            this.securityPanel.Location = new System.Drawing.Point(0, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(495, 658);
            this.securityPanel.TabIndex = 1;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 666);
            this.tpPosition.TabIndex = 4;
            this.tpPosition.Text = "位置";
            this.tpPosition.UseVisualStyleBackColor = true;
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
            this.localPanel.Size = new System.Drawing.Size(495, 666);
            this.localPanel.TabIndex = 2;
            // 
            // RecipeEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 747);
            this.Controls.Add(this.tlpBase);
            this.Name = "RecipeEditForm";
            this.Text = "事件按钮";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabKeyBtn.ResumeLayout(false);
            this.tpUsual.ResumeLayout(false);
            this.tlpCommon.ResumeLayout(false);
            this.tlpCommon.PerformLayout();
            this.tpAppear.ResumeLayout(false);
            this.tlpAppear.ResumeLayout(false);
            this.tlpAppear.PerformLayout();
            this.grpFont.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UI.MultiLanguagePanel multiLangsPanel;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabControl tabKeyBtn;
        private System.Windows.Forms.TabPage tpAppear;
        private System.Windows.Forms.TableLayoutPanel tlpAppear;
        private System.Windows.Forms.GroupBox grpFont;
        private UI.StringStylePanel stringPanel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnSync; 
        private System.Windows.Forms.TabPage tpUsual; 
        private System.Windows.Forms.TableLayoutPanel tlpCommon; 
        private UI.UI.UserControls.ImageSetPanel imgPanel; 
        private System.Windows.Forms.TabPage tpPosition; 
        private UI.UserControls.LocationPanel localPanel;
        private UI.ControlDescPanel ctrlDescPanel; 
        private System.Windows.Forms.TabPage tpSecurity; 
        private UI.SecurityPanel securityPanel; 
        private System.Windows.Forms.CheckBox chkTextVisible; 
        private UI.UI.UserControls.SoundSetPanel soundSetPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdoRecipeEdit;
        private System.Windows.Forms.ComboBox cmbAction;
    }
}
