using System.Windows.Forms;
using System.Drawing;
namespace Hmi.Units.Component.BaseCtrl.FunctionDomain
{
    partial class BindFuncPanel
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
            this.tlpBindFunc = new System.Windows.Forms.TableLayoutPanel();
            this.lblAction = new System.Windows.Forms.Label();
            this.cmbAction = new System.Windows.Forms.ComboBox();
            this.lstFunc = new System.Windows.Forms.ListBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tlpBindFunc.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBindFunc
            // 
            this.tlpBindFunc.ColumnCount = 3;
            this.tlpBindFunc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpBindFunc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tlpBindFunc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBindFunc.Controls.Add(this.lblAction, 0, 0);
            this.tlpBindFunc.Controls.Add(this.cmbAction, 1, 0);
            this.tlpBindFunc.Controls.Add(this.lstFunc, 0, 1);
            this.tlpBindFunc.Controls.Add(this.btnDown, 2, 4);
            this.tlpBindFunc.Controls.Add(this.btnUp, 2, 3);
            this.tlpBindFunc.Controls.Add(this.btnDel, 2, 2);
            this.tlpBindFunc.Controls.Add(this.btnAdd, 2, 1);
            this.tlpBindFunc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBindFunc.Location = new System.Drawing.Point(0, 0);
            this.tlpBindFunc.Name = "tlpBindFunc";
            this.tlpBindFunc.RowCount = 5;
            this.tlpBindFunc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpBindFunc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpBindFunc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpBindFunc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpBindFunc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBindFunc.Size = new System.Drawing.Size(290, 314);
            this.tlpBindFunc.TabIndex = 0;
            // 
            // lblAction
            // 
            this.lblAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(3, 9);
            this.lblAction.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(56, 17);
            this.lblAction.TabIndex = 0;
            this.lblAction.Text = "按键动作";
            // 
            // cmbAction
            // 
            this.cmbAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAction.FormattingEnabled = true;
            this.cmbAction.Items.AddRange(new object[] {
            "按下时",
            "释放时"});
            this.cmbAction.Location = new System.Drawing.Point(62, 7);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(139, 25);
            this.cmbAction.TabIndex = 1;
            // 
            // lstFunc
            // 
            this.tlpBindFunc.SetColumnSpan(this.lstFunc, 2);
            this.lstFunc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFunc.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstFunc.FormattingEnabled = true;
            this.lstFunc.ItemHeight = 20;
            this.lstFunc.Location = new System.Drawing.Point(6, 38);
            this.lstFunc.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lstFunc.Name = "lstFunc";
            this.tlpBindFunc.SetRowSpan(this.lstFunc, 4);
            this.lstFunc.Size = new System.Drawing.Size(195, 273);
            this.lstFunc.TabIndex = 2;
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(207, 189);
            this.btnDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 27);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "下   移";
            this.btnDown.UseVisualStyleBackColor = true;
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(207, 139);
            this.btnUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 27);
            this.btnUp.TabIndex = 5;
            this.btnUp.Text = "上   移";
            this.btnUp.UseVisualStyleBackColor = true;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(207, 88);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(80, 27);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "删   除";
            this.btnDel.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(207, 38);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 27);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添   加";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // BindFuncPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpBindFunc);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "BindFuncPanel";
            this.Size = new System.Drawing.Size(290, 314);
            this.tlpBindFunc.ResumeLayout(false);
            this.tlpBindFunc.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Collections.Generic.List<System.ComponentModel.BindingList<Component.FunctionDomain.FunctionCallFunc>> functionCallFuncs;
        private TableLayoutPanel tlpBindFunc;
        private Label lblAction;
        private ComboBox cmbAction;
        private ListBox lstFunc;
        private Button btnDown;
        private Button btnUp;
        private Button btnDel;
        private Button btnAdd;
    }
}
