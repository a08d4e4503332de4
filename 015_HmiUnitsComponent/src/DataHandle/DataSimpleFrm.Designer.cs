// The designer file of this form was lost: this one holds just the controls its code uses, in a plain layout.
namespace Hmi.Units.Component.DataHandle
{
    partial class DataSimpleFrm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowButtons;
        private System.Windows.Forms.ComboBox cmbSimpleGroup;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnAddVar;
        private System.Windows.Forms.Button btnInsertVar;
        private System.Windows.Forms.Button btnModifyVar;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.DataGridView SimpleInfodgv;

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
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbSimpleGroup = new System.Windows.Forms.ComboBox();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnAddVar = new System.Windows.Forms.Button();
            this.btnInsertVar = new System.Windows.Forms.Button();
            this.btnModifyVar = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.SimpleInfodgv = new System.Windows.Forms.DataGridView();
            this.flowButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowButtons.AutoSize = true;
            this.flowButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmbSimpleGroup, this.btnAddGroup, this.btnAddVar, this.btnInsertVar, this.btnModifyVar, this.btnDel });
            this.cmbSimpleGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSimpleGroup.Name = "cmbSimpleGroup";
            this.cmbSimpleGroup.Width = 160;
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Text = "新增组";
            this.btnAddVar.Name = "btnAddVar";
            this.btnAddVar.Text = "添加";
            this.btnInsertVar.Name = "btnInsertVar";
            this.btnInsertVar.Text = "插入";
            this.btnModifyVar.Name = "btnModifyVar";
            this.btnModifyVar.Text = "修改";
            this.btnDel.Name = "btnDel";
            this.btnDel.Text = "删除";
            this.SimpleInfodgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SimpleInfodgv.Name = "SimpleInfodgv";
            this.SimpleInfodgv.ReadOnly = true;
            this.SimpleInfodgv.AllowUserToAddRows = false;
            this.SimpleInfodgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SimpleInfodgv.ColumnCount = 4;
            this.SimpleInfodgv.Columns[0].HeaderText = "组号";
            this.SimpleInfodgv.Columns[1].HeaderText = "描述";
            this.SimpleInfodgv.Columns[2].HeaderText = "采样方式";
            this.SimpleInfodgv.Columns[3].HeaderText = "通道数";
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.SimpleInfodgv);
            this.Controls.Add(this.flowButtons);
            this.Name = "DataSimpleFrm";
            this.Text = "数据采样";
        }
    }
}
