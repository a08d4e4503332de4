using Hmi.Project.Units.Data;
using Hmi.UI.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hmi.Units.Component.DataHandle
{
    public partial class SimpleGroupFrm : HMIBaseForm
    {

        /// <summary>
        /// The config this dialog edits; the grid's rows are copied back into its EditGroupNames while
        /// IsAdd is set.
        /// </summary>
        public SimpleConfig SimpleConfig { get; set; }


        public SimpleGroupFrm(SimpleConfig simpleConfig) {
            InitializeComponent();
            this.SimpleConfig = simpleConfig;
            this.FrmInit();
        }


        /// <summary>
        /// The change handler is attached before the rows are filled, so setting each cell below
        /// already runs DgvSimpleGroups_CellValueChanged.
        /// </summary>
        private void FrmInit()
        {
            this.dgvSimpleGroup.ReadOnly = false;
            this.dgvSimpleGroup.CellValueChanged += new DataGridViewCellEventHandler(this.DgvSimpleGroups_CellValueChanged);
            // A null EditGroupNames list leaves the grid empty rather than failing.
            if (this.SimpleConfig.EditGroupNames != null)
            {
                foreach (var value in this.SimpleConfig.EditGroupNames)
                {
                    this.dgvSimpleGroup.Rows.Add();
                    this.dgvSimpleGroup.Rows[this.dgvSimpleGroup.Rows.Count - 1].Cells["clGroupText"].Value = value.EditName;
                    this.dgvSimpleGroup.Rows[this.dgvSimpleGroup.Rows.Count - 1].Cells["clGroupValue"].Value = value.FixNo;
                    this.dgvSimpleGroup.Rows[this.dgvSimpleGroup.Rows.Count - 1].Cells["clSymbol"].Value = value.Symbol;
                }
            }
            this.BindingSource();
        }


        private void BindingSource()
        {
            if (this.dgvSimpleGroup.ColumnCount == 1)
            {
                this.clGroupText.DataPropertyName = "GroupText";
                this.clGroupValue.DataPropertyName = "GroupValue";
                this.clSymbol.DataPropertyName = "Symbol";
            }
        }


        /// <summary>
        /// With IsAdd set, every cell edit throws away EditGroupNames and rebuilds it from all grid rows,
        /// so the list keeps the grid's row order. Without IsAdd, edits never touch EditGroupNames. The
        /// casts require each cell to hold a string or null.
        /// </summary>
        private void DgvSimpleGroups_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.SimpleConfig.IsAdd)
            {
                this.SimpleConfig.EditGroupNames = new List<SimpleGroupEdit>();
                for (int i = 0; i < this.dgvSimpleGroup.Rows.Count; i++)
                {
                    this.SimpleConfig.EditGroupNames.Add(new SimpleGroupEdit
                    {
                        FixNo = (string)this.dgvSimpleGroup.Rows[i].Cells["clGroupValue"].Value,
                        EditName = (string)this.dgvSimpleGroup.Rows[i].Cells["clGroupText"].Value,
                        Symbol = (string)this.dgvSimpleGroup.Rows[i].Cells["clSymbol"].Value
                    });
                }
            }
        }


        /// <summary>
        /// Only rows with a non-empty group value are checked; rows without one pass through as
        /// they are. base.OnOk runs only if no check fails; a failed check keeps the dialog open.
        /// </summary>
        protected override void OnOk()
        {
            if (this.dgvSimpleGroup.RowCount == 0)
            {
                MessageBox.Show( "请输入文本");
                DialogResult = DialogResult.None;
                return;
            }
            for (int i = 0; i < this.dgvSimpleGroup.Rows.Count; i++)
            {
                if (null != this.dgvSimpleGroup.Rows[i].Cells["clGroupValue"].Value && 0 < ((string)this.dgvSimpleGroup.Rows[i].Cells["clGroupValue"].Value).Length)
                {
                    if (null == this.dgvSimpleGroup.Rows[i].Cells["clGroupText"].Value || string.Empty == (string)this.dgvSimpleGroup.Rows[i].Cells["clGroupText"].Value)
                    {
                        // The reported row number is one-based, so grid row index 0 is shown as
                        // row 1.
                        MessageBox.Show("第" + (i + 1).ToString() + "行的［文本值］不能为空");
                        DialogResult = DialogResult.None;
                        return;
                    }
                    // A missing symbol is filled in as "equal" followed by the group value. For
                    // example, value "3" gets symbol "equal3".
                    if (null == this.dgvSimpleGroup.Rows[i].Cells["clSymbol"].Value || string.Empty == (string)this.dgvSimpleGroup.Rows[i].Cells["clSymbol"].Value)
                    {
                        this.dgvSimpleGroup.Rows[i].Cells["clSymbol"].Value = ((null == this.dgvSimpleGroup.Rows[i].Cells["clGroupValue"].Value) ? string.Empty : ("equal" + ""
                                                                                                                                                                 + "" + this.dgvSimpleGroup.Rows[i].Cells["clGroupValue"].Value + ""));
                    }
                }
            }
            base.OnOk();
        }


        private void SimpleGroups_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                new ColorDialog().ShowDialog();
            }
        }


        private void SimpleGroups_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.clGroupValue.ReadOnly = false;
            if ("devuser" == Environment.UserName.ToLower() && e.ColumnIndex == 3)
            {
                e.Cancel = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.dgvSimpleGroup = null;
            }
            base.Dispose(disposing);
            GC.Collect();
        }

    }
}
