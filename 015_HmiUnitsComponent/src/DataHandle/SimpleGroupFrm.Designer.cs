// The designer file of this form was lost: this one holds just the controls its code uses, in a plain layout.
namespace Hmi.Units.Component.DataHandle
{
    partial class SimpleGroupFrm
    {
        private System.Windows.Forms.DataGridView dgvSimpleGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn clGroupText;
        private System.Windows.Forms.DataGridViewTextBoxColumn clGroupValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSymbol;

        private void InitializeComponent()
        {
            this.dgvSimpleGroup = new System.Windows.Forms.DataGridView();
            this.clGroupText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clGroupValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clGroupText.Name = "clGroupText";
            this.clGroupText.HeaderText = "文本值";
            this.clGroupValue.Name = "clGroupValue";
            this.clGroupValue.HeaderText = "组值";
            this.clSymbol.Name = "clSymbol";
            this.clSymbol.HeaderText = "符号";
            this.dgvSimpleGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.clGroupText, this.clGroupValue, this.clSymbol });
            this.dgvSimpleGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSimpleGroup.Name = "dgvSimpleGroup";
            this.dgvSimpleGroup.AllowUserToAddRows = false;
            this.dgvSimpleGroup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SimpleGroups_CellClick);
            this.dgvSimpleGroup.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.SimpleGroups_CellBeginEdit);
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.dgvSimpleGroup);
            this.Controls.SetChildIndex(this.dgvSimpleGroup, 0);
            this.Name = "SimpleGroupFrm";
            this.Text = "采样组";
        }
    }
}
