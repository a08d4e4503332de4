/*
 * Edits a list of macro client settings (ID, IP, port and TCP/UDP type) in a dialog, then writes
 * the result into the project's macro client list when OK is pressed. The constructor's list goes
 * through ObjectClone.DeepClone, and the form works on that result, which a BindingSource feeds to
 * the owner-drawn list box. Picking a list entry fills the editors while the onlySelect flag is
 * set, so their change events do not write back. Later edits flow through one shared handler into
 * the selected item. OnOk rebuilds the project list from these items and marks every referenced
 * variable as not compilable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.Project.Control;
using Hmi.Project;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Project.Var;
using Hmi.Units.CommUI.SettingForms.SetAddress;
using Hmi.BaseTool;
using Hmi.UI.Widget.IpInput;

namespace Hmi.UI.Forms.Macros
{
    public class ClientConfigForm : HMIBaseForm
    {
        public ClientConfigForm(List<MacroClientParam> macroClients)
        {
            InitializeComponent();
            // The dialog edits this list, not the caller's; OnOk is the only place its contents
            // reach UIHelper.Ins.Project.Macros.MacroClients.
            this.macroClients = ObjectClone.DeepClone(macroClients);

            // 加载
            this.Load += ClientConfigForm_Load;
            this.lstServer.SelectedIndexChanged += LstServer_SelectedIndexChanged;
            this.lstServer.DrawItem += LstServer_DrawItem;

            this.btnAdd.Click += BtnAdd_Click;
            this.btnDel.Click += BtnDel_Click;

            // The five editor events share UpdateMacroServerParam, which tells them apart by the
            // sender's runtime type and, for check boxes, by Name.
            txtIP.KeyUp += UpdateMacroServerParam;
            chkVarUsedIP.CheckedChanged += UpdateMacroServerParam;
            novPort.ValueChanged += UpdateMacroServerParam;
            cmbType.SelectedIndexChanged += UpdateMacroServerParam;
            chkVarUsedType.CheckedChanged += UpdateMacroServerParam;

            // Both variable buttons share BtnVar_Click, which branches on the button Name, so the
            // designer names must stay "btnIpAddr" and "btnVarType".
            this.btnVarType.Click += BtnVar_Click;
            this.btnIpAddr.Click += BtnVar_Click;

            btnVarType.AutoEllipsis = true;
            btnIpAddr.AutoEllipsis = true;
        }

        #region Field
        List<MacroClientParam> macroClients;
        /// <summary>
        /// Set to true only while LstServer_SelectedIndexChanged loads the editors; setting
        /// Checked, SelectedIndex or the port panel raises change events, and this flag makes
        /// UpdateMacroServerParam ignore them.
        /// </summary>
        private bool onlySelect = false;
        #endregion Field

        #region Private Method

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClientConfigForm_Load(object sender, EventArgs e)
        {
            // The BindingSource wraps macroClients itself, so Add and RemoveAt on it change
            // macroClients; the add and delete handlers rely on this when they read
            // macroClients.Count.
            lstServer.DataSource = new BindingSource { DataSource = macroClients };
            // The limit of 8 matches the ID pool 0 to 7 that BtnAdd_Click draws from.
            btnAdd.Enabled = macroClients.Count < 8;
            btnDel.Enabled = macroClients.Count > 0;
        }

        /// <summary>
        /// 选择客户端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LstServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstServer.SelectedItem == null)
                return;

            MacroClientParam selectStruct = lstServer.SelectedItem as MacroClientParam;
            onlySelect = true;

            txtId.Text = selectStruct.ID.ToString();
            var ip = selectStruct.IP.Split('.');
            short addr1, addr2, addr3, addr4;
            if (ip.Length == 4 && short.TryParse(ip[0], out addr1) && short.TryParse(ip[1], out addr2) && short.TryParse(ip[2], out addr3) && short.TryParse(ip[3], out addr4))
            {
                txtIP.SetIpValue(new short[] { addr1, addr2, addr3, addr4 });
            }
            else
            {
                txtIP.SetIpValue(new short[] { 127, 0, 0, 1 });
            }
            // Register mode is on when IPAddr holds a variable, and it enables the variable button
            // in place of the fixed IP editor.
            chkVarUsedIP.Checked = !selectStruct.IPAddr.IsEmpty;
            btnIpAddr.Enabled = chkVarUsedIP.Checked;
            txtIP.Enabled = !chkVarUsedIP.Checked;
            if (chkVarUsedIP.Checked)
            {
                btnIpAddr.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(selectStruct.IPAddr.VarInfo);
            }

            novPort.InitNumOrVarPanel(selectStruct.Port, Hmi.Project.Enums.DigitalTypes.Unsigned_16Bit);

            // An out-of-range number falls back to the first entry; with two items, Num = 5 or Num
            // = -1 shows index 0, "TCP".
            if (selectStruct.Type.Num < 0 || selectStruct.Type.Num >= cmbType.Items.Count)
            {
                cmbType.SelectedIndex = 0;
            }
            else
            {
                cmbType.SelectedIndex = (int)selectStruct.Type.Num;
            }
            chkVarUsedType.Checked = !selectStruct.Type.VarIdRef.IsEmpty;
            btnVarType.Enabled = chkVarUsedType.Checked;
            cmbType.Enabled = !chkVarUsedType.Checked;
            if (chkVarUsedType.Checked)
            {
                btnVarType.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(selectStruct.Type.VarIdRef.VarInfo);
            }

            onlySelect = false;
        }

        /// <summary>
        /// 绘制客户端列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LstServer_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when the list is empty, and a redraw can arrive for an index the list no
            // longer has after a removal.
            if (e.Index == -1 || e.Index >= lstServer.Items.Count)
                return;

            Rectangle r = e.Bounds;
            Brush textBrush = SystemBrushes.WindowText;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
                textBrush = SystemBrushes.Window;
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, r);
            }

            StringFormat formatString = new StringFormat
            {
                LineAlignment = StringAlignment.Center
            };

            // The caption uses the list position, not the client ID, so after deleting the first
            // of IDs 0, 1 and 2, the client with ID 1 is drawn with suffix 0.
            e.Graphics.DrawString(LanguageHelper.Ins.GetValueFromText("客户端") + $"{e.Index}", e.Font, textBrush, r, formatString);
        }

        /// <summary>
        /// 添加客户端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            int id = lstServer.Items.Count;

            // Picks the lowest unused ID: with IDs 0, 1 and 3 present, the free list is 2, 4, 5,
            // 6, 7 and the new client gets 2; if none are free, id keeps the item count.
            List<ushort> ids = new List<ushort> { 0, 1, 2, 3, 4, 5, 6, 7 };
            List<ushort> sids = ids.Except(macroClients.Select(n => n.ID)).ToList();
            if (sids.Count > 0)
            {
                id = sids[0];
            }
            MacroClientParam client = new MacroClientParam((ushort)id);

            // 生成新的数据源，并且绑定给listbox
            var bindingSource = lstServer.DataSource as BindingSource;
            // Adding through the binding also appends to macroClients, so the button checks below
            // see the new count.
            bindingSource.Add(client);
            btnAdd.Enabled = macroClients.Count < 8;
            btnDel.Enabled = macroClients.Count > 0;

            // 列表选中新添加的客户端
            lstServer.SelectedIndex = bindingSource.Count - 1;
            // Called directly so the editors show the new client whether or not the SelectedIndex
            // assignment raised the event.
            LstServer_SelectedIndexChanged(lstServer, EventArgs.Empty);
        }

        /// <summary>
        /// 删除客户端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDel_Click(object sender, EventArgs e)
        {
            MacroClientParam delClient = lstServer.SelectedItem as MacroClientParam;
            if (delClient == null)
                return;

            var bindingSource = lstServer.DataSource as BindingSource;
            // The position is needed after removal to choose the entry that now sits where the
            // deleted one was.
            int id = bindingSource.IndexOf(delClient);

            bindingSource.RemoveAt(id);
            btnAdd.Enabled = macroClients.Count < 8;
            btnDel.Enabled = macroClients.Count > 0;
            // 列表选中下一个
            if (id >= macroClients.Count)
            {
                // Deleting the last entry selects the new last one, for example index 2 of 3 gives
                // index 1; an emptied list gets -1, which clears the selection.
                lstServer.SelectedIndex = macroClients.Count - 1;
            }
            else
            {
                lstServer.SelectedIndex = id;
                // The next item has slid into the same index, so the selection may not change and
                // the event may not fire; the direct call reloads the editors.
                LstServer_SelectedIndexChanged(lstServer, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 更新修改客户端参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateMacroServerParam(object sender, EventArgs e)
        {
            // Ignores edits with nothing selected and the events raised while a selection is being
            // loaded.
            if (lstServer.SelectedItem == null || onlySelect == true)
                return;

            var classItem = lstServer.SelectedItem as MacroClientParam;
            var txtBox = sender as TextBox;
            if (txtBox != null)
            {
                classItem.IP = txtBox.Text;
            }
            else
            {
                var panel = sender as NumOrVarPanel;
                if (panel != null)
                {
                    // The port is read back as a number-or-variable value whenever the panel
                    // changes.
                    classItem.Port = panel.GetNumOrVar(string.Empty);
                }
                else
                {
                    var cmbb = sender as ComboBox;
                    if (cmbb != null)
                    {
                        // The type is stored as the combo index, the same value
                        // LstServer_SelectedIndexChanged maps back to SelectedIndex.
                        classItem.Type.Num = cmbb.SelectedIndex;
                    }
                    else
                    {
                        var chk = sender as CheckBox;
                        if (chk != null)
                        {
                            if (chk.Name == "chkVarUsedIP")
                            {
                                btnIpAddr.Enabled = chk.Checked;
                                txtIP.Enabled = !chk.Checked;
                                // Turning register mode on with no variable assigns word variable
                                // 0 so the button has a name to show; turning it off clears the
                                // variable so the fixed value applies again.
                                if (chk.Checked && classItem.IPAddr.IsEmpty)
                                {
                                    classItem.IPAddr.VarInfo = DataVarInfo.WordVar(0);
                                    btnIpAddr.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(classItem.IPAddr.VarInfo);
                                }
                                else if (!chk.Checked)
                                {
                                    classItem.IPAddr.Clear();
                                }
                            }
                            else if (chk.Name == "chkVarUsedType")
                            {
                                btnVarType.Enabled = chk.Checked;
                                cmbType.Enabled = !chk.Checked;
                                if (chk.Checked &&classItem.Type.VarIdRef.IsEmpty)
                                {
                                    classItem.Type.VarIdRef.VarInfo = DataVarInfo.WordVar(0);
                                    btnVarType.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(classItem.Type.VarIdRef.VarInfo);
                                }
                                else if (!chk.Checked)
                                {
                                    classItem.Type.VarIdRef.Clear();
                                }
                            }                           
                        }
                    }
                }
            }

            // Redraws the list so the owner-drawn entries reflect the change.
            lstServer.Refresh();
        }

        /// <summary>
        /// 变量选择按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnVar_Click(object sender, EventArgs e)
        {
            if (lstServer.SelectedItem == null)
                return;
            MacroClientParam selectStruct = lstServer.SelectedItem as MacroClientParam;

            // The IP variable dialog opens with type and format editing off; the type variable
            // dialog keeps its defaults.
            if ((sender as Button).Name == "btnIpAddr")
            {
                IndirectAddrInfo frm = new IndirectAddrInfo(selectStruct.IPAddr.VarInfo)
                {
                    TypeEnabled = false,
                    FormatEnabled = false,
                };
                // The variable and button caption change only when the dialog returns OK;
                // cancelling keeps the old variable.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    selectStruct.IPAddr.VarInfo = frm.IndirectVarInfo;
                    (sender as Button).Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(selectStruct.IPAddr.VarInfo);
                }
            }
            else if ((sender as Button).Name == "btnVarType")
            {
                IndirectAddrInfo frm = new IndirectAddrInfo(selectStruct.Type.VarIdRef.VarInfo);
                if (frm.ShowDialog() == DialogResult.OK)                
                {
                    selectStruct.Type.VarIdRef.VarInfo = frm.IndirectVarInfo;
                    (sender as Button).Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(selectStruct.Type.VarIdRef.VarInfo);
                }
            }

            lstServer.Refresh();
        }
        #endregion Private Method

        #region Protected Method
        /// <summary>
        /// 确定按钮事件
        /// </summary>
        protected override void OnOk()
        {
            // base.OnOk runs first, then the project list is cleared and refilled with the edited
            // objects themselves.
            base.OnOk();

            var bindingSource = lstServer.DataSource as BindingSource;
            UIHelper.Ins.Project.Macros.MacroClients.Clear();

            foreach (var item in bindingSource.DataSource as List<MacroClientParam>)
            {
                // The selected item's IP is rebuilt from the IP editor's parts joined with dots;
                // other items keep the IP they already store.
                if (ReferenceEquals(item, lstServer.SelectedItem))
                    item.IP = string.Join(".", txtIP.GetIPV());
                if (!item.IPAddr.IsEmpty)
                {
                    // Each variable the client refers to, for IP, port or type, gets
                    // IsAllowCompile set to false before the item is added.
                    item.IPAddr.VarInfo.IsAllowCompile = false;
                }
                if (!item.Port.VarIdRef.IsEmpty)
                {
                    item.Port.VarIdRef.VarInfo.IsAllowCompile = false;
                }
                if (!item.Type.VarIdRef.IsEmpty)
                {
                    item.Type.VarIdRef.VarInfo.IsAllowCompile = false;
                }

                UIHelper.Ins.Project.Macros.MacroClients.Add(item);
            }

        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, if one was created, before the base form's own
            // cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Protected Method

        #region Designer
        /// <summary>
        /// Designer-created controls; UpdateMacroServerParam and BtnVar_Click look up several of
        /// them by Name.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel tlpServer;
        private Label lblId;
        private Label lblPort;
        private Label lblType;
        private ComboBox cmbType;
        private ListBox lstServer;
        private Label label1;
        private NumOrVarPanel novPort;
        private Button btnAdd;
        private Button btnDel;
        private Button btnVarType;
        private CheckBox chkVarUsedType;
        private TextBox txtId;
        private Label lblIP;
        private IPInput txtIP;
        private CheckBox chkVarUsedIP;
        private Button btnIpAddr;

        /// <summary>
        /// Lays out a five-column, six-row table. The client list fills column 0 across rows 1 to
        /// 5, and the editors sit in columns 1 to 4: ID, IP, IP register option, port and type.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpServer = new TableLayoutPanel();
            this.lblId = new Label();
            this.lblPort = new Label();
            this.lblType = new Label();
            this.cmbType = new ComboBox();
            this.lstServer = new ListBox();
            this.label1 = new Label();
            this.novPort = new NumOrVarPanel();
            this.btnAdd = new Button();
            this.btnDel = new Button();
            this.txtId = new TextBox();
            this.lblIP = new Label();
            this.txtIP = new IPInput();
            this.chkVarUsedIP = new CheckBox();
            this.btnIpAddr = new Button();
            this.chkVarUsedType = new CheckBox();
            this.btnVarType = new Button();
            this.tlpServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpServer
            // 
            this.tlpServer.ColumnCount = 5;
            this.tlpServer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            this.tlpServer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 71F));
            this.tlpServer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72F));
            this.tlpServer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 76F));
            this.tlpServer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpServer.Controls.Add(this.lblId, 1, 1);
            this.tlpServer.Controls.Add(this.lblPort, 1, 4);
            this.tlpServer.Controls.Add(this.lblType, 1, 5);
            this.tlpServer.Controls.Add(this.cmbType, 2, 5);
            this.tlpServer.Controls.Add(this.lstServer, 0, 1);
            this.tlpServer.Controls.Add(this.label1, 0, 0);
            this.tlpServer.Controls.Add(this.novPort, 2, 4);
            this.tlpServer.Controls.Add(this.btnAdd, 3, 1);
            this.tlpServer.Controls.Add(this.btnDel, 4, 1);
            this.tlpServer.Controls.Add(this.txtId, 2, 1);
            this.tlpServer.Controls.Add(this.lblIP, 1, 2);
            this.tlpServer.Controls.Add(this.txtIP, 2, 2);
            this.tlpServer.Controls.Add(this.chkVarUsedIP, 2, 3);
            this.tlpServer.Controls.Add(this.btnIpAddr, 3, 3);
            this.tlpServer.Controls.Add(this.chkVarUsedType, 3, 5);
            this.tlpServer.Controls.Add(this.btnVarType, 4, 5);
            this.tlpServer.Dock = DockStyle.Fill;
            this.tlpServer.Location = new Point(3, 3);
            this.tlpServer.Name = "tlpServer";
            this.tlpServer.RowCount = 6;
            this.tlpServer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpServer.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tlpServer.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tlpServer.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tlpServer.RowStyles.Add(new RowStyle(SizeType.Absolute, 62F));
            this.tlpServer.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpServer.Size = new Size(517, 228);
            this.tlpServer.TabIndex = 2;
            // 
            // lblId
            // 
            this.lblId.Anchor = AnchorStyles.Right;
            this.lblId.AutoSize = true;
            this.lblId.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblId.Location = new Point(247, 27);
            this.lblId.Margin = new Padding(3, 0, 0, 0);
            this.lblId.Name = "lblId";
            this.lblId.Size = new Size(44, 17);
            this.lblId.TabIndex = 0;
            this.lblId.Text = "编   号";
            // 
            // lblPort
            // 
            this.lblPort.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblPort.Location = new Point(247, 122);
            this.lblPort.Margin = new Padding(3, 9, 0, 0);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(44, 17);
            this.lblPort.TabIndex = 1;
            this.lblPort.Text = "端   口";
            // 
            // lblType
            // 
            this.lblType.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblType.AutoSize = true;
            this.lblType.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblType.Location = new Point(247, 183);
            this.lblType.Margin = new Padding(3, 8, 0, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(44, 17);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "类   型";
            // 
            // cmbType
            // 
            this.cmbType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.cmbType.Location = new Point(294, 179);
            this.cmbType.Margin = new Padding(3, 4, 3, 3);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(66, 25);
            this.cmbType.TabIndex = 8;
            // 
            // lstServer
            // 
            this.lstServer.Dock = DockStyle.Fill;
            this.lstServer.DrawMode = DrawMode.OwnerDrawFixed;
            this.lstServer.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lstServer.FormattingEnabled = true;
            this.lstServer.ItemHeight = 17;
            this.lstServer.Location = new Point(3, 23);
            this.lstServer.Name = "lstServer";
            this.tlpServer.SetRowSpan(this.lstServer, 5);
            this.lstServer.Size = new Size(214, 202);
            this.lstServer.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(3, 3);
            this.label1.Margin = new Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 17);
            this.label1.TabIndex = 21;
            this.label1.Text = "客户端列表";
            // 
            // novPort
            // 
            this.tlpServer.SetColumnSpan(this.novPort, 2);
            this.novPort.Dock = DockStyle.Fill;
            this.novPort.Location = new Point(291, 116);
            this.novPort.Margin = new Padding(0, 3, 6, 3);
            this.novPort.Name = "novPort";
            this.novPort.NumVal = 0D;
            this.novPort.Size = new Size(142, 56);
            this.novPort.TabIndex = 25;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnAdd.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new Point(366, 23);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(70, 25);
            this.btnAdd.TabIndex = 22;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.btnDel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.Location = new Point(442, 23);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(70, 25);
            this.btnDel.TabIndex = 23;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            // 
            // txtId
            // 
            this.txtId.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtId.Enabled = false;
            this.txtId.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtId.Location = new Point(294, 24);
            this.txtId.Name = "txtId";
            this.txtId.Size = new Size(66, 23);
            this.txtId.TabIndex = 26;
            // 
            // lblIP
            // 
            this.lblIP.Anchor = AnchorStyles.Right;
            this.lblIP.AutoSize = true;
            this.lblIP.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblIP.Location = new Point(244, 58);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new Size(44, 17);
            this.lblIP.TabIndex = 28;
            this.lblIP.Text = "名   称";
            // 
            // txtIP
            // 
            this.txtIP.BackColor = SystemColors.Window;
            this.txtIP.BorderStyle = BorderStyle.FixedSingle;
            this.tlpServer.SetColumnSpan(this.txtIP, 2);
            this.txtIP.IsMask = false;
            this.txtIP.Location = new Point(294, 54);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new Size(142, 25);
            this.txtIP.TabIndex = 29;
            // 
            // chkVarUsedIP
            // 
            this.chkVarUsedIP.Anchor = AnchorStyles.Right;
            this.chkVarUsedIP.AutoSize = true;
            this.chkVarUsedIP.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkVarUsedIP.Location = new Point(300, 87);
            this.chkVarUsedIP.Margin = new Padding(3, 3, 0, 3);
            this.chkVarUsedIP.Name = "chkVarUsedIP";
            this.chkVarUsedIP.Size = new Size(63, 21);
            this.chkVarUsedIP.TabIndex = 31;
            this.chkVarUsedIP.Text = "寄存器";
            this.chkVarUsedIP.UseVisualStyleBackColor = true;
            // 
            // btnIpAddr
            // 
            this.btnIpAddr.Anchor = AnchorStyles.Left;
            this.btnIpAddr.Enabled = false;
            this.btnIpAddr.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnIpAddr.Location = new Point(363, 85);
            this.btnIpAddr.Margin = new Padding(0, 3, 0, 3);
            this.btnIpAddr.Name = "btnIpAddr";
            this.btnIpAddr.Size = new Size(76, 25);
            this.btnIpAddr.TabIndex = 32;
            this.btnIpAddr.UseVisualStyleBackColor = true;
            // 
            // chkVarUsedType
            // 
            this.chkVarUsedType.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkVarUsedType.AutoSize = true;
            this.chkVarUsedType.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkVarUsedType.Location = new Point(376, 181);
            this.chkVarUsedType.Margin = new Padding(3, 6, 0, 3);
            this.chkVarUsedType.Name = "chkVarUsedType";
            this.chkVarUsedType.Size = new Size(63, 21);
            this.chkVarUsedType.TabIndex = 12;
            this.chkVarUsedType.Text = "寄存器";
            this.chkVarUsedType.UseVisualStyleBackColor = true;
            // 
            // btnVarType
            // 
            this.btnVarType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnVarType.Enabled = false;
            this.btnVarType.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnVarType.Location = new Point(442, 178);
            this.btnVarType.Name = "btnVarType";
            this.btnVarType.Size = new Size(72, 27);
            this.btnVarType.TabIndex = 16;
            this.btnVarType.UseVisualStyleBackColor = true;
            // 
            // ClientConfigForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(523, 274);
            this.Controls.Add(this.tlpServer);
            this.Name = "ClientConfigForm";
            this.Padding = new Padding(3);
            this.Text = "客户端配置";
            this.Controls.SetChildIndex(this.tlpServer, 0);
            this.tlpServer.ResumeLayout(false);
            this.tlpServer.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
