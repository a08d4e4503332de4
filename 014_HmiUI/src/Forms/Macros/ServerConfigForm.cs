/*
 * Lists the macro servers in a grid that holds every edit until OK. OK checks each row, matches
 * rows to existing entries by ID and refills the caller's list in place, so the caller keeps the
 * same list object, then flags the project as edited. Cancel leaves the list as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.OBVITEC.Tool;
using Hmi.Project;

namespace Hmi.UI.Widget.Control.SettingForms.Macros
{
    /// <summary>
    /// The servers the panel's macros listen on (project tree > function blocks > configure
    /// servers): one row per server with its number, port and data type (0 binary, 1 string).
    /// OK writes the rows back into the project's list; no two servers may share a port.
    /// </summary>
    public class ServerConfigForm : Form
    {
        /// <summary>
        /// The caller's list, which is changed only in BtnOk_Click once every row has passed its
        /// checks.
        /// </summary>
        private readonly List<MacroClientParam> servers;
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Top, Height = 200, AllowUserToAddRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        public ServerConfigForm(List<MacroClientParam> servers)
        {
            this.servers = servers;
            Text = LanguageHelper.Ins.GetValueFromText("配置服务端");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 245);
            grid.Columns.Add("ID", LanguageHelper.Ins.GetValueFromText("编号"));
            // The ID is what links a row to an existing entry at OK, so it cannot be typed.
            grid.Columns[0].ReadOnly = true;
            grid.Columns.Add("Port", LanguageHelper.Ins.GetValueFromText("端口"));
            // The item index is the type number: 0 is binary and 1 is string. AddRow and
            // BtnOk_Click both map types by this index, so the order of the two items must stay
            // fixed.
            var type = new DataGridViewComboBoxColumn { Name = "Type", HeaderText = LanguageHelper.Ins.GetValueFromText("类型") };
            type.Items.AddRange(LanguageHelper.Ins.GetValueFromText("二进制"), LanguageHelper.Ins.GetValueFromText("字符串"));
            grid.Columns.Add(type);
            foreach (var s in servers)
                AddRow(s.ID, (int)s.Port.Num, (int)s.Type.Num);
            var btnAdd = new Button { Text = LanguageHelper.Ins.GetValueFromText("添加"), Location = new Point(10, 210) };
            var btnDel = new Button { Text = LanguageHelper.Ins.GetValueFromText("删除"), Location = new Point(90, 210) };
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Location = new Point(195, 210) };
            var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), Location = new Point(275, 210), DialogResult = DialogResult.Cancel };
            btnAdd.Click += (s, e) =>
            {
                // The next ID is one past the largest ID in the grid, or 0 when the grid is empty.
                // With IDs 0 and 2 the new row gets 3, and gaps are not reused.
                int id = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells[0].Value) + 1).DefaultIfEmpty(0).Max();
                // The default port is 50000 + id, so ID 3 gets 50003. A clash with a port typed
                // earlier is only caught at OK.
                AddRow((ushort)id, 50000 + id, 0);
            };
            btnDel.Click += (s, e) =>
            {
                // Deleted rows leave the grid only; the list loses them when OK rebuilds it.
                foreach (DataGridViewRow row in grid.SelectedRows) grid.Rows.Remove(row);
            };
            btnOk.Click += BtnOk_Click;
            Controls.AddRange(new System.Windows.Forms.Control[] { grid, btnAdd, btnDel, btnOk, btnCancel });
            CancelButton = btnCancel;
        }

        private void AddRow(ushort id, int port, int type)
        {
            // Any type other than 1 is shown as binary.
            grid.Rows.Add(id, port, ((DataGridViewComboBoxColumn)grid.Columns[2]).Items[type == 1 ? 1 : 0]);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Rows collect here so that an early return leaves the list's membership unchanged.
            var edited = new List<MacroClientParam>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                // An empty or non-numeric cell fails the parse, and "70000" fails the range check.
                if (!int.TryParse(Convert.ToString(row.Cells[1].Value), out int port) || port < 1 || port > 65535)
                {
                    MessageBox.Show(this, LanguageHelper.Ins.GetValueFromText("端口范围为1-65535"), LanguageHelper.Ins.GetValueFromText("提示"));
                    return;
                }
                // The port is checked only against rows already accepted, so the message comes at
                // the second row of a duplicate pair.
                if (edited.Any(p => (int)p.Port.Num == port))
                {
                    MessageBox.Show(this, LanguageHelper.Ins.GetValueFromText("端口不能重复"), LanguageHelper.Ins.GetValueFromText("提示"));
                    return;
                }
                ushort id = Convert.ToUInt16(row.Cells[0].Value);
                // An entry with the same ID is reused, which keeps its other settings; otherwise a
                // new entry is made.
                var server = servers.FirstOrDefault(p => p.ID == id) ?? new MacroClientParam(id);
                server.Port.Num = port;
                // IndexOf gives 1 for the string item; anything else, including -1 for an unknown
                // value, becomes binary.
                server.Type.Num = ((DataGridViewComboBoxColumn)grid.Columns[2]).Items.IndexOf(row.Cells[2].Value) == 1 ? 1 : 0;
                edited.Add(server);
            }
            // Clearing first means entries whose rows were deleted drop out.
            servers.Clear();
            servers.AddRange(edited);
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
