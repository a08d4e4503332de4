namespace Hmi.UI.UI.UserControls
{
    partial class KeyBindingPanel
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
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.cmbKey = new System.Windows.Forms.ComboBox();
            this.chkCombineUsed = new System.Windows.Forms.CheckBox();
            this.cmbCombineKey = new System.Windows.Forms.ComboBox();
            this.grpKey = new System.Windows.Forms.GroupBox();
            this.chkKey = new System.Windows.Forms.CheckBox();
            this.tlpBase.SuspendLayout();
            this.grpKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.cmbKey, 0, 0);
            this.tlpBase.Controls.Add(this.chkCombineUsed, 1, 0);
            this.tlpBase.Controls.Add(this.cmbCombineKey, 2, 0);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Enabled = false;
            this.tlpBase.Location = new System.Drawing.Point(58, 18);
            this.tlpBase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 1;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(290, 33);
            this.tlpBase.TabIndex = 1;
            // 
            // cmbKey
            // 
            this.cmbKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKey.FormattingEnabled = true;
            this.cmbKey.Location = new System.Drawing.Point(3, 6);
            this.cmbKey.Name = "cmbKey";
            this.cmbKey.Size = new System.Drawing.Size(109, 25);
            this.cmbKey.TabIndex = 0;
            // 
            // chkCombineUsed
            // 
            this.chkCombineUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCombineUsed.AutoSize = true;
            this.chkCombineUsed.Location = new System.Drawing.Point(118, 6);
            this.chkCombineUsed.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkCombineUsed.Name = "chkCombineUsed";
            this.chkCombineUsed.Size = new System.Drawing.Size(87, 21);
            this.chkCombineUsed.TabIndex = 1;
            this.chkCombineUsed.Text = "使用组合键";
            this.chkCombineUsed.UseVisualStyleBackColor = true;
            this.chkCombineUsed.Visible = false;
            // 
            // cmbCombineKey
            // 
            this.cmbCombineKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbCombineKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCombineKey.FormattingEnabled = true;
            this.cmbCombineKey.Items.AddRange(new object[] {
            "Shift",
            "Ctrl",
            "Alt"});
            this.cmbCombineKey.Location = new System.Drawing.Point(208, 6);
            this.cmbCombineKey.Name = "cmbCombineKey";
            this.cmbCombineKey.Size = new System.Drawing.Size(79, 25);
            this.cmbCombineKey.TabIndex = 2;
            this.cmbCombineKey.Visible = false;
            // 
            // grpKey
            // 
            this.grpKey.Controls.Add(this.chkKey);
            this.grpKey.Controls.Add(this.tlpBase);
            this.grpKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpKey.Location = new System.Drawing.Point(0, 0);
            this.grpKey.Name = "grpKey";
            this.grpKey.Padding = new System.Windows.Forms.Padding(58, 2, 3, 3);
            this.grpKey.Size = new System.Drawing.Size(351, 54);
            this.grpKey.TabIndex = 2;
            this.grpKey.TabStop = false;
            // 
            // chkKey
            // 
            this.chkKey.AutoSize = true;
            this.chkKey.BackColor = System.Drawing.SystemColors.Window;
            this.chkKey.Location = new System.Drawing.Point(3, 0);
            this.chkKey.Name = "chkKey";
            this.chkKey.Size = new System.Drawing.Size(75, 21);
            this.chkKey.TabIndex = 2;
            this.chkKey.Text = "按键绑定";
            this.chkKey.UseVisualStyleBackColor = false;
            // 
            // KeyBindingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpKey);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "KeyBindingPanel";
            this.Size = new System.Drawing.Size(351, 54);
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            this.grpKey.ResumeLayout(false);
            this.grpKey.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.ComboBox cmbKey;
        private System.Windows.Forms.CheckBox chkCombineUsed;
        private System.Windows.Forms.ComboBox cmbCombineKey;
        private System.Windows.Forms.GroupBox grpKey;
        private System.Windows.Forms.CheckBox chkKey;
    }
}
