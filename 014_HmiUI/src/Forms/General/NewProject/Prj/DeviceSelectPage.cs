/*
 * Edits the project's device list as a tree of the panel model's ports, with each port's devices
 * shown beneath it. Selecting a node fills the editors, and each editor's change handler writes
 * straight into the selected PrjDev through EditDevice; the loading flag stops those writes while
 * the fields are being filled. Devices added or removed here change only the working list until
 * OnOK rebuilds the project's device table from it. Labels imported through AddLabelsTemp wait in
 * per-device dictionaries until OnOK, but AddLabels and the OPC UA import write to the project
 * immediately.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Modules.Units.NewPrjModel;
using Hmi.Project.Var;
using Hmi.Project.Modules.Var;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets;
using Hmi.UI.Forms.General.NewProject.Prj.OPCUAServer;
using Hmi.UI.Widget.IpInput;

namespace Hmi.UI.Forms.General.NewProject.Prj
{
    /// <summary>
    /// The PLC devices of a project and the panel ports they hang on: the ports the panel model
    /// has (COM1..COM4, Net1..Net2), the devices on each, a device's protocol, station and network
    /// address, and its special settings (DevSpecialSetFactory, such as the label import). Labels
    /// imported here are kept until OnOK puts them and the devices into the project. It is a page:
    /// the new-project wizard and the system settings embed it.
    /// </summary>
    public class DeviceSelectPage : Form
    {
        private readonly HMIProject project;
        private readonly ProjectDataBase dataBase = new ProjectDataBase();
        /// <summary>
        /// These are the project's own PrjDev objects in ID order, so field edits change them at
        /// once, while additions and removals reach the project only through OnOK.
        /// </summary>
        private readonly List<PrjDev> devs;
        /// <summary>
        /// All four pending label sets are keyed by device ID; a new import for the same device
        /// replaces the earlier one, and RemoveDevice drops them.
        /// </summary>
        private readonly Dictionary<int, CodeSysVarLabel> codeSysLabels = new Dictionary<int, CodeSysVarLabel>();
        private readonly Dictionary<int, List<OmronEIPLabel>> omronLabels = new Dictionary<int, List<OmronEIPLabel>>();
        private readonly Dictionary<int, List<PouLabel>> pouLabels = new Dictionary<int, List<PouLabel>>();
        private readonly Dictionary<int, List<DataVarLabel>> userLabels = new Dictionary<int, List<DataVarLabel>>();
        /// <summary>
        /// This is the panel model whose port descriptors decide which ports the tree shows.
        /// </summary>
        private HMIDesc desc;

        private readonly TreeView tvPorts;
        private readonly ComboBox cmbProtocol;
        private readonly TextBox txtName;
        private readonly NumericUpDown nudStation;
        private readonly IPInput ipAddr;
        private readonly NumericUpDown nudPort;
        private readonly Panel pnlSpecial;
        private readonly TableLayoutPanel tlpDevice;
        /// <summary>
        /// While true, the handlers fired by ShowDevice filling the editors do not write back into
        /// the device.
        /// </summary>
        private bool loading;

        public DeviceSelectPage(HMIProject project)
        {
            this.project = project;
            desc = project.Setting.SelSeries;
            devs = project.projectDevice.Devs.Values.OrderBy(d => d.ID).ToList();
            // The local device with ID 0 is added when missing. It is never shown in the tree, and
            // with it present BtnAdd_Click's Max has an entry and new IDs start at 1 or higher.
            if (!devs.Any(d => d.ID == 0)) devs.Insert(0, PrjDev.LocalDev());
            Text = "设备";
            Size = new Size(640, 420);

            tvPorts = new TreeView { Dock = DockStyle.Left, Width = 200, HideSelection = false };
            var btnAdd = new Button { Text = "添加设备", AutoSize = true };
            var btnDelete = new Button { Text = "删除设备", AutoSize = true };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            buttons.Controls.AddRange(new Control[] { btnAdd, btnDelete });
            cmbProtocol = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(OuterDevice.Name) };
            txtName = new TextBox { Dock = DockStyle.Fill };
            nudStation = new NumericUpDown { Dock = DockStyle.Fill, Minimum = 0, Maximum = 255 };
            ipAddr = new IPInput { Dock = DockStyle.Fill };
            nudPort = new NumericUpDown { Dock = DockStyle.Fill, Minimum = 0, Maximum = 65535 };
            pnlSpecial = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            // The first five rows are fixed at 30 px and hold a caption and its editor. The last
            // row takes the rest of the height and holds the special-settings panel across both
            // columns.
            tlpDevice = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 6 };
            tlpDevice.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tlpDevice.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            string[] captions = { "设备类型", "设备名称", "站号", "IP地址", "端口号" };
            Control[] editors = { cmbProtocol, txtName, nudStation, ipAddr, nudPort };
            for (int i = 0; i < editors.Length; i++)
            {
                tlpDevice.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
                tlpDevice.Controls.Add(new Label { Text = captions[i], Anchor = AnchorStyles.Left, AutoSize = true }, 0, i);
                tlpDevice.Controls.Add(editors[i], 1, i);
            }
            tlpDevice.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpDevice.Controls.Add(pnlSpecial, 0, editors.Length);
            tlpDevice.SetColumnSpan(pnlSpecial, 2);
            var left = new Panel { Dock = DockStyle.Left, Width = 200 };
            left.Controls.Add(tvPorts);
            left.Controls.Add(buttons);
            // The fill controls are added before the edge-docked ones because WinForms docks
            // later-added controls first. Added the other way round, the fill control would lie
            // under the edge panel.
            tvPorts.Dock = DockStyle.Fill;
            Controls.Add(tlpDevice);
            Controls.Add(left);
            LanguageHelper.Ins.SetControlLaunguage(this);

            cmbProtocol.Items.AddRange(dataBase.QueryOuterDeviceList().ToArray());
            tvPorts.AfterSelect += (s, e) => ShowDevice();
            btnAdd.Click += BtnAdd_Click;
            btnDelete.Click += BtnDelete_Click;
            // Every editor goes through EditDevice, so changes are ignored while loading or when a
            // port node is selected.
            txtName.TextChanged += (s, e) => EditDevice(d => d.DevName = txtName.Text.Trim());
            nudStation.ValueChanged += (s, e) => EditDevice(d => d.StaNo = (short)nudStation.Value);
            // The IP address is written only when the box loses focus, as its parts joined with
            // dots.
            ipAddr.Leave += (s, e) => EditDevice(d => d.CommParam.NetParam.Addr = string.Join(".", ipAddr.GetIpValue()));
            nudPort.ValueChanged += (s, e) => EditDevice(d => d.CommParam.NetParam.Port = (int)nudPort.Value);
            cmbProtocol.SelectedIndexChanged += (s, e) => EditDevice(d => SetProtocol(d, cmbProtocol.SelectedItem as OuterDevice));
            // Building the tree last selects the first port and fills the editors once all
            // handlers are attached.
            LoadPorts();
        }

        /// <summary>The look of the page inside another window: no frame, filling its host.</summary>
        public void SetStyle()
        {
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            BackColor = SystemColors.Window;
        }

        /// <summary>The device selected in the tree; null when a port is selected.</summary>
        public PrjDev GetSelectedDev()
        {
            // Port nodes carry their name as a string Tag, so the cast gives null for them.
            return tvPorts.SelectedNode?.Tag as PrjDev;
        }

        /// <summary>Another panel model: its ports are shown, the devices stay on the ports of the same name.</summary>
        public void UpdateProtocols(HMIDesc desc)
        {
            // A null model keeps the current one; after reloading, the selection is restored if
            // that device still sits under a shown port.
            this.desc = desc ?? this.desc;
            LoadPorts();
        }

        /// <summary>Asks once, then removes the devices that the panel model no longer supports.</summary>
        public void ClearUnSupportDevs(List<PrjDev> unSupportDevs)
        {
            // Null or an empty list returns without asking.
            if (unSupportDevs == null || unSupportDevs.Count == 0) return;
            string names = string.Join(", ", unSupportDevs.Select(d => d.DevNameCE));
            // Any answer but Yes keeps every device.
            if (MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("新型号不支持以下设备，是否删除？\r\n{0}"), names), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (var dev in unSupportDevs)
                RemoveDevice(dev);
            LoadPorts();
        }

        /// <summary>Adds labels read for the selected device to the project's user labels at once; returns how many were added.</summary>
        public int AddLabels(List<DataVarLabel> labels)
        {
            var dev = GetSelectedDev();
            int count = 0;
            foreach (var label in labels ?? new List<DataVarLabel>())
            {
                // Labels are bound to the selected device unless they are system labels or have no
                // DataVar. With a port selected, the labels keep their own device fields.
                if (dev != null && label.DataVar != null && !label.IsSystemLabel)
                {
                    label.DataVar.DevId = (short)dev.ID;
                    label.DataVar.DBId = (short)dev.DbID;
                }
                // Unnamed labels and names already in the project are skipped, so the first label
                // with a name wins and the count covers only added labels.
                if (string.IsNullOrEmpty(label.LabelName) || project.PortVarsInfo.UserDefineDatavarLabels.ContainsKey(label.LabelName))
                    continue;
                project.PortVarsInfo.UserDefineDatavarLabels.Add(label.LabelName, label);
                count++;
            }
            return count;
        }

        /// <summary>Keeps the label tree of a CodeSys device until OnOK; returns the number of labels in it.</summary>
        public int AddLabelsTemp(CodeSysVarLabel root, PrjDev dev)
        {
            codeSysLabels[dev.ID] = root;
            // Only the leaves below the root are counted; see CountLabels.
            return CountLabels(root);
        }

        public int AddLabelsTemp(List<OmronEIPLabel> labels, PrjDev dev)
        {
            omronLabels[dev.ID] = labels;
            return labels.Count;
        }

        public int AddLabelsTemp(List<PouLabel> labels, PrjDev dev)
        {
            pouLabels[dev.ID] = labels;
            return labels.Count;
        }

        /// <summary>Keeps the device's labels until OnOK; returns how many have a name not used yet.</summary>
        public int AddLabelsTemp(List<DataVarLabel> labels, PrjDev dev)
        {
            // Unnamed labels are dropped, and among labels that share a name only the first is
            // kept. For 5 labels where one is unnamed, two share a name and one name is already in
            // the project, 3 are kept and 2 are returned; that check is made now, not at OnOK.
            var kept = labels.Where(l => !string.IsNullOrEmpty(l.LabelName)).GroupBy(l => l.LabelName).Select(g => g.First()).ToList();
            userLabels[dev.ID] = kept;
            return kept.Count(l => !project.PortVarsInfo.UserDefineDatavarLabels.ContainsKey(l.LabelName));
        }

        /// <summary>Puts the devices, and the labels imported for them, into the project.</summary>
        public void OnOK()
        {
            // The table is cleared and refilled from the working list, so devices removed on the
            // page disappear and added ones appear under their IDs.
            project.projectDevice.Devs.Clear();
            foreach (var dev in devs)
                project.projectDevice.Devs[dev.ID] = dev;
            // Each pending set replaces whatever the project held for that device ID.
            foreach (var pair in codeSysLabels) project.PortVarsInfo.CodeSysDic[pair.Key] = pair.Value;
            foreach (var pair in omronLabels) project.PortVarsInfo.OmronEIPLabels[pair.Key] = pair.Value;
            foreach (var pair in pouLabels) project.PortVarsInfo.PouLabels[pair.Key] = pair.Value;
            foreach (var pair in userLabels)
            {
                // A label set whose device is no longer in the list is skipped.
                var dev = devs.FirstOrDefault(d => d.ID == pair.Key);
                if (dev == null) continue;
                foreach (var label in pair.Value)
                {
                    if (label.DataVar != null)
                    {
                        // Labels are bound to the device's current ID and DbID at commit time, so
                        // a protocol change made after the import is applied to them.
                        label.DataVar.DevId = (short)dev.ID;
                        label.DataVar.DBId = (short)dev.DbID;
                    }
                    // A name already in the project keeps the project's label.
                    if (!project.PortVarsInfo.UserDefineDatavarLabels.ContainsKey(label.LabelName))
                        project.PortVarsInfo.UserDefineDatavarLabels.Add(label.LabelName, label);
                }
            }
            // Once applied, the pending sets are emptied, so a second OnOK does not apply them
            // again.
            codeSysLabels.Clear();
            omronLabels.Clear();
            pouLabels.Clear();
            userLabels.Clear();
        }

        /// <summary>The ports that the panel model has, by the names devices use (COM1..COM4, Net1..Net2).</summary>
        private IEnumerable<string> PortNames()
        {
            // Without a model or port description, the tree gets no ports.
            var ports = desc?.HmiPortDesc;
            if (ports == null) return Enumerable.Empty<string>();
            // Only ports whose descriptor is not empty are listed, COM ports before network ports,
            // named by their dictionary keys.
            return ports.ComDesc.Where(p => !p.Value.IsEmpty).Select(p => p.Key)
                .Concat(ports.NetDesc.Where(p => !p.Value.IsEmpty).Select(p => p.Key));
        }

        private static short PortId(string portName)
        {
            int n;
            // COMn maps to n and Netn maps to 4+n, so COM3 gives 3, Net1 gives 5 and Net2 gives 6;
            // any other name gives 0.
            if (portName.StartsWith("COM", StringComparison.OrdinalIgnoreCase) && int.TryParse(portName.Substring(3), out n)) return (short)n;
            if (portName.StartsWith("Net", StringComparison.OrdinalIgnoreCase) && int.TryParse(portName.Substring(3), out n)) return (short)(4 + n);
            return 0;
        }

        private static bool IsNet(string portName) => portName.StartsWith("Net", StringComparison.OrdinalIgnoreCase);

        private void LoadPorts()
        {
            // The selected device is kept so it can be reselected after the rebuild. Port nodes
            // use their name as key, which BtnAdd_Click relies on for Nodes[port].
            var selected = GetSelectedDev();
            tvPorts.Nodes.Clear();
            foreach (var port in PortNames())
            {
                var node = tvPorts.Nodes.Add(port, port);
                node.Tag = port;
                // The local device is never listed. Devices on a port the model lacks are not
                // shown but stay in the list and reach the project on OnOK.
                foreach (var dev in devs.Where(d => d.ID != 0 && string.Equals(d.CommName, port, StringComparison.OrdinalIgnoreCase)))
                {
                    var child = node.Nodes.Add(dev.DevNameCE);
                    child.Tag = dev;
                    if (dev == selected) tvPorts.SelectedNode = child;
                }
            }
            tvPorts.ExpandAll();
            // When no device was reselected, the first port is selected; ShowDevice still runs
            // with an empty tree and disables the editors.
            if (tvPorts.SelectedNode == null && tvPorts.Nodes.Count > 0) tvPorts.SelectedNode = tvPorts.Nodes[0];
            ShowDevice();
        }

        private void ShowDevice()
        {
            var dev = GetSelectedDev();
            loading = true;
            // With a port node selected or nothing selected, every editor is disabled.
            foreach (Control c in tlpDevice.Controls) c.Enabled = dev != null;
            pnlSpecial.Controls.Clear();
            if (dev != null)
            {
                // The device type is matched by DbID, and no match leaves the combo box empty. The
                // SelectedIndexChanged this fires is ignored because loading is set.
                cmbProtocol.SelectedItem = cmbProtocol.Items.Cast<OuterDevice>().FirstOrDefault(o => o.Id == dev.DbID);
                txtName.Text = dev.DevName;
                // The station number is clamped to 0..255 only for display; the device keeps its
                // own value until the box is edited.
                nudStation.Value = Math.Max(nudStation.Minimum, Math.Min(nudStation.Maximum, dev.StaNo));
                bool net = IsNet(dev.CommName ?? string.Empty);
                // This overrides the blanket enabling above, so serial-port devices cannot edit
                // the IP address or port.
                ipAddr.Enabled = nudPort.Enabled = net;
                // A missing address or a part that is not numeric shows as 0.
                ipAddr.SetIpValue((dev.CommParam.NetParam.Addr ?? string.Empty).Split('.').Select(p => int.TryParse(p, out int v) ? v : 0).ToArray());
                nudPort.Value = Math.Max(0, Math.Min(65535, dev.CommParam.NetParam.Port));
                // OPC UA server devices get export and import buttons; other devices get whatever
                // the factory returns, and null leaves the panel empty.
                var special = dev.IsOpcuaServerDevice ? OpcuaServerButtons(dev) : DevSpecialSetFactory.GetDevSpecialSet(dev, this);
                if (special != null)
                {
                    special.Dock = DockStyle.Top;
                    pnlSpecial.Controls.Add(special);
                }
            }
            loading = false;
        }

        private void EditDevice(Action<PrjDev> edit)
        {
            var dev = GetSelectedDev();
            if (loading || dev == null) return;
            edit(dev);
            // The node text is refreshed after every edit, since a change of name or type can
            // change DevNameCE.
            tvPorts.SelectedNode.Text = dev.DevNameCE;
        }

        private void SetProtocol(PrjDev dev, OuterDevice outer)
        {
            // Choosing the type the device already has changes nothing, so the special panel is
            // not rebuilt.
            if (outer == null || outer.Id == dev.DbID) return;
            dev.DbID = outer.Id;
            dev.DevType = outer.Name;
            dev.ProtocolId = outer.ProtocolId;
            dev.DeviceType = outer.DevType;
            // Showing the device again builds the special-settings panel that belongs to the new
            // type.
            ShowDevice();
        }

        /// <summary>Adds a device of the chosen type on the selected port; a port must be selected and a type chosen.</summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // The port comes from the selected port node, or from the parent of a selected device
            // node.
            string port = tvPorts.SelectedNode?.Tag as string ?? (tvPorts.SelectedNode?.Parent?.Tag as string);
            // When no type is chosen, the first type in the list is used.
            var outer = cmbProtocol.SelectedItem as OuterDevice ?? cmbProtocol.Items.Cast<OuterDevice>().FirstOrDefault();
            if (port == null || outer == null)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText(port == null ? "请先选择端口" : "没有可用的设备类型"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var dev = new PrjDev
            {
                ID = devs.Max(d => d.ID) + 1,
                DbID = outer.Id,
                DevName = outer.Name,
                DevType = outer.Name,
                ProtocolId = outer.ProtocolId,
                DeviceType = outer.DevType,
                PortID = PortId(port),
                PointStyle = IsNet(port) ? PointType.NET : PointType.RS485,
                StaNo = 1,
                CommName = port,
            };
            devs.Add(dev);
            LoadPorts();
            // The new device is selected through its port's node key, which runs ShowDevice for
            // it.
            tvPorts.SelectedNode = tvPorts.Nodes[port].Nodes.Cast<TreeNode>().First(n => n.Tag == dev);
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            var dev = GetSelectedDev();
            // With a port node selected, nothing is deleted.
            if (dev == null) return;
            RemoveDevice(dev);
            LoadPorts();
        }

        private void RemoveDevice(PrjDev dev)
        {
            // The device's pending label sets go with it, so OnOK does not apply them.
            devs.Remove(dev);
            codeSysLabels.Remove(dev.ID);
            omronLabels.Remove(dev.ID);
            pouLabels.Remove(dev.ID);
            userLabels.Remove(dev.ID);
        }

        /// <summary>The variables of an OPC UA server device go out as CSV (and come back from it) or as a NodeSet XML.</summary>
        private UserControl OpcuaServerButtons(PrjDev dev)
        {
            var panel = new UserControl { Height = 36 };
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill };
            var btnExportCsv = new Button { Text = LanguageHelper.Ins.GetValueFromText("导出CSV"), AutoSize = true };
            var btnImportCsv = new Button { Text = LanguageHelper.Ins.GetValueFromText("导入CSV"), AutoSize = true };
            var btnExportXml = new Button { Text = LanguageHelper.Ins.GetValueFromText("导出XML"), AutoSize = true };
            flow.Controls.AddRange(new Control[] { btnExportCsv, btnImportCsv, btnExportXml });
            panel.Controls.Add(flow);
            // The CSV export receives every node below the root, depth-first with the root left
            // out; the XML export receives the root itself.
            btnExportCsv.Click += (s, e) => SaveOpcua("CSV|*.csv", path => OpcuaServerExport.ExportCSV(Descendants(OpcuaRoot(dev)).ToList(), path));
            btnExportXml.Click += (s, e) => SaveOpcua("XML|*.xml", path => OpcuaServerExport.ExportXML(OpcuaRoot(dev), path));
            btnImportCsv.Click += (s, e) => ImportOpcuaCsv(dev);
            return panel;
        }

        private OpcuaServerTreeNodeBase OpcuaRoot(PrjDev dev)
        {
            // The first use creates an empty root and stores it in the project at once, not at
            // OnOK.
            if (!project.PortVarsInfo.OpcuaServerTreeNodeBase.TryGetValue(dev.ID, out OpcuaServerTreeNodeBase root))
                project.PortVarsInfo.OpcuaServerTreeNodeBase[dev.ID] = root = new OpcuaServerTreeNodeBase(true) { NodeFullPath = Hmi.Project.ConstConfig.OSRootNodeName };
            return root;
        }

        private static IEnumerable<OpcuaServerTreeNodeBase> Descendants(OpcuaServerTreeNodeBase node)
        {
            // Null SubBaseNodes counts as no children. Each node is yielded before its own
            // children.
            foreach (var sub in node.SubBaseNodes ?? new List<OpcuaServerTreeNodeBase>())
            {
                yield return sub;
                foreach (var deeper in Descendants(sub))
                    yield return deeper;
            }
        }

        private void SaveOpcua(string filter, Func<string, ResultMsg> export)
        {
            using (var dialog = new SaveFileDialog { Filter = filter })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                var result = export(dialog.FileName);
                // The result's own message is shown when the export fails.
                MessageBox.Show(result.Success ? LanguageHelper.Ins.GetValueFromText("导出成功") : result.Msg, Text);
            }
        }

        /// <summary>Replaces the device's variable tree with the one a CSV file describes; a bad row is reported and changes nothing.</summary>
        private void ImportOpcuaCsv(PrjDev dev)
        {
            using (var dialog = new OpenFileDialog { Filter = "CSV|*.csv" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                var result = OpcuaServerExport.ImportCSV(dialog.FileName);
                // A failed read or one with no result shows the message and leaves the device's
                // tree as it was.
                if (!result.Success || result.Resut == null)
                {
                    MessageBox.Show(result.Msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var nodes = result.Resut.Values.ToList();
                var root = nodes.First(n => n.IsRoot);
                foreach (var node in nodes.Where(n => n != root))
                {
                    // A node goes under the group whose full path equals its parent path; with no
                    // such group it goes under the root. Children keep the order of the result's
                    // values.
                    var parent = nodes.FirstOrDefault(n => n.IsGroup && n.NodeFullPath == node.NodeParentPath) ?? root;
                    (parent.SubBaseNodes ?? (parent.SubBaseNodes = new List<OpcuaServerTreeNodeBase>())).Add(node); // a node without children has none (null)
                }
                // The imported tree replaces the device's tree in the project immediately.
                project.PortVarsInfo.OpcuaServerTreeNodeBase[dev.ID] = root;
                // The count leaves out the root.
                MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("导入{0}个节点"), nodes.Count - 1), Text);
            }
        }

        private static int CountLabels(CodeSysVarLabel label)
        {
            // A null label counts as 0.
            if (label == null) return 0;
            int count = 0;
            // Only leaves are counted, and the label passed in is not one of them. A root with a
            // leaf A and a group B holding B1 and B2 gives 3, and a root with no sub-labels gives
            // 0.
            foreach (var sub in label.SubLabels)
                count += sub.SubLabels.Count == 0 ? 1 : CountLabels(sub);
            return count;
        }
    }
}
