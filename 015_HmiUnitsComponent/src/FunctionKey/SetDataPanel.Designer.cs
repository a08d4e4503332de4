namespace Hmi.Units.Component.FunctionKey
{
    partial class SetDataPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.grpOpt = new System.Windows.Forms.GroupBox();
            this.tlpOpt = new System.Windows.Forms.TableLayoutPanel();
            this.rdoConst = new System.Windows.Forms.RadioButton();
            this.rdoIncrease = new System.Windows.Forms.RadioButton();
            this.rdoPlus = new System.Windows.Forms.RadioButton();
            this.rdoMinus = new System.Windows.Forms.RadioButton();
            this.rdoDecrease = new System.Windows.Forms.RadioButton();
            this.tlpValue = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSpeed = new System.Windows.Forms.Panel();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.PnlConst = new System.Windows.Forms.Panel();
            this.lblConst = new System.Windows.Forms.Label();
            this.pnlIncrease = new System.Windows.Forms.Panel();
            this.lblIncrease = new System.Windows.Forms.Label();
            this.pnlUpperLmt = new System.Windows.Forms.Panel();
            this.lblUpper = new System.Windows.Forms.Label();
            this.pnlLowerLmt = new System.Windows.Forms.Panel();
            this.lblLower = new System.Windows.Forms.Label();
            this.chkPeriod = new System.Windows.Forms.CheckBox();
            this.grpWrite = new System.Windows.Forms.GroupBox();
            this.cmbSpeed = new Hmi.UI.ComboBoxFrequency(this.components);
            this.movPanelConstVal = new Hmi.UI.ManualOrVarPanel();
            this.movPanelIncrease = new Hmi.UI.ManualOrVarPanel();
            this.movPanelUpperLmt = new Hmi.UI.ManualOrVarPanel();
            this.movPanelLowerLmt = new Hmi.UI.ManualOrVarPanel();
            this.dvWrite = new Hmi.UI.GeneralAddrPanel();
            this.tlpBase.SuspendLayout();
            this.grpOpt.SuspendLayout();
            this.tlpOpt.SuspendLayout();
            this.tlpValue.SuspendLayout();
            this.pnlSpeed.SuspendLayout();
            this.PnlConst.SuspendLayout();
            this.pnlIncrease.SuspendLayout();
            this.pnlUpperLmt.SuspendLayout();
            this.pnlLowerLmt.SuspendLayout();
            this.grpWrite.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 1;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.grpOpt, 0, 0);
            this.tlpBase.Controls.Add(this.tlpValue, 0, 1);
            this.tlpBase.Controls.Add(this.grpWrite, 0, 2);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 3;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpBase.Size = new System.Drawing.Size(475, 294);
            this.tlpBase.TabIndex = 3;
            // 
            // grpOpt
            // 
            this.grpOpt.BackColor = System.Drawing.Color.White;
            this.grpOpt.Controls.Add(this.tlpOpt);
            this.grpOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOpt.Location = new System.Drawing.Point(3, 0);
            this.grpOpt.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.grpOpt.Name = "grpOpt";
            this.grpOpt.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.grpOpt.Size = new System.Drawing.Size(469, 48);
            this.grpOpt.TabIndex = 6;
            this.grpOpt.TabStop = false;
            this.grpOpt.Text = "操作";
            // 
            // tlpOpt
            // 
            this.tlpOpt.ColumnCount = 5;
            this.tlpOpt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpOpt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpOpt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpOpt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpOpt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpOpt.Controls.Add(this.rdoConst, 0, 0);
            this.tlpOpt.Controls.Add(this.rdoIncrease, 3, 0);
            this.tlpOpt.Controls.Add(this.rdoPlus, 1, 0);
            this.tlpOpt.Controls.Add(this.rdoMinus, 2, 0);
            this.tlpOpt.Controls.Add(this.rdoDecrease, 4, 0);
            this.tlpOpt.Location = new System.Drawing.Point(3, 14);
            this.tlpOpt.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tlpOpt.Name = "tlpOpt";
            this.tlpOpt.RowCount = 1;
            this.tlpOpt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOpt.Size = new System.Drawing.Size(463, 30);
            this.tlpOpt.TabIndex = 8;
            // 
            // rdoConst
            // 
            this.rdoConst.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoConst.AutoSize = true;
            this.rdoConst.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoConst.Location = new System.Drawing.Point(9, 3);
            this.rdoConst.Name = "rdoConst";
            this.rdoConst.Size = new System.Drawing.Size(74, 21);
            this.rdoConst.TabIndex = 4;
            this.rdoConst.Text = "设置常数";
            this.rdoConst.UseVisualStyleBackColor = true;
            // 
            // rdoIncrease
            // 
            this.rdoIncrease.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoIncrease.AutoSize = true;
            this.rdoIncrease.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoIncrease.Location = new System.Drawing.Point(297, 3);
            this.rdoIncrease.Name = "rdoIncrease";
            this.rdoIncrease.Size = new System.Drawing.Size(50, 21);
            this.rdoIncrease.TabIndex = 7;
            this.rdoIncrease.Text = "递增";
            this.rdoIncrease.UseVisualStyleBackColor = true;
            // 
            // rdoPlus
            // 
            this.rdoPlus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoPlus.AutoSize = true;
            this.rdoPlus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoPlus.Location = new System.Drawing.Point(119, 3);
            this.rdoPlus.Name = "rdoPlus";
            this.rdoPlus.Size = new System.Drawing.Size(38, 21);
            this.rdoPlus.TabIndex = 5;
            this.rdoPlus.Text = "加";
            this.rdoPlus.UseVisualStyleBackColor = true;
            // 
            // rdoMinus
            // 
            this.rdoMinus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoMinus.AutoSize = true;
            this.rdoMinus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoMinus.Location = new System.Drawing.Point(211, 3);
            this.rdoMinus.Name = "rdoMinus";
            this.rdoMinus.Size = new System.Drawing.Size(38, 21);
            this.rdoMinus.TabIndex = 6;
            this.rdoMinus.Text = "减";
            this.rdoMinus.UseVisualStyleBackColor = true;
            // 
            // rdoDecrease
            // 
            this.rdoDecrease.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdoDecrease.AutoSize = true;
            this.rdoDecrease.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoDecrease.Location = new System.Drawing.Point(390, 3);
            this.rdoDecrease.Name = "rdoDecrease";
            this.rdoDecrease.Size = new System.Drawing.Size(50, 21);
            this.rdoDecrease.TabIndex = 8;
            this.rdoDecrease.TabStop = true;
            this.rdoDecrease.Text = "递减";
            this.rdoDecrease.UseVisualStyleBackColor = true;
            // 
            // tlpValue
            // 
            this.tlpValue.BackColor = System.Drawing.Color.White;
            this.tlpValue.ColumnCount = 2;
            this.tlpValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tlpValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpValue.Controls.Add(this.pnlSpeed, 1, 1);
            this.tlpValue.Controls.Add(this.PnlConst, 0, 0);
            this.tlpValue.Controls.Add(this.pnlIncrease, 0, 1);
            this.tlpValue.Controls.Add(this.pnlUpperLmt, 0, 2);
            this.tlpValue.Controls.Add(this.pnlLowerLmt, 0, 3);
            this.tlpValue.Controls.Add(this.chkPeriod, 1, 0);
            this.tlpValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpValue.Location = new System.Drawing.Point(0, 48);
            this.tlpValue.Margin = new System.Windows.Forms.Padding(0);
            this.tlpValue.Name = "tlpValue";
            this.tlpValue.RowCount = 5;
            this.tlpValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpValue.Size = new System.Drawing.Size(475, 140);
            this.tlpValue.TabIndex = 5;
            // 
            // pnlSpeed
            // 
            this.pnlSpeed.Controls.Add(this.cmbSpeed);
            this.pnlSpeed.Controls.Add(this.lblSpeed);
            this.pnlSpeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSpeed.Location = new System.Drawing.Point(243, 38);
            this.pnlSpeed.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.pnlSpeed.Name = "pnlSpeed";
            this.pnlSpeed.Size = new System.Drawing.Size(229, 31);
            this.pnlSpeed.TabIndex = 19;
            this.pnlSpeed.Visible = false;
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpeed.Location = new System.Drawing.Point(4, 6);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(32, 17);
            this.lblSpeed.TabIndex = 13;
            this.lblSpeed.Text = "频率";
            this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PnlConst
            // 
            this.PnlConst.Controls.Add(this.movPanelConstVal);
            this.PnlConst.Controls.Add(this.lblConst);
            this.PnlConst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlConst.Location = new System.Drawing.Point(22, 0);
            this.PnlConst.Margin = new System.Windows.Forms.Padding(22, 0, 3, 0);
            this.PnlConst.Name = "PnlConst";
            this.PnlConst.Size = new System.Drawing.Size(215, 35);
            this.PnlConst.TabIndex = 20;
            // 
            // lblConst
            // 
            this.lblConst.AutoSize = true;
            this.lblConst.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConst.Location = new System.Drawing.Point(3, 9);
            this.lblConst.Name = "lblConst";
            this.lblConst.Size = new System.Drawing.Size(44, 17);
            this.lblConst.TabIndex = 17;
            this.lblConst.Text = "常   数";
            // 
            // pnlIncrease
            // 
            this.pnlIncrease.Controls.Add(this.movPanelIncrease);
            this.pnlIncrease.Controls.Add(this.lblIncrease);
            this.pnlIncrease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlIncrease.Location = new System.Drawing.Point(22, 35);
            this.pnlIncrease.Margin = new System.Windows.Forms.Padding(22, 0, 3, 0);
            this.pnlIncrease.Name = "pnlIncrease";
            this.pnlIncrease.Size = new System.Drawing.Size(215, 35);
            this.pnlIncrease.TabIndex = 21;
            // 
            // lblIncrease
            // 
            this.lblIncrease.AutoSize = true;
            this.lblIncrease.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIncrease.Location = new System.Drawing.Point(3, 9);
            this.lblIncrease.Name = "lblIncrease";
            this.lblIncrease.Size = new System.Drawing.Size(44, 17);
            this.lblIncrease.TabIndex = 14;
            this.lblIncrease.Text = "递增值";
            // 
            // pnlUpperLmt
            // 
            this.pnlUpperLmt.Controls.Add(this.movPanelUpperLmt);
            this.pnlUpperLmt.Controls.Add(this.lblUpper);
            this.pnlUpperLmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUpperLmt.Location = new System.Drawing.Point(22, 70);
            this.pnlUpperLmt.Margin = new System.Windows.Forms.Padding(22, 0, 3, 0);
            this.pnlUpperLmt.Name = "pnlUpperLmt";
            this.pnlUpperLmt.Size = new System.Drawing.Size(215, 35);
            this.pnlUpperLmt.TabIndex = 22;
            // 
            // lblUpper
            // 
            this.lblUpper.AutoSize = true;
            this.lblUpper.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpper.Location = new System.Drawing.Point(3, 6);
            this.lblUpper.Name = "lblUpper";
            this.lblUpper.Size = new System.Drawing.Size(44, 17);
            this.lblUpper.TabIndex = 1;
            this.lblUpper.Text = "上   限";
            // 
            // pnlLowerLmt
            // 
            this.pnlLowerLmt.Controls.Add(this.movPanelLowerLmt);
            this.pnlLowerLmt.Controls.Add(this.lblLower);
            this.pnlLowerLmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLowerLmt.Location = new System.Drawing.Point(22, 105);
            this.pnlLowerLmt.Margin = new System.Windows.Forms.Padding(22, 0, 3, 0);
            this.pnlLowerLmt.Name = "pnlLowerLmt";
            this.pnlLowerLmt.Size = new System.Drawing.Size(215, 35);
            this.pnlLowerLmt.TabIndex = 23;
            // 
            // lblLower
            // 
            this.lblLower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLower.AutoSize = true;
            this.lblLower.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLower.Location = new System.Drawing.Point(3, 9);
            this.lblLower.Name = "lblLower";
            this.lblLower.Size = new System.Drawing.Size(44, 17);
            this.lblLower.TabIndex = 16;
            this.lblLower.Text = "下   限";
            // 
            // chkPeriod
            // 
            this.chkPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPeriod.AutoSize = true;
            this.chkPeriod.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkPeriod.Location = new System.Drawing.Point(249, 7);
            this.chkPeriod.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.chkPeriod.Name = "chkPeriod";
            this.chkPeriod.Size = new System.Drawing.Size(75, 21);
            this.chkPeriod.TabIndex = 16;
            this.chkPeriod.Text = "周期循环";
            this.chkPeriod.UseVisualStyleBackColor = true;
            // 
            // grpWrite
            // 
            this.grpWrite.BackColor = System.Drawing.Color.White;
            this.grpWrite.Controls.Add(this.dvWrite);
            this.grpWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpWrite.Location = new System.Drawing.Point(3, 188);
            this.grpWrite.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.grpWrite.Name = "grpWrite";
            this.grpWrite.Padding = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.grpWrite.Size = new System.Drawing.Size(469, 106);
            this.grpWrite.TabIndex = 1;
            this.grpWrite.TabStop = false;
            this.grpWrite.Text = "写入地址";
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.ChangedVal = 0.1F;
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.Location = new System.Drawing.Point(42, 2);
            this.cmbSpeed.MaxValue = 10.1F;
            this.cmbSpeed.MinValue = 0.1F;
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.Size = new System.Drawing.Size(75, 25);
            this.cmbSpeed.TabIndex = 14;
            this.cmbSpeed.Value = 0F;
            // 
            // movPanelConstVal
            // 
            this.movPanelConstVal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movPanelConstVal.AnchorType = System.Windows.Forms.AnchorStyles.Left;
            this.movPanelConstVal.BoxWidth = 60;
            this.movPanelConstVal.Location = new System.Drawing.Point(50, 4);
            this.movPanelConstVal.Margin = new System.Windows.Forms.Padding(0);
            this.movPanelConstVal.Name = "movPanelConstVal";
            this.movPanelConstVal.NumVal = 0D;
            this.movPanelConstVal.Size = new System.Drawing.Size(165, 35);
            this.movPanelConstVal.TabIndex = 18;
            // 
            // movPanelIncrease
            // 
            this.movPanelIncrease.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movPanelIncrease.AnchorType = System.Windows.Forms.AnchorStyles.Left;
            this.movPanelIncrease.BoxWidth = 60;
            this.movPanelIncrease.Location = new System.Drawing.Point(50, 4);
            this.movPanelIncrease.Margin = new System.Windows.Forms.Padding(0);
            this.movPanelIncrease.Name = "movPanelIncrease";
            this.movPanelIncrease.NumVal = 0D;
            this.movPanelIncrease.Size = new System.Drawing.Size(165, 35);
            this.movPanelIncrease.TabIndex = 15;
            // 
            // movPanelUpperLmt
            // 
            this.movPanelUpperLmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movPanelUpperLmt.AnchorType = System.Windows.Forms.AnchorStyles.Left;
            this.movPanelUpperLmt.BoxWidth = 60;
            this.movPanelUpperLmt.Location = new System.Drawing.Point(50, 4);
            this.movPanelUpperLmt.Margin = new System.Windows.Forms.Padding(0);
            this.movPanelUpperLmt.Name = "movPanelUpperLmt";
            this.movPanelUpperLmt.NumVal = 0D;
            this.movPanelUpperLmt.Size = new System.Drawing.Size(165, 32);
            this.movPanelUpperLmt.TabIndex = 14;
            // 
            // movPanelLowerLmt
            // 
            this.movPanelLowerLmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movPanelLowerLmt.AnchorType = System.Windows.Forms.AnchorStyles.Left;
            this.movPanelLowerLmt.BoxWidth = 60;
            this.movPanelLowerLmt.Location = new System.Drawing.Point(50, 4);
            this.movPanelLowerLmt.Margin = new System.Windows.Forms.Padding(0);
            this.movPanelLowerLmt.Name = "movPanelLowerLmt";
            this.movPanelLowerLmt.NumVal = 0D;
            this.movPanelLowerLmt.Size = new System.Drawing.Size(165, 35);
            this.movPanelLowerLmt.TabIndex = 17;
            // 
            // dvWrite
            // 
            this.dvWrite.AllowBit = true;
            this.dvWrite.DataTypeAttributes = "Byte, Word, DWord, DDWord";
            this.dvWrite.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvWrite.FormatEnabled = true;
            this.dvWrite.IsAllowIndirect = true;
            this.dvWrite.IsAllowUseLabel = true;
            this.dvWrite.IsLabelArray = false;
            this.dvWrite.IsShowCodeSysDevice = true;
            this.dvWrite.IsSupportByte = false;
            this.dvWrite.IsSupportChar = false;
            this.dvWrite.LabelUsed = default(Hmi.Project.Var.LabelUsedType);
            this.dvWrite.Location = new System.Drawing.Point(3, 14);
            this.dvWrite.Name = "dvWrite";
            this.dvWrite.OffsetVarInfo = null;
            this.dvWrite.PlcDevice = "";
            this.dvWrite.Size = new System.Drawing.Size(463, 89);
            this.dvWrite.TabIndex = 0;
            this.dvWrite.TypeEnabled = true;
            // 
            // SetDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpBase);
            this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Name = "SetDataPanel";
            this.Size = new System.Drawing.Size(475, 294);
            this.tlpBase.ResumeLayout(false);
            this.grpOpt.ResumeLayout(false);
            this.tlpOpt.ResumeLayout(false);
            this.tlpOpt.PerformLayout();
            this.tlpValue.ResumeLayout(false);
            this.tlpValue.PerformLayout();
            this.pnlSpeed.ResumeLayout(false);
            this.pnlSpeed.PerformLayout();
            this.PnlConst.ResumeLayout(false);
            this.PnlConst.PerformLayout();
            this.pnlIncrease.ResumeLayout(false);
            this.pnlIncrease.PerformLayout();
            this.pnlUpperLmt.ResumeLayout(false);
            this.pnlUpperLmt.PerformLayout();
            this.pnlLowerLmt.ResumeLayout(false);
            this.pnlLowerLmt.PerformLayout();
            this.grpWrite.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.GroupBox grpOpt;
        private System.Windows.Forms.TableLayoutPanel tlpOpt;
        private System.Windows.Forms.RadioButton rdoConst;
        private System.Windows.Forms.RadioButton rdoIncrease;
        private System.Windows.Forms.RadioButton rdoPlus;
        private System.Windows.Forms.RadioButton rdoMinus;
        private System.Windows.Forms.RadioButton rdoDecrease;
        private System.Windows.Forms.TableLayoutPanel tlpValue;
        private System.Windows.Forms.Panel pnlSpeed;
        private Hmi.UI.ComboBoxFrequency cmbSpeed;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Panel PnlConst;
        private System.Windows.Forms.Label lblConst;
        private Hmi.UI.ManualOrVarPanel movPanelConstVal;
        private System.Windows.Forms.Panel pnlIncrease;
        private System.Windows.Forms.Label lblIncrease;
        private Hmi.UI.ManualOrVarPanel movPanelIncrease;
        private System.Windows.Forms.Panel pnlUpperLmt;
        private Hmi.UI.ManualOrVarPanel movPanelUpperLmt;
        private System.Windows.Forms.Label lblUpper;
        private System.Windows.Forms.Panel pnlLowerLmt;
        private Hmi.UI.ManualOrVarPanel movPanelLowerLmt;
        private System.Windows.Forms.Label lblLower;
        private System.Windows.Forms.CheckBox chkPeriod;
        private System.Windows.Forms.GroupBox grpWrite;
        private Hmi.UI.GeneralAddrPanel dvWrite;
    }
}
