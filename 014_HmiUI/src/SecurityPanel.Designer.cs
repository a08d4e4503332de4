using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI
{
    public class SecurityPanel : System.Windows.Forms.UserControl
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ScurityPnl = new System.Windows.Forms.TableLayoutPanel();
            grpEnabled = new System.Windows.Forms.GroupBox();
            tlpEnabled = new System.Windows.Forms.TableLayoutPanel();
            chkVerifyEnabled = new System.Windows.Forms.CheckBox();
            pnlEnabled = new System.Windows.Forms.Panel();
            cmbStateEnabled = new System.Windows.Forms.ComboBox();
            lblStateEnabled = new System.Windows.Forms.Label();
            dvEnabled = new GeneralAddrPanel();
            grpConfirmDelay = new System.Windows.Forms.GroupBox();
            tlpConfirm = new System.Windows.Forms.TableLayoutPanel();
            nudDelayTime = new System.Windows.Forms.NumericUpDown();
            nudWaitTime = new System.Windows.Forms.NumericUpDown();
            lblDelayTime = new System.Windows.Forms.Label();
            chkConfirm = new System.Windows.Forms.CheckBox();
            lblWaitTime = new System.Windows.Forms.Label();
            chkKeyDelay = new System.Windows.Forms.CheckBox();
            grpDisplay = new System.Windows.Forms.GroupBox();
            tlpShown = new System.Windows.Forms.TableLayoutPanel();
            chkVerifyShown = new System.Windows.Forms.CheckBox();
            pnlVerity = new System.Windows.Forms.Panel();
            cmbStateShown = new System.Windows.Forms.ComboBox();
            lblStateShown = new System.Windows.Forms.Label();
            dvShown = new GeneralAddrPanel();
            lblVerifyFailed = new System.Windows.Forms.Label();
            cmbVerifyFailed = new System.Windows.Forms.ComboBox();
            grpUserPerm = new System.Windows.Forms.GroupBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            chkPopMsgWin = new System.Windows.Forms.CheckBox();
            chkLmtCancel = new System.Windows.Forms.CheckBox();
            cmbLimitRegion = new System.Windows.Forms.ComboBox();
            chkHide = new System.Windows.Forms.CheckBox();
            label5 = new System.Windows.Forms.Label();
            ScurityPnl.SuspendLayout();
            grpEnabled.SuspendLayout();
            tlpEnabled.SuspendLayout();
            pnlEnabled.SuspendLayout();
            grpConfirmDelay.SuspendLayout();
            tlpConfirm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudDelayTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWaitTime).BeginInit();
            grpDisplay.SuspendLayout();
            tlpShown.SuspendLayout();
            pnlVerity.SuspendLayout();
            grpUserPerm.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // ScurityPnl
            // 
            ScurityPnl.ColumnCount = 1;
            ScurityPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            ScurityPnl.Controls.Add(grpEnabled, 0, 2);
            ScurityPnl.Controls.Add(grpConfirmDelay, 0, 0);
            ScurityPnl.Controls.Add(grpDisplay, 0, 1);
            ScurityPnl.Controls.Add(grpUserPerm, 0, 3);
            ScurityPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            ScurityPnl.Location = new System.Drawing.Point(0, 0);
            ScurityPnl.Name = "ScurityPnl";
            ScurityPnl.RowCount = 4;
            ScurityPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            ScurityPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            ScurityPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            ScurityPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            ScurityPnl.Size = new System.Drawing.Size(489, 545);
            ScurityPnl.TabIndex = 0;
            // 
            // grpEnabled
            // 
            grpEnabled.Controls.Add(tlpEnabled);
            grpEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            grpEnabled.Location = new System.Drawing.Point(3, 251);
            grpEnabled.Name = "grpEnabled";
            grpEnabled.Padding = new System.Windows.Forms.Padding(18, 3, 3, 3);
            grpEnabled.Size = new System.Drawing.Size(483, 131);
            grpEnabled.TabIndex = 1;
            grpEnabled.TabStop = false;
            grpEnabled.Text = "使能控制";
            // 
            // tlpEnabled
            // 
            tlpEnabled.ColumnCount = 2;
            tlpEnabled.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            tlpEnabled.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpEnabled.Controls.Add(chkVerifyEnabled, 0, 0);
            tlpEnabled.Controls.Add(pnlEnabled, 0, 1);
            tlpEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpEnabled.Location = new System.Drawing.Point(18, 17);
            tlpEnabled.Name = "tlpEnabled";
            tlpEnabled.RowCount = 2;
            tlpEnabled.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpEnabled.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpEnabled.Size = new System.Drawing.Size(462, 111);
            tlpEnabled.TabIndex = 9;
            // 
            // chkVerifyEnabled
            // 
            chkVerifyEnabled.AutoSize = true;
            chkVerifyEnabled.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            chkVerifyEnabled.Location = new System.Drawing.Point(3, 3);
            chkVerifyEnabled.Name = "chkVerifyEnabled";
            chkVerifyEnabled.Size = new System.Drawing.Size(75, 19);
            chkVerifyEnabled.TabIndex = 8;
            chkVerifyEnabled.Text = "启用验证";
            chkVerifyEnabled.UseVisualStyleBackColor = true;
            // 
            // pnlEnabled
            // 
            tlpEnabled.SetColumnSpan(pnlEnabled, 2);
            pnlEnabled.Controls.Add(cmbStateEnabled);
            pnlEnabled.Controls.Add(lblStateEnabled);
            pnlEnabled.Controls.Add(dvEnabled);
            pnlEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlEnabled.Location = new System.Drawing.Point(28, 28);
            pnlEnabled.Margin = new System.Windows.Forms.Padding(28, 3, 3, 3);
            pnlEnabled.Name = "pnlEnabled";
            pnlEnabled.Size = new System.Drawing.Size(431, 80);
            pnlEnabled.TabIndex = 0;
            pnlEnabled.Visible = false;
            // 
            // cmbStateEnabled
            // 
            cmbStateEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStateEnabled.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbStateEnabled.FormattingEnabled = true;
            cmbStateEnabled.Items.AddRange(new object[] { "不显示", "灰化" });
            cmbStateEnabled.Location = new System.Drawing.Point(62, 55);
            cmbStateEnabled.Name = "cmbStateEnabled";
            cmbStateEnabled.Size = new System.Drawing.Size(68, 22);
            cmbStateEnabled.TabIndex = 10;
            // 
            // lblStateEnabled
            // 
            lblStateEnabled.AutoSize = true;
            lblStateEnabled.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblStateEnabled.Location = new System.Drawing.Point(3, 58);
            lblStateEnabled.Margin = new System.Windows.Forms.Padding(14, 0, 3, 0);
            lblStateEnabled.Name = "lblStateEnabled";
            lblStateEnabled.Size = new System.Drawing.Size(56, 17);
            lblStateEnabled.TabIndex = 9;
            lblStateEnabled.Text = "启用状态";
            lblStateEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dvEnabled
            // 
            dvEnabled.AllowBit = true;
            dvEnabled.DataTypeAttributes = "Bit";
            dvEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            dvEnabled.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dvEnabled.FormatEnabled = true;
            dvEnabled.IsAllowIndirect = true;
            dvEnabled.IsAllowUseLabel = true;
            dvEnabled.IsShowCodeSysDevice = true;
            dvEnabled.LabelUsed = Project.Var.LabelUsedType.UsedSystemLabel;
            dvEnabled.Location = new System.Drawing.Point(0, 0);
            dvEnabled.Name = "dvEnabled";
            dvEnabled.OffsetVarInfo = null;
            dvEnabled.PlcDevice = "";
            dvEnabled.Size = new System.Drawing.Size(431, 80);
            dvEnabled.TabIndex = 11;
            dvEnabled.TypeEnabled = true;
            // 
            // grpConfirmDelay
            // 
            grpConfirmDelay.Controls.Add(tlpConfirm);
            grpConfirmDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            grpConfirmDelay.Location = new System.Drawing.Point(3, 3);
            grpConfirmDelay.Name = "grpConfirmDelay";
            grpConfirmDelay.Padding = new System.Windows.Forms.Padding(18, 3, 3, 3);
            grpConfirmDelay.Size = new System.Drawing.Size(483, 78);
            grpConfirmDelay.TabIndex = 0;
            grpConfirmDelay.TabStop = false;
            grpConfirmDelay.Text = "操作确认延时";
            // 
            // tlpConfirm
            // 
            tlpConfirm.ColumnCount = 3;
            tlpConfirm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            tlpConfirm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpConfirm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpConfirm.Controls.Add(nudDelayTime, 2, 1);
            tlpConfirm.Controls.Add(nudWaitTime, 2, 0);
            tlpConfirm.Controls.Add(lblDelayTime, 1, 1);
            tlpConfirm.Controls.Add(chkConfirm, 0, 0);
            tlpConfirm.Controls.Add(lblWaitTime, 1, 0);
            tlpConfirm.Controls.Add(chkKeyDelay, 0, 1);
            tlpConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpConfirm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tlpConfirm.Location = new System.Drawing.Point(18, 17);
            tlpConfirm.Name = "tlpConfirm";
            tlpConfirm.RowCount = 2;
            tlpConfirm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpConfirm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpConfirm.Size = new System.Drawing.Size(462, 58);
            tlpConfirm.TabIndex = 10;
            // 
            // nudDelayTime
            // 
            nudDelayTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            nudDelayTime.Location = new System.Drawing.Point(253, 32);
            nudDelayTime.Maximum = new decimal(new int[] { 864000, 0, 0, 0 });
            nudDelayTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudDelayTime.Name = "nudDelayTime";
            nudDelayTime.Size = new System.Drawing.Size(103, 23);
            nudDelayTime.TabIndex = 7;
            nudDelayTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudDelayTime.Visible = false;
            // 
            // nudWaitTime
            // 
            nudWaitTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            nudWaitTime.Location = new System.Drawing.Point(253, 3);
            nudWaitTime.Maximum = new decimal(new int[] { 864000, 0, 0, 0 });
            nudWaitTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudWaitTime.Name = "nudWaitTime";
            nudWaitTime.Size = new System.Drawing.Size(103, 23);
            nudWaitTime.TabIndex = 4;
            nudWaitTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudWaitTime.Visible = false;
            // 
            // lblDelayTime
            // 
            lblDelayTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblDelayTime.AutoSize = true;
            lblDelayTime.Location = new System.Drawing.Point(153, 35);
            lblDelayTime.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            lblDelayTime.Name = "lblDelayTime";
            lblDelayTime.Size = new System.Drawing.Size(97, 17);
            lblDelayTime.TabIndex = 3;
            lblDelayTime.Text = "延时时间 (0.1秒)";
            lblDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblDelayTime.Visible = false;
            // 
            // chkConfirm
            // 
            chkConfirm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkConfirm.AutoSize = true;
            chkConfirm.Location = new System.Drawing.Point(3, 4);
            chkConfirm.Name = "chkConfirm";
            chkConfirm.Size = new System.Drawing.Size(87, 21);
            chkConfirm.TabIndex = 1;
            chkConfirm.Text = "操作前确认";
            chkConfirm.UseVisualStyleBackColor = true;
            // 
            // lblWaitTime
            // 
            lblWaitTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblWaitTime.AutoSize = true;
            lblWaitTime.Location = new System.Drawing.Point(153, 6);
            lblWaitTime.Name = "lblWaitTime";
            lblWaitTime.Size = new System.Drawing.Size(80, 17);
            lblWaitTime.TabIndex = 3;
            lblWaitTime.Text = "等待时间 (秒)";
            lblWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblWaitTime.Visible = false;
            // 
            // chkKeyDelay
            // 
            chkKeyDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkKeyDelay.AutoSize = true;
            chkKeyDelay.Location = new System.Drawing.Point(3, 33);
            chkKeyDelay.Name = "chkKeyDelay";
            chkKeyDelay.Size = new System.Drawing.Size(75, 21);
            chkKeyDelay.TabIndex = 5;
            chkKeyDelay.Text = "按键延时";
            chkKeyDelay.UseVisualStyleBackColor = true;
            // 
            // grpDisplay
            // 
            grpDisplay.Controls.Add(tlpShown);
            grpDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            grpDisplay.Location = new System.Drawing.Point(3, 87);
            grpDisplay.Name = "grpDisplay";
            grpDisplay.Padding = new System.Windows.Forms.Padding(18, 3, 3, 3);
            grpDisplay.Size = new System.Drawing.Size(483, 158);
            grpDisplay.TabIndex = 0;
            grpDisplay.TabStop = false;
            grpDisplay.Text = "显示控制";
            // 
            // tlpShown
            // 
            tlpShown.ColumnCount = 2;
            tlpShown.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            tlpShown.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpShown.Controls.Add(chkVerifyShown, 0, 0);
            tlpShown.Controls.Add(pnlVerity, 0, 2);
            tlpShown.Controls.Add(lblVerifyFailed, 0, 1);
            tlpShown.Controls.Add(cmbVerifyFailed, 1, 1);
            tlpShown.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpShown.Location = new System.Drawing.Point(18, 17);
            tlpShown.Name = "tlpShown";
            tlpShown.RowCount = 3;
            tlpShown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpShown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tlpShown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpShown.Size = new System.Drawing.Size(462, 138);
            tlpShown.TabIndex = 5;
            // 
            // chkVerifyShown
            // 
            chkVerifyShown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkVerifyShown.AutoSize = true;
            chkVerifyShown.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            chkVerifyShown.Location = new System.Drawing.Point(3, 3);
            chkVerifyShown.Name = "chkVerifyShown";
            chkVerifyShown.Size = new System.Drawing.Size(75, 19);
            chkVerifyShown.TabIndex = 1;
            chkVerifyShown.Text = "启用验证";
            chkVerifyShown.UseVisualStyleBackColor = true;
            // 
            // pnlVerity
            // 
            tlpShown.SetColumnSpan(pnlVerity, 2);
            pnlVerity.Controls.Add(cmbStateShown);
            pnlVerity.Controls.Add(lblStateShown);
            pnlVerity.Controls.Add(dvShown);
            pnlVerity.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlVerity.Location = new System.Drawing.Point(28, 55);
            pnlVerity.Margin = new System.Windows.Forms.Padding(28, 1, 3, 3);
            pnlVerity.Name = "pnlVerity";
            pnlVerity.Size = new System.Drawing.Size(431, 80);
            pnlVerity.TabIndex = 4;
            pnlVerity.Visible = false;
            // 
            // cmbStateShown
            // 
            cmbStateShown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStateShown.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbStateShown.FormattingEnabled = true;
            cmbStateShown.Location = new System.Drawing.Point(62, 55);
            cmbStateShown.Name = "cmbStateShown";
            cmbStateShown.Size = new System.Drawing.Size(68, 22);
            cmbStateShown.TabIndex = 9;
            // 
            // lblStateShown
            // 
            lblStateShown.AutoSize = true;
            lblStateShown.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblStateShown.Location = new System.Drawing.Point(3, 58);
            lblStateShown.Margin = new System.Windows.Forms.Padding(14, 0, 3, 0);
            lblStateShown.Name = "lblStateShown";
            lblStateShown.Size = new System.Drawing.Size(56, 17);
            lblStateShown.TabIndex = 7;
            lblStateShown.Text = "启用状态";
            lblStateShown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dvShown
            // 
            dvShown.AllowBit = true;
            dvShown.DataTypeAttributes = "Bit";
            dvShown.Dock = System.Windows.Forms.DockStyle.Fill;
            dvShown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dvShown.FormatEnabled = true;
            dvShown.IsAllowIndirect = true;
            dvShown.IsAllowUseLabel = true;
            dvShown.IsShowCodeSysDevice = true;
            dvShown.LabelUsed = Project.Var.LabelUsedType.UsedSystemLabel;
            dvShown.Location = new System.Drawing.Point(0, 0);
            dvShown.Name = "dvShown";
            dvShown.OffsetVarInfo = null;
            dvShown.PlcDevice = "";
            dvShown.Size = new System.Drawing.Size(431, 80);
            dvShown.TabIndex = 11;
            dvShown.TypeEnabled = true;
            // 
            // lblVerifyFailed
            // 
            lblVerifyFailed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblVerifyFailed.AutoSize = true;
            lblVerifyFailed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblVerifyFailed.Location = new System.Drawing.Point(19, 31);
            lblVerifyFailed.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            lblVerifyFailed.Name = "lblVerifyFailed";
            lblVerifyFailed.Size = new System.Drawing.Size(68, 17);
            lblVerifyFailed.TabIndex = 8;
            lblVerifyFailed.Text = "验证失败时";
            lblVerifyFailed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblVerifyFailed.Visible = false;
            // 
            // cmbVerifyFailed
            // 
            cmbVerifyFailed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cmbVerifyFailed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbVerifyFailed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cmbVerifyFailed.FormattingEnabled = true;
            cmbVerifyFailed.Items.AddRange(new object[] { "不显示", "灰化" });
            cmbVerifyFailed.Location = new System.Drawing.Point(90, 28);
            cmbVerifyFailed.Name = "cmbVerifyFailed";
            cmbVerifyFailed.Size = new System.Drawing.Size(94, 25);
            cmbVerifyFailed.TabIndex = 10;
            cmbVerifyFailed.Visible = false;
            // 
            // grpUserPerm
            // 
            grpUserPerm.Controls.Add(tableLayoutPanel1);
            grpUserPerm.Dock = System.Windows.Forms.DockStyle.Top;
            grpUserPerm.Location = new System.Drawing.Point(3, 388);
            grpUserPerm.Name = "grpUserPerm";
            grpUserPerm.Padding = new System.Windows.Forms.Padding(18, 3, 3, 3);
            grpUserPerm.Size = new System.Drawing.Size(483, 136);
            grpUserPerm.TabIndex = 0;
            grpUserPerm.TabStop = false;
            grpUserPerm.Text = "用户权限";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(chkPopMsgWin, 0, 1);
            tableLayoutPanel1.Controls.Add(chkLmtCancel, 0, 0);
            tableLayoutPanel1.Controls.Add(cmbLimitRegion, 1, 3);
            tableLayoutPanel1.Controls.Add(chkHide, 0, 2);
            tableLayoutPanel1.Controls.Add(label5, 0, 3);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(18, 17);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(462, 116);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // chkPopMsgWin
            // 
            chkPopMsgWin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkPopMsgWin.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chkPopMsgWin, 2);
            chkPopMsgWin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            chkPopMsgWin.Location = new System.Drawing.Point(3, 30);
            chkPopMsgWin.Name = "chkPopMsgWin";
            chkPopMsgWin.Size = new System.Drawing.Size(219, 21);
            chkPopMsgWin.TabIndex = 1;
            chkPopMsgWin.Text = "当用户无权限范围时，弹出提示窗口";
            chkPopMsgWin.UseVisualStyleBackColor = true;
            // 
            // chkLmtCancel
            // 
            chkLmtCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkLmtCancel.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chkLmtCancel, 2);
            chkLmtCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            chkLmtCancel.Location = new System.Drawing.Point(3, 3);
            chkLmtCancel.Name = "chkLmtCancel";
            chkLmtCancel.Size = new System.Drawing.Size(171, 21);
            chkLmtCancel.TabIndex = 1;
            chkLmtCancel.Text = "操作完成后将使用权限取消";
            chkLmtCancel.UseVisualStyleBackColor = true;
            // 
            // cmbLimitRegion
            // 
            cmbLimitRegion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cmbLimitRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLimitRegion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cmbLimitRegion.FormattingEnabled = true;
            cmbLimitRegion.Location = new System.Drawing.Point(127, 86);
            cmbLimitRegion.Name = "cmbLimitRegion";
            cmbLimitRegion.Size = new System.Drawing.Size(156, 24);
            cmbLimitRegion.TabIndex = 5;
            // 
            // chkHide
            // 
            chkHide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkHide.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chkHide, 2);
            chkHide.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            chkHide.Location = new System.Drawing.Point(3, 58);
            chkHide.Name = "chkHide";
            chkHide.Size = new System.Drawing.Size(207, 21);
            chkHide.TabIndex = 1;
            chkHide.Text = "当用户无权限范围时，隐藏该元件";
            chkHide.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label5.Location = new System.Drawing.Point(20, 89);
            label5.Margin = new System.Windows.Forms.Padding(20, 6, 0, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(104, 17);
            label5.TabIndex = 4;
            label5.Text = "所需用户权限范围";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SecurityPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ScurityPnl);
            Name = "SecurityPanel";
            Size = new System.Drawing.Size(489, 545);
            Load += SecurityPanel_Load;
            ScurityPnl.ResumeLayout(false);
            grpEnabled.ResumeLayout(false);
            tlpEnabled.ResumeLayout(false);
            tlpEnabled.PerformLayout();
            pnlEnabled.ResumeLayout(false);
            pnlEnabled.PerformLayout();
            grpConfirmDelay.ResumeLayout(false);
            tlpConfirm.ResumeLayout(false);
            tlpConfirm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudDelayTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWaitTime).EndInit();
            grpDisplay.ResumeLayout(false);
            tlpShown.ResumeLayout(false);
            tlpShown.PerformLayout();
            pnlVerity.ResumeLayout(false);
            pnlVerity.PerformLayout();
            grpUserPerm.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel ScurityPnl;
        private System.Windows.Forms.GroupBox grpConfirmDelay;
        private System.Windows.Forms.Label lblWaitTime;
        private System.Windows.Forms.CheckBox chkConfirm;
        private System.Windows.Forms.GroupBox grpDisplay;
        private System.Windows.Forms.CheckBox chkVerifyShown;
        private System.Windows.Forms.GroupBox grpEnabled;
        private System.Windows.Forms.GroupBox grpUserPerm;
        private System.Windows.Forms.ComboBox cmbLimitRegion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlVerity;
        private GeneralAddrPanel dvShown;
        private System.Windows.Forms.ComboBox cmbStateShown;
        private System.Windows.Forms.Label lblStateShown;
        private System.Windows.Forms.ComboBox cmbVerifyFailed;
        private System.Windows.Forms.Label lblVerifyFailed;
        private System.Windows.Forms.Panel pnlEnabled;
        private GeneralAddrPanel dvEnabled;
        private System.Windows.Forms.ComboBox cmbStateEnabled;
        private System.Windows.Forms.Label lblStateEnabled;
        private System.Windows.Forms.CheckBox chkVerifyEnabled;
        private System.Windows.Forms.NumericUpDown nudWaitTime;
        private System.Windows.Forms.CheckBox chkLmtCancel;
        private System.Windows.Forms.NumericUpDown nudDelayTime;
        private System.Windows.Forms.CheckBox chkKeyDelay;
        private System.Windows.Forms.Label lblDelayTime;
        private System.Windows.Forms.CheckBox chkPopMsgWin;
        private System.Windows.Forms.CheckBox chkHide;
        private System.Windows.Forms.TableLayoutPanel tlpConfirm;
        private System.Windows.Forms.TableLayoutPanel tlpShown;
        private System.Windows.Forms.TableLayoutPanel tlpEnabled;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        public enum DisPlayMode
        {
            /// <summary>
            /// 不显示
            /// </summary>
            隐藏 = 1,
        }

        public enum UseState
        {
            /// <summary>
            /// 不显示
            /// </summary>
            ON = 0,

            /// <summary>
            /// 灰化
            /// </summary>
            OFF = 1,
        }

        public bool HideConfirmTime { get; set; }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("显示操作确认模块")]
        public bool ConfirmDelayUsed
        {
            get { return confirmDelayUsed; }
            set
            {
                grpConfirmDelay.Visible = value;
                confirmDelayUsed = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("显示显示控制模块")]
        public bool ShownControlUsed
        {
            get { return shownControlUsed; }
            set
            {
                grpDisplay.Visible = value;
                shownControlUsed = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("显示使能控制模块")]
        public bool EnabledControlUsed
        {
            get { return enabledControlUsed; }
            set
            {
                grpEnabled.Visible = value;
                enabledControlUsed = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("显示用户权限模块")]
        public bool UserPermUsed
        {
            get { return userPermUsed; }
            set
            {
                grpUserPerm.Visible = value;
                userPermUsed = value;
            }
        }

        private bool confirmDelayUsed = true;
        private bool shownControlUsed = true;
        private bool enabledControlUsed = true;
        private bool userPermUsed = true;

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("是否显示操作前确认")]
        public bool IsComfirm
        {
            get { return isConfirm; }
            set
            {
                chkConfirm.Visible = value;
                isConfirm = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("是否显示按键延时")]
        public bool IskeyDelay
        {
            get { return iskeyDelay; }
            set
            {
                chkKeyDelay.Visible = value;
                iskeyDelay = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("是否显示弹出窗口选项")]
        public bool IsPopwin
        {
            get { return isPopwin; }
            set
            {
                chkLmtCancel.Visible = value;
                chkPopMsgWin.Visible = value;
                isPopwin = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("是否显示当用户无权限范围时，隐藏该元件;")]
        public bool IsChkHide
        {
            get { return isChkHide; }
            set { isChkHide = value; }
        }

        private bool isConfirm = true;
        private bool iskeyDelay = true;
        private bool isPopwin = true;
        private bool isChkHide = true;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public SecurityPanel()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            BindingDataSource();

            Load += SecurityPanel_Load;
            chkConfirm.CheckedChanged += ChkConfirm_CheckedChanged;
            chkKeyDelay.CheckedChanged += ChkKeyDelay_CheckedChange;
            chkVerifyShown.CheckedChanged += ChkVerifyShown_CheckedChanged;
            chkVerifyEnabled.CheckedChanged += ChkVerifyEnabled_CheckedChanged;
            chkPopMsgWin.CheckedChanged += ChkPopMsgWin_CheckedChanged;
            chkHide.CheckedChanged += ChkHide_CheckedChanged;
            cmbLimitRegion.DrawItem += CmbLimitRegion_DrawItem;

            grpConfirmDelay.Paint += new PaintEventHandler((object sender, PaintEventArgs e) =>
            {
                Core.Tool.GrpHelper.Paint(grpConfirmDelay, 0);
            });
            grpDisplay.Paint += new PaintEventHandler((object sender, PaintEventArgs e) =>
            {
                Core.Tool.GrpHelper.Paint(grpDisplay, 0);
            });
            grpEnabled.Paint += new PaintEventHandler((object sender, PaintEventArgs e) =>
            {
                Core.Tool.GrpHelper.Paint(grpEnabled, 0);
            });
            grpUserPerm.Paint += new PaintEventHandler((object sender, PaintEventArgs e) =>
            {
                Core.Tool.GrpHelper.Paint(grpUserPerm, 0);
            });
        }

        private void BindingDataSource()
        {
            cmbVerifyFailed.DataSource = LanguageHelper.Ins.GetValuesFromStringArray(Enum.GetValues(typeof(DisPlayMode)));
            cmbStateEnabled.DataSource = Enum.GetValues(typeof(UseState));
            cmbStateShown.DataSource = Enum.GetValues(typeof(UseState));
            cmbLimitRegion.DataSource = Enumerable.Range(0, 31).ToList();
        }
        /// <summary>
        /// 设置实体数据
        /// </summary>
        /// <param name="secureUnit"></param>
        public void SetSecureProperty(Project.Secure.SecureUnit secureUnit)
        {
            chkConfirm.Checked = secureUnit.IsOperatecfm;
            if (chkConfirm.Checked)
                ChkConfirm_CheckedChanged(chkConfirm, EventArgs.Empty);

            if (secureUnit.WaitTime < nudWaitTime.Minimum)
                nudWaitTime.Value = nudWaitTime.Minimum;
            else if (secureUnit.WaitTime > nudWaitTime.Maximum)
                nudWaitTime.Value = nudWaitTime.Maximum;
            else
                nudWaitTime.Value = secureUnit.WaitTime;

            chkKeyDelay.Checked = secureUnit.IsKeydelay;
            if (chkKeyDelay.Checked)
                ChkKeyDelay_CheckedChange(chkKeyDelay, EventArgs.Empty);

            if (secureUnit.DelayTime < nudDelayTime.Minimum)
                nudDelayTime.Value = nudDelayTime.Minimum;
            else if (secureUnit.DelayTime > nudDelayTime.Maximum)
                nudDelayTime.Value = nudDelayTime.Maximum;
            else
                nudDelayTime.Value = secureUnit.DelayTime;

            chkVerifyShown.Checked = secureUnit.IsShowVerity;
            if (chkVerifyShown.Checked)
                ChkVerifyShown_CheckedChanged(chkVerifyShown, EventArgs.Empty);

            if (secureUnit.DisPlayMode > 0 && Enum.IsDefined(typeof(DisPlayMode), secureUnit.DisPlayMode))
            {
                var str = LanguageHelper.Ins.GetValueFromText(((DisPlayMode)secureUnit.DisPlayMode).ToString());
                cmbVerifyFailed.Text = str;
            }
            else
            {
                var enmArray = LanguageHelper.Ins.GetValuesFromStringArray(Enum.GetValues(typeof(DisPlayMode)));
                var enmlst = new List<string>();
                foreach (string s in enmArray)
                {
                    enmlst.Add(s);
                }
                cmbVerifyFailed.Text = enmlst[0];

            }
            if (dvShown.InitialAddrPanel())
                dvShown.SetAddr(secureUnit.ShowVID, null, 0);

            if (secureUnit.ShowVIDState > 0 && secureUnit.ShowVIDState < cmbStateShown.Items.Count)
                cmbStateShown.SelectedIndex = secureUnit.ShowVIDState;

            chkVerifyEnabled.Checked = secureUnit.IsEnableVerity;
            if (chkVerifyEnabled.Checked)
                ChkVerifyEnabled_CheckedChanged(chkVerifyEnabled, EventArgs.Empty);

            if (dvEnabled.InitialAddrPanel())
                dvEnabled.SetAddr(secureUnit.EnableVID, null, 0);

            if (secureUnit.EnableVIDState > 0 && secureUnit.EnableVIDState < cmbStateEnabled.Items.Count)
                cmbStateEnabled.SelectedIndex = secureUnit.EnableVIDState;

            chkLmtCancel.Checked = isPopwin && secureUnit.QuitLimit;
            chkPopMsgWin.Checked = isPopwin && secureUnit.IsPopwin;

            chkHide.Checked = secureUnit.IsHideElement;

            if (secureUnit.LimitRegion > 0 && secureUnit.LimitRegion < cmbLimitRegion.Items.Count)
                cmbLimitRegion.SelectedIndex = secureUnit.LimitRegion;

            if (cmbLimitRegion.SelectedIndex > 0 && isPopwin)
                chkPopMsgWin.Checked = secureUnit.Mode == 0;

            cmbLimitRegion.SelectedIndexChanged += CmbLimitRegion_SelectedIndexChanged;
            CmbLimitRegion_SelectedIndexChanged(cmbLimitRegion, EventArgs.Empty);
        }

        public void GetSecureProperty(Project.Secure.SecureUnit secureUnit, string ctrlname)
        {
            secureUnit.IsOperatecfm = confirmDelayUsed && chkConfirm.Checked;
            secureUnit.WaitTime = secureUnit.IsOperatecfm ? (int)nudWaitTime.Value : 1;
            secureUnit.IsKeydelay = confirmDelayUsed && chkKeyDelay.Checked;
            secureUnit.DelayTime = secureUnit.IsKeydelay ? (int)nudDelayTime.Value : 1;

            secureUnit.IsShowVerity = shownControlUsed && chkVerifyShown.Checked;
            DisPlayMode disPlayMode;
            if (secureUnit.IsShowVerity && Enum.TryParse<DisPlayMode>(cmbVerifyFailed.Text, out disPlayMode))
            {
                secureUnit.DisPlayMode = (int)disPlayMode;
            }
            else
            {
                secureUnit.DisPlayMode = 1;
            }

            if (secureUnit.IsShowVerity)
            {
                if (dvShown.OnOK(ctrlname,HMIApp.Ins.CurObvitec.ObvitecId))
                {
                    secureUnit.ShowVID = dvShown.GetAddr();
                }
            }
            else
            {
                secureUnit.ShowVID.Clear();
            }

            secureUnit.ShowVIDState = cmbStateShown.SelectedIndex;

            secureUnit.IsEnableVerity = enabledControlUsed && chkVerifyEnabled.Checked;

            if (secureUnit.IsEnableVerity)
            {
                if (dvEnabled.OnOK(ctrlname,HMIApp.Ins.CurObvitec.ObvitecId))
                {
                    secureUnit.EnableVID = dvEnabled.GetAddr();
                }
            }
            else
                secureUnit.EnableVID.Clear();

            secureUnit.EnableVIDState = cmbStateEnabled.SelectedIndex;

            secureUnit.QuitLimit = chkLmtCancel.Checked;

            secureUnit.IsPopwin = chkPopMsgWin.Checked;

            secureUnit.IsHideElement = chkHide.Checked;

            secureUnit.Mode = chkPopMsgWin.Checked ? 0 : 1;

            secureUnit.LimitRegion = cmbLimitRegion.SelectedIndex;
        }

        public void SetConfirmVisible(bool value)
        {
            chkConfirm.Visible = value;
            lblWaitTime.Visible = chkConfirm.Checked & value;
            nudWaitTime.Visible = chkConfirm.Checked & value;
            tlpConfirm.RowStyles[0].Height = value ? chkKeyDelay.Visible ? 29 : 58 : 0;
            if (!value & chkConfirm.Checked)
            {
                chkConfirm.Checked = false;
            }
        }
        #region private function
        private void SecurityPanel_Load(object sender, EventArgs e)
        {
            grpConfirmDelay.Visible = confirmDelayUsed;
            if (confirmDelayUsed)
            {
                if (isConfirm && !iskeyDelay)
                {
                    tlpConfirm.RowStyles[0].Height = 58;
                    tlpConfirm.RowStyles[1].Height = 0;
                }
                else if (!isConfirm && iskeyDelay)
                {
                    tlpConfirm.RowStyles[1].Height = 58;
                    tlpConfirm.RowStyles[0].Height = 0;
                }
            }
            grpDisplay.Visible = shownControlUsed;
            grpEnabled.Visible = enabledControlUsed;
            grpUserPerm.Visible = userPermUsed;
            chkLmtCancel.Visible = isPopwin;
            chkPopMsgWin.Visible = isPopwin;
        }
        private void ChkConfirm_CheckedChanged(object sender, EventArgs e)
        {
            lblWaitTime.Visible = chkConfirm.Checked;
            nudWaitTime.Visible = chkConfirm.Checked;
            //界面只存在‘操作前确认’和‘按键延时’一种
            if (chkConfirm.Checked && chkKeyDelay.Checked)
            {
                chkKeyDelay.Checked = false;
            }
        }

        private void ChkKeyDelay_CheckedChange(object sender, EventArgs e)
        {
            lblDelayTime.Visible = chkKeyDelay.Checked;
            nudDelayTime.Visible = chkKeyDelay.Checked;
            //界面只存在‘操作前确认’和‘按键延时’一种
            if (chkKeyDelay.Checked && chkConfirm.Checked)
            {
                chkConfirm.Checked = false;
            }
        }

        private void ChkVerifyShown_CheckedChanged(object sender, EventArgs e)
        {
            lblVerifyFailed.Visible = chkVerifyShown.Checked;
            cmbVerifyFailed.Visible = chkVerifyShown.Checked;
            pnlVerity.Visible = chkVerifyShown.Checked;
        }

        private void ChkVerifyEnabled_CheckedChanged(object sender, EventArgs e)
        {
            pnlEnabled.Visible = chkVerifyEnabled.Checked;
        }

        private void ChkPopMsgWin_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHide.Checked == chkPopMsgWin.Checked && chkHide.Enabled)
            {
                chkHide.Checked = !chkHide.Checked;
            }
        }

        private void ChkHide_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPopMsgWin.Checked == chkHide.Checked && chkPopMsgWin.Enabled)
            {
                chkPopMsgWin.Checked = !chkPopMsgWin.Checked;
            }
        }

        private void CmbLimitRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbLimitRegion.SelectedIndex < 0 || cmbLimitRegion.SelectedIndex >= cmbLimitRegion.Items.Count)
                return;

            chkLmtCancel.Enabled = cmbLimitRegion.SelectedIndex > 0;
            chkPopMsgWin.Enabled = cmbLimitRegion.SelectedIndex > 0;

            if (cmbLimitRegion.SelectedIndex > 0)
            {
                if (chkPopMsgWin.Visible && !chkPopMsgWin.Checked && !chkHide.Checked)
                {
                    chkPopMsgWin.Checked = true;
                }

                chkHide.Checked = !chkPopMsgWin.Checked;
            }
            else if (cmbLimitRegion.SelectedIndex == 0)
            {
                chkPopMsgWin.Checked = false;
                chkHide.Checked = false;
            }
            chkHide.Enabled = cmbLimitRegion.SelectedIndex > 0 && isPopwin;
        }

        private void CmbLimitRegion_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;

            Brush drawBrush = SystemBrushes.WindowText;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                drawBrush = SystemBrushes.HighlightText;
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
            }

            e.Graphics.DrawString(e.Index == 0 ? LanguageHelper.Ins.GetValueFromText("无") : LanguageHelper.Ins.GetValueFromText("权限") + string.Format("{0}", e.Index), e.Font, drawBrush, e.Bounds);
        }
        #endregion private function
    }
}
