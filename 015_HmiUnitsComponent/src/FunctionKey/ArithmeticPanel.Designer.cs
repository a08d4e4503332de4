namespace Hmi.Units.Component.FunctionKey
{
    partial class ArithmeticPanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tlpBase = new System.Windows.Forms.TableLayoutPanel();
            grpRight = new System.Windows.Forms.GroupBox();
            grpOpt = new System.Windows.Forms.GroupBox();
            tlpOpt = new System.Windows.Forms.TableLayoutPanel();
            rdoMultiply = new System.Windows.Forms.RadioButton();
            rdoDivide = new System.Windows.Forms.RadioButton();
            rdoPlus = new System.Windows.Forms.RadioButton();
            rdoMinus = new System.Windows.Forms.RadioButton();
            grpWrite = new System.Windows.Forms.GroupBox();
            grpLeft = new System.Windows.Forms.GroupBox();
            grpReView = new System.Windows.Forms.GroupBox();
            lblView = new System.Windows.Forms.Label();
            grpUpper = new System.Windows.Forms.GroupBox();
            lblUpper = new System.Windows.Forms.Label();
            chkUpper = new System.Windows.Forms.CheckBox();
            grpLower = new System.Windows.Forms.GroupBox();
            lblLower = new System.Windows.Forms.Label();
            chkLower = new System.Windows.Forms.CheckBox();
            movPanelRight = new Hmi.UI.ManualOrVarPanel();
            dvWrite = new Hmi.UI.GeneralAddrPanel();
            movPanelLeft = new Hmi.UI.ManualOrVarPanel();
            movPanelUpper = new Hmi.UI.ManualOrVarPanel();
            movPanelLower = new Hmi.UI.ManualOrVarPanel();
            tlpBase.SuspendLayout();
            grpRight.SuspendLayout();
            grpOpt.SuspendLayout();
            tlpOpt.SuspendLayout();
            grpWrite.SuspendLayout();
            grpLeft.SuspendLayout();
            grpReView.SuspendLayout();
            grpUpper.SuspendLayout();
            grpLower.SuspendLayout();
            SuspendLayout();
            // 
            // tlpBase
            // 
            tlpBase.BackColor = System.Drawing.SystemColors.Window;
            tlpBase.ColumnCount = 4;
            tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpBase.Controls.Add(grpRight, 2, 1);
            tlpBase.Controls.Add(grpOpt, 0, 0);
            tlpBase.Controls.Add(grpWrite, 0, 3);
            tlpBase.Controls.Add(grpLeft, 0, 1);
            tlpBase.Controls.Add(grpReView, 0, 4);
            tlpBase.Controls.Add(grpUpper, 0, 2);
            tlpBase.Controls.Add(grpLower, 2, 2);
            tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpBase.Location = new System.Drawing.Point(0, 0);
            tlpBase.Name = "tlpBase";
            tlpBase.RowCount = 5;
            tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpBase.Size = new System.Drawing.Size(475, 376);
            tlpBase.TabIndex = 2;
            // 
            // grpRight
            // 
            grpRight.BackColor = System.Drawing.SystemColors.Window;
            tlpBase.SetColumnSpan(grpRight, 2);
            grpRight.Controls.Add(movPanelRight);
            grpRight.Dock = System.Windows.Forms.DockStyle.Fill;
            grpRight.Location = new System.Drawing.Point(251, 60);
            grpRight.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            grpRight.Name = "grpRight";
            grpRight.Padding = new System.Windows.Forms.Padding(44, 3, 3, 3);
            grpRight.Size = new System.Drawing.Size(221, 54);
            grpRight.TabIndex = 11;
            grpRight.TabStop = false;
            grpRight.Text = "右操作数";
            // 
            // grpOpt
            // 
            grpOpt.BackColor = System.Drawing.SystemColors.Window;
            tlpBase.SetColumnSpan(grpOpt, 4);
            grpOpt.Controls.Add(tlpOpt);
            grpOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            grpOpt.Location = new System.Drawing.Point(3, 3);
            grpOpt.Name = "grpOpt";
            grpOpt.Size = new System.Drawing.Size(469, 51);
            grpOpt.TabIndex = 7;
            grpOpt.TabStop = false;
            grpOpt.Text = "操作";
            // 
            // tlpOpt
            // 
            tlpOpt.ColumnCount = 4;
            tlpOpt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpOpt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpOpt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpOpt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpOpt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpOpt.Controls.Add(rdoMultiply, 2, 0);
            tlpOpt.Controls.Add(rdoDivide, 3, 0);
            tlpOpt.Controls.Add(rdoPlus, 0, 0);
            tlpOpt.Controls.Add(rdoMinus, 1, 0);
            tlpOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpOpt.Location = new System.Drawing.Point(3, 17);
            tlpOpt.Name = "tlpOpt";
            tlpOpt.RowCount = 1;
            tlpOpt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpOpt.Size = new System.Drawing.Size(463, 31);
            tlpOpt.TabIndex = 8;
            // 
            // rdoMultiply
            // 
            rdoMultiply.AutoSize = true;
            rdoMultiply.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rdoMultiply.Location = new System.Drawing.Point(263, 3);
            rdoMultiply.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
            rdoMultiply.Name = "rdoMultiply";
            rdoMultiply.Size = new System.Drawing.Size(35, 21);
            rdoMultiply.TabIndex = 4;
            rdoMultiply.Text = "×";
            rdoMultiply.UseVisualStyleBackColor = true;
            // 
            // rdoDivide
            // 
            rdoDivide.AutoSize = true;
            rdoDivide.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rdoDivide.Location = new System.Drawing.Point(378, 3);
            rdoDivide.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
            rdoDivide.Name = "rdoDivide";
            rdoDivide.Size = new System.Drawing.Size(35, 21);
            rdoDivide.TabIndex = 7;
            rdoDivide.Text = "÷";
            rdoDivide.UseVisualStyleBackColor = true;
            // 
            // rdoPlus
            // 
            rdoPlus.AutoSize = true;
            rdoPlus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rdoPlus.Location = new System.Drawing.Point(33, 3);
            rdoPlus.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
            rdoPlus.Name = "rdoPlus";
            rdoPlus.Size = new System.Drawing.Size(38, 21);
            rdoPlus.TabIndex = 5;
            rdoPlus.Text = "＋";
            rdoPlus.UseVisualStyleBackColor = true;
            // 
            // rdoMinus
            // 
            rdoMinus.AutoSize = true;
            rdoMinus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rdoMinus.Location = new System.Drawing.Point(148, 3);
            rdoMinus.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
            rdoMinus.Name = "rdoMinus";
            rdoMinus.Size = new System.Drawing.Size(38, 21);
            rdoMinus.TabIndex = 6;
            rdoMinus.Text = "－";
            rdoMinus.UseVisualStyleBackColor = true;
            // 
            // grpWrite
            // 
            grpWrite.BackColor = System.Drawing.SystemColors.Window;
            tlpBase.SetColumnSpan(grpWrite, 4);
            grpWrite.Controls.Add(dvWrite);
            grpWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            grpWrite.Location = new System.Drawing.Point(3, 180);
            grpWrite.Name = "grpWrite";
            grpWrite.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            grpWrite.Size = new System.Drawing.Size(469, 100);
            grpWrite.TabIndex = 9;
            grpWrite.TabStop = false;
            grpWrite.Text = "写入地址";
            // 
            // grpLeft
            // 
            grpLeft.BackColor = System.Drawing.SystemColors.Window;
            tlpBase.SetColumnSpan(grpLeft, 2);
            grpLeft.Controls.Add(movPanelLeft);
            grpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            grpLeft.Location = new System.Drawing.Point(3, 60);
            grpLeft.Margin = new System.Windows.Forms.Padding(3, 3, 13, 3);
            grpLeft.Name = "grpLeft";
            grpLeft.Padding = new System.Windows.Forms.Padding(44, 3, 3, 3);
            grpLeft.Size = new System.Drawing.Size(220, 54);
            grpLeft.TabIndex = 10;
            grpLeft.TabStop = false;
            grpLeft.Text = "左操作数";
            // 
            // grpReView
            // 
            grpReView.BackColor = System.Drawing.SystemColors.Window;
            tlpBase.SetColumnSpan(grpReView, 4);
            grpReView.Controls.Add(lblView);
            grpReView.Dock = System.Windows.Forms.DockStyle.Fill;
            grpReView.Location = new System.Drawing.Point(3, 286);
            grpReView.Name = "grpReView";
            grpReView.Size = new System.Drawing.Size(469, 87);
            grpReView.TabIndex = 16;
            grpReView.TabStop = false;
            grpReView.Text = "预览";
            // 
            // lblView
            // 
            lblView.Dock = System.Windows.Forms.DockStyle.Fill;
            lblView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblView.Location = new System.Drawing.Point(3, 17);
            lblView.Name = "lblView";
            lblView.Size = new System.Drawing.Size(463, 67);
            lblView.TabIndex = 0;
            lblView.Text = "预览内容";
            lblView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpUpper
            // 
            grpUpper.BackColor = System.Drawing.SystemColors.Window;
            tlpBase.SetColumnSpan(grpUpper, 2);
            grpUpper.Controls.Add(lblUpper);
            grpUpper.Controls.Add(chkUpper);
            grpUpper.Controls.Add(movPanelUpper);
            grpUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            grpUpper.Location = new System.Drawing.Point(3, 120);
            grpUpper.Margin = new System.Windows.Forms.Padding(3, 3, 13, 3);
            grpUpper.Name = "grpUpper";
            grpUpper.Size = new System.Drawing.Size(220, 54);
            grpUpper.TabIndex = 17;
            grpUpper.TabStop = false;
            // 
            // lblUpper
            // 
            lblUpper.AutoSize = true;
            lblUpper.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblUpper.Location = new System.Drawing.Point(12, 24);
            lblUpper.Name = "lblUpper";
            lblUpper.Size = new System.Drawing.Size(32, 17);
            lblUpper.TabIndex = 16;
            lblUpper.Text = "上限";
            lblUpper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkUpper
            // 
            chkUpper.AutoSize = true;
            chkUpper.BackColor = System.Drawing.Color.White;
            chkUpper.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            chkUpper.Location = new System.Drawing.Point(15, 0);
            chkUpper.Name = "chkUpper";
            chkUpper.Size = new System.Drawing.Size(75, 21);
            chkUpper.TabIndex = 15;
            chkUpper.Text = "启用上限";
            chkUpper.UseVisualStyleBackColor = false;
            // 
            // grpLower
            // 
            grpLower.BackColor = System.Drawing.SystemColors.Window;
            tlpBase.SetColumnSpan(grpLower, 2);
            grpLower.Controls.Add(lblLower);
            grpLower.Controls.Add(chkLower);
            grpLower.Controls.Add(movPanelLower);
            grpLower.Dock = System.Windows.Forms.DockStyle.Fill;
            grpLower.Location = new System.Drawing.Point(251, 120);
            grpLower.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            grpLower.Name = "grpLower";
            grpLower.Size = new System.Drawing.Size(221, 54);
            grpLower.TabIndex = 18;
            grpLower.TabStop = false;
            // 
            // lblLower
            // 
            lblLower.AutoSize = true;
            lblLower.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblLower.Location = new System.Drawing.Point(12, 24);
            lblLower.Name = "lblLower";
            lblLower.Size = new System.Drawing.Size(32, 17);
            lblLower.TabIndex = 17;
            lblLower.Text = "下限";
            lblLower.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkLower
            // 
            chkLower.AutoSize = true;
            chkLower.BackColor = System.Drawing.Color.White;
            chkLower.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            chkLower.Location = new System.Drawing.Point(15, 0);
            chkLower.Name = "chkLower";
            chkLower.Size = new System.Drawing.Size(75, 21);
            chkLower.TabIndex = 16;
            chkLower.Text = "启用下限";
            chkLower.UseVisualStyleBackColor = false;
            // 
            // movPanelRight
            // 
            movPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            movPanelRight.Location = new System.Drawing.Point(44, 17);
            movPanelRight.Name = "movPanelRight";
            movPanelRight.NumVal = 0D;
            movPanelRight.Size = new System.Drawing.Size(174, 34);
            movPanelRight.TabIndex = 15;
            // 
            // dvWrite
            // 
            dvWrite.AllowBit = true;
            dvWrite.DataTypeAttributes = "Byte, Word, DWord, DDWord";
            dvWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            dvWrite.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dvWrite.FormatEnabled = true;
            dvWrite.IsAllowIndirect = true;
            dvWrite.IsAllowUseLabel = true;
            dvWrite.IsShowCodeSysDevice = true;
            dvWrite.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            dvWrite.Location = new System.Drawing.Point(10, 17);
            dvWrite.Name = "dvWrite";
            dvWrite.OffsetVarInfo = null;
            dvWrite.PlcDevice = "";
            dvWrite.Size = new System.Drawing.Size(456, 80);
            dvWrite.TabIndex = 8;
            dvWrite.TypeEnabled = true;
            // 
            // movPanelLeft
            // 
            movPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            movPanelLeft.Location = new System.Drawing.Point(44, 17);
            movPanelLeft.Name = "movPanelLeft";
            movPanelLeft.NumVal = 0D;
            movPanelLeft.Size = new System.Drawing.Size(173, 34);
            movPanelLeft.TabIndex = 15;
            // 
            // movPanelUpper
            // 
            movPanelUpper.Location = new System.Drawing.Point(44, 18);
            movPanelUpper.Name = "movPanelUpper";
            movPanelUpper.NumVal = 0D;
            movPanelUpper.Size = new System.Drawing.Size(165, 30);
            movPanelUpper.TabIndex = 14;
            // 
            // movPanelLower
            // 
            movPanelLower.Location = new System.Drawing.Point(44, 18);
            movPanelLower.Name = "movPanelLower";
            movPanelLower.NumVal = 0D;
            movPanelLower.Size = new System.Drawing.Size(165, 30);
            movPanelLower.TabIndex = 15;
            // 
            // ArithmeticPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpBase);
            Name = "ArithmeticPanel";
            Size = new System.Drawing.Size(475, 376);
            tlpBase.ResumeLayout(false);
            grpRight.ResumeLayout(false);
            grpOpt.ResumeLayout(false);
            tlpOpt.ResumeLayout(false);
            tlpOpt.PerformLayout();
            grpWrite.ResumeLayout(false);
            grpLeft.ResumeLayout(false);
            grpReView.ResumeLayout(false);
            grpUpper.ResumeLayout(false);
            grpUpper.PerformLayout();
            grpLower.ResumeLayout(false);
            grpLower.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.GroupBox grpRight;
        private System.Windows.Forms.GroupBox grpOpt;
        private System.Windows.Forms.TableLayoutPanel tlpOpt;
        private System.Windows.Forms.RadioButton rdoMultiply;
        private System.Windows.Forms.RadioButton rdoDivide;
        private System.Windows.Forms.RadioButton rdoPlus;
        private System.Windows.Forms.RadioButton rdoMinus;
        private System.Windows.Forms.GroupBox grpWrite;
        private Hmi.UI.GeneralAddrPanel dvWrite;
        private System.Windows.Forms.GroupBox grpLeft;
        private System.Windows.Forms.GroupBox grpReView;
        private System.Windows.Forms.Label lblView;
        private System.Windows.Forms.GroupBox grpUpper;
        private System.Windows.Forms.Label lblUpper;
        private System.Windows.Forms.CheckBox chkUpper;
        private Hmi.UI.ManualOrVarPanel movPanelUpper;
        private System.Windows.Forms.GroupBox grpLower;
        private System.Windows.Forms.Label lblLower;
        private System.Windows.Forms.CheckBox chkLower;
        private Hmi.UI.ManualOrVarPanel movPanelLower;
        private Hmi.UI.ManualOrVarPanel movPanelRight;
        private Hmi.UI.ManualOrVarPanel movPanelLeft;
    }
}
