using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Var;
using Hmi.UI.Forms;

namespace Hmi.Units.CommUI.SettingForms.SetAddress.LabelForm
{
    /// <summary>
    /// The project's labels (named addresses): the user labels, which are added, removed, exported
    /// to Excel and imported from it (DataVarLabelExport), and the system labels, read only. Opened
    /// from SetAddressInfo it picks a label; opened from the project tree it only manages them.
    /// </summary>
    public class VarLabelStore : HMIBaseForm
    {
        private readonly bool manageOnly;
        private readonly List<int> limitDataTypes;
        private readonly RadioButton rdoUser;
        private readonly RadioButton rdoSys;
        private readonly DataGridView dgvLabels;
        private readonly TextBox txtName;
        private readonly TextBox txtDesc;
        private readonly FlowLayoutPanel userButtons;
        private List<DataVarLabel> shown = new List<DataVarLabel>();

        /// <summary>The label chosen when the dialog closed with OK.</summary>
        public DataVarLabel SelectedLabel { get; private set; }

        /// <summary>Whether the chosen label is a user (USER) or system (Sys) one.</summary>
        public LabelUsedType LabelUsed { get; private set; }

        /// <summary>Picks a label whose data type is one of limitDataTypes (all when empty), starting at user label index.</summary>
        public VarLabelStore(List<int> limitDataTypes, int index) : this(false, limitDataTypes)
        {
            LoadLabels();
            if (index >= 0 && index < dgvLabels.Rows.Count)
                dgvLabels.CurrentCell = dgvLabels.Rows[index].Cells[0];
        }

        /// <summary>Manages the labels (from the project tree).</summary>
        public VarLabelStore(bool manageOnly) : this(manageOnly, null)
        {
            LoadLabels();
        }

        private VarLabelStore(bool manageOnly, List<int> limitDataTypes)
        {
            this.manageOnly = manageOnly;
            this.limitDataTypes = limitDataTypes ?? new List<int>();
            Text = "标签库";
            Size = new Size(720, 480);
            var tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            var kinds = new FlowLayoutPanel { Dock = DockStyle.Fill };
            rdoUser = new RadioButton { Text = "用户标签", AutoSize = true, Checked = true };
            rdoSys = new RadioButton { Text = "系统标签", AutoSize = true };
            kinds.Controls.AddRange(new Control[] { rdoUser, rdoSys });
            dgvLabels = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            dgvLabels.Columns.Add("colName", "名称");
            dgvLabels.Columns.Add("colAddr", "地址");
            dgvLabels.Columns.Add("colType", "数据类型");
            dgvLabels.Columns.Add("colDesc", "描述");
            userButtons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            txtName = new TextBox { Width = 110 };
            txtDesc = new TextBox { Width = 130 };
            var btnAdd = new Button { Text = "新增", AutoSize = true };
            var btnDelete = new Button { Text = "删除", AutoSize = true };
            var btnExport = new Button { Text = "导出", AutoSize = true };
            var btnImport = new Button { Text = "导入", AutoSize = true };
            userButtons.Controls.AddRange(new Control[] { new Label { Text = "名称", AutoSize = true, Margin = new Padding(3, 8, 0, 0) }, txtName, new Label { Text = "描述", AutoSize = true, Margin = new Padding(3, 8, 0, 0) }, txtDesc, btnAdd, btnDelete, btnExport, btnImport });
            tlp.Controls.Add(kinds, 0, 0);
            tlp.Controls.Add(dgvLabels, 0, 1);
            tlp.Controls.Add(userButtons, 0, 2);
            Controls.Add(tlp);
            tlp.BringToFront();
            LanguageHelper.Ins.SetControlLaunguage(this);

            rdoUser.CheckedChanged += (s, e) => LoadLabels();
            btnAdd.Click += BtnAdd_Click;
            btnDelete.Click += BtnDelete_Click;
            btnExport.Click += BtnExport_Click;
            btnImport.Click += BtnImport_Click;
            dgvLabels.CellDoubleClick += (s, e) => { if (!manageOnly && e.RowIndex >= 0) btnOk.PerformClick(); };
        }

        private static ProjectPortVarControl PortVars => ProjectControl.Instance.ProjectPortVarControl;

        /// <summary>A label is offered when no data types are given or its type is among them.</summary>
        private bool Allowed(DataVarLabel label)
        {
            return manageOnly || limitDataTypes.Count == 0 || (label.DataVar != null && limitDataTypes.Contains(label.DataVar.DataType));
        }

        private void LoadLabels()
        {
            userButtons.Enabled = rdoUser.Checked;
            shown = (rdoUser.Checked ? PortVars.GetAllUserLabel() : PortVars.GetAllSystemLabel()).Where(Allowed).ToList();
            dgvLabels.Rows.Clear();
            foreach (var label in shown)
            {
                string addr = label.DataVar == null ? string.Empty : ProjectControl.Instance.ProjectDeviceControl.GetVarName(label.DataVar);
                dgvLabels.Rows.Add(label.LabelNameCE, addr, label.Datatype.ToString(), label.DescriptionCE);
            }
        }

        private DataVarLabel CurrentLabel
        {
            get
            {
                int ix = dgvLabels.CurrentCell?.RowIndex ?? -1;
                return ix >= 0 && ix < shown.Count ? shown[ix] : null;
            }
        }

        /// <summary>Adds a user label named as typed, at an address chosen in SetAddressInfo.</summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            using (var form = new SetAddressInfo(DataVarInfo.WordVar(0), 0, null, false, false))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                var label = new DataVarLabel(txtName.Text.Trim(), form.VarInfo) { Description = txtDesc.Text.Trim() };
                if (!PortVars.AddNewUserLabel(out string message, label))
                {
                    MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            txtName.Clear();
            txtDesc.Clear();
            LoadLabels();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            var label = CurrentLabel;
            if (label == null) return;
            PortVars.RemoveUserLabel(label.LabelName);
            LoadLabels();
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "Excel|*.xlsx", FileName = "labels.xlsx" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    DataVarLabelExport.ExportDatavarLabel(PortVars.GetAllUserLabel(), dialog.FileName);
            }
        }

        /// <summary>Adds the labels of an exported Excel file; those whose names are taken are reported and skipped.</summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Excel|*.xlsx" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                var labels = DataVarLabelExport.ImportDatavarLabelFromExcel(dialog.FileName);
                if (labels == null)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("导入失败"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var refused = new List<string>();
                foreach (var label in labels)
                {
                    if (!PortVars.AddNewUserLabel(out string message, label))
                        refused.Add(label.LabelName + ": " + message);
                }
                MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("导入{0}个标签"), labels.Count - refused.Count)
                    + (refused.Count > 0 ? Environment.NewLine + string.Join(Environment.NewLine, refused) : string.Empty), Text);
            }
            LoadLabels();
        }

        protected override void OnOk()
        {
            if (manageOnly)
                return;
            SelectedLabel = CurrentLabel;
            LabelUsed = rdoUser.Checked ? LabelUsedType.UsedUserLabel : LabelUsedType.UsedSystemLabel;
            if (SelectedLabel == null)
                DialogResult = DialogResult.None;
        }
    }
}
