using System.Windows.Forms;
using Hmi.Project.Enums;

namespace Hmi.Units.CommUI.SettingForms.SetAddress
{
    partial class IndirectAddrInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.grpDataType = new System.Windows.Forms.GroupBox();
            this.tlpDataType = new System.Windows.Forms.TableLayoutPanel();
            this.lblBLv = new System.Windows.Forms.Label();
            this.txtBLv = new System.Windows.Forms.TextBox();
            this.grpAddress = new System.Windows.Forms.GroupBox();
            this.dvIndirect = new Hmi.UI.GeneralAddrPanel();
            this.tlpBase.SuspendLayout();
            this.grpDataType.SuspendLayout();
            this.tlpDataType.SuspendLayout();
            this.grpAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.BackColor = System.Drawing.SystemColors.Window;
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.grpDataType, 1, 1);
            this.tlpBase.Controls.Add(this.grpAddress, 1, 0);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(485, 171);
            this.tlpBase.TabIndex = 1;
            // 
            // grpDataType
            // 
            this.grpDataType.Controls.Add(this.tlpDataType);
            this.grpDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDataType.Location = new System.Drawing.Point(8, 109);
            this.grpDataType.Name = "grpDataType";
            this.grpDataType.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpDataType.Size = new System.Drawing.Size(469, 59);
            this.grpDataType.TabIndex = 1;
            this.grpDataType.TabStop = false;
            this.grpDataType.Text = "数据";
            this.grpDataType.Visible = false;
            // 
            // tlpDataType
            // 
            this.tlpDataType.ColumnCount = 2;
            this.tlpDataType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpDataType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataType.Controls.Add(this.lblBLv, 0, 0);
            this.tlpDataType.Controls.Add(this.txtBLv, 1, 0);
            this.tlpDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDataType.Location = new System.Drawing.Point(10, 17);
            this.tlpDataType.Name = "tlpDataType";
            this.tlpDataType.RowCount = 1;
            this.tlpDataType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataType.Size = new System.Drawing.Size(456, 39);
            this.tlpDataType.TabIndex = 0;
            this.tlpDataType.Visible = false;
            // 
            // lblBLv
            // 
            this.lblBLv.AutoSize = true;
            this.lblBLv.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBLv.Location = new System.Drawing.Point(3, 9);
            this.lblBLv.Margin = new System.Windows.Forms.Padding(3, 9, 0, 0);
            this.lblBLv.Name = "lblBLv";
            this.lblBLv.Size = new System.Drawing.Size(56, 17);
            this.lblBLv.TabIndex = 3;
            this.lblBLv.Text = "倍      率";
            // 
            // txtBLv
            // 
            this.txtBLv.Location = new System.Drawing.Point(62, 7);
            this.txtBLv.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.txtBLv.Name = "txtBLv";
            this.txtBLv.Size = new System.Drawing.Size(64, 21);
            this.txtBLv.TabIndex = 4;
            this.txtBLv.Text = "1";
            this.txtBLv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grpAddress
            // 
            this.grpAddress.Controls.Add(this.dvIndirect);
            this.grpAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAddress.Location = new System.Drawing.Point(8, 0);
            this.grpAddress.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Padding = new System.Windows.Forms.Padding(10, 3, 3, 6);
            this.grpAddress.Size = new System.Drawing.Size(469, 103);
            this.grpAddress.TabIndex = 0;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "地址";
            // 
            // dvIndirect
            // 
            this.dvIndirect.DataTypeAttributes = "";
            this.dvIndirect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvIndirect.IsAllowIndirect = false;
            this.dvIndirect.IsAllowUseLabel = false;
            this.dvIndirect.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvIndirect.Location = new System.Drawing.Point(10, 17);
            this.dvIndirect.Name = "dvIndirect";
            this.dvIndirect.OffsetVarInfo = null;
            this.dvIndirect.Size = new System.Drawing.Size(456, 80);
            this.dvIndirect.TabIndex = 0;
            // 
            // IndirectAddrInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(485, 211);
            this.Controls.Add(this.tlpBase);
            this.Name = "IndirectAddrInfo";
            this.Text = "寄存器设置";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.grpDataType.ResumeLayout(false);
            this.tlpDataType.ResumeLayout(false);
            this.tlpDataType.PerformLayout();
            this.grpAddress.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.GroupBox grpDataType;
        private System.Windows.Forms.GroupBox grpAddress;
        private System.Windows.Forms.TableLayoutPanel tlpDataType;
        private System.Windows.Forms.Label lblBLv;
        private System.Windows.Forms.TextBox txtBLv;
        private Hmi.UI.GeneralAddrPanel dvIndirect;
    }
}
