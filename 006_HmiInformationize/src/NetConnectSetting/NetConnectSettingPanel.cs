/*
 * Hosts a network-connection settings tab: a drop-down of access ways above a panel that holds one
 * settings control for the chosen way. Every change of way, whether from the user or from code,
 * goes through CboFirstNetAccess_SelectedIndexChanged, which clears the panel, builds the matching
 * control and records the way in CurrentLowerNetAccess. Code paths pass a null sender so the link
 * is told the change was not manual. Stored configuration comes in through SetNetAccess, which
 * picks the drop-down entry by comparing localized labels, and goes out through
 * GetNetConfigLocalUnit into download messages. The IFunctionPage hooks lock the drop-down and
 * scan button while downloads, refreshes and short breaks run, and unlock them when these end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Link.V2.Beans;
using Google.Protobuf;
using Hmi.Project;

namespace Hmi.Informationize.NetConnectSetting
{
    public class NetConnectSettingPanel : UserControl, IFunctionPage
    {
        public InformationizeHelper infoHelper { get; set; }
        /// <summary>
        /// Set by the change handler to the way chosen in the drop-down; GetNetConfigLocalUnit
        /// stamps it over whatever way the settings control reports.
        /// </summary>
        public NetAccessTypeEnum CurrentLowerNetAccess;
        public const string StaticPageName = "NetConnectSettingPage";
        public string PageName => StaticPageName;
        public bool HasShow { get; set; }
        /// <summary>
        /// Holds the config last built by OnDownloadAllClick; it is null when no settings control
        /// could be built.
        /// </summary>
        private NetConfigLocal netCnf;
        /// <summary>
        /// Holds the drop-down index that SetNetAccess ended on after matching a stored config.
        /// </summary>
        private int preFirst;
        private int preSecond;
        //正常情况下置false ,如果由其他页面手动切换，则设置true
        private bool isChangeMode = false;
        /// <summary>
        /// Lets OnShown fill the settings control from the stored config only on its first call;
        /// later showings keep what is on screen.
        /// </summary>
        private bool isLoadOver = false;

        private IContainer components = null;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label2;
        private ComboBox CboFirstNetAccess;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelFirstParama;
        private Button btnScan;

        private NetConfigLocal NetCnf
        {
            get
            {
                return netCnf;
            }

            set
            {
                netCnf = value;
            }
        }

        public int PreFirst
        {
            get
            {
                return preFirst;
            }

            set
            {
                preFirst = value;
            }
        }

        public int PreSecond
        {
            get
            {
                return preSecond;
            }

            set
            {
                preSecond = value;
            }
        }

        public NetConnectSettingPanel(InformationizeHelper informationizeHelper)
        {
            InitializeComponent();
            // The choices are bound on Load rather than here, so the drop-down stays empty until
            // the control is first loaded.
            Load += Page_Load;
            infoHelper = informationizeHelper;
            
        }

        private void ResetUIByLanguager()
        {
            label2.Text = infoHelper.GetLangaugerString("TextForNetCheckPage1");//请先配置网口";
            btnScan.Text = infoHelper.GetLangaugerString("TextForNetCheckPage2");//"扫描网络";
        }

        private void Page_Load(object sender, EventArgs e)
        {
            ResetUIByLanguager();
            BindingControlDatasource();
        }

        private void BindingControlDatasource()
        {
            // Entry order is relied on by index elsewhere: 2 is the serial 2/VPN way in
            // BtnScan_Click, 3 is Ethernet in OnShown, and OnDownLoadOver maps a stored number to
            // an index. The tablet USB way has no entry.
            CboFirstNetAccess.Items.Clear();
            CboFirstNetAccess.Items.Add(infoHelper.GetLangaugerString("TextForFrmMain97")); //请选择
            CboFirstNetAccess.Items.Add(infoHelper.GetLangaugerString("TextForDownloadPage15"));//串口、usb
            CboFirstNetAccess.Items.Add(infoHelper.GetLangaugerString("TextForDownloadPage16"));//串口2、vpn
            CboFirstNetAccess.Items.Add(infoHelper.GetLangaugerString("TextForNetCheckPage3"));//以太网口

            // Clear leaves the index at -1, so setting 0 raises the handler wired in
            // InitializeComponent with a non-null sender, which empties the settings panel.
            CboFirstNetAccess.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the panel's network settings as last read: the way, and its settings control filled.
        /// </summary>
        private void RefreshView()
        {
            // SetNetAccess has already rebuilt the settings control, so InitAccessWay fills that
            // new control; when the way is "select", the panel is empty and nothing is filled.
            SetNetAccess(infoHelper.NetConfigLocal);
            (panelFirstParama.Controls.Count > 0 ? panelFirstParama.Controls[0] as ISelectModel : null)?.InitAccessWay(infoHelper.NetConfigLocal);
        }

        private void SetNetAccess(NetConfigLocal result)
        {
            for (int i = 0; i < CboFirstNetAccess.Items.Count; i++)
            {
                // Matching uses the localized label of the stored way, so a way without an entry,
                // such as tablet USB, matches nothing and the current selection stays.
                if (GetSeleteItem(result.NetAccessType.Normal) == (CboFirstNetAccess.Items[i] as string))
                {
                    // The handler is detached so that setting the index does not fire it as if the
                    // user had chosen, and it is reattached at once.
                    CboFirstNetAccess.SelectedIndexChanged -= CboFirstNetAccess_SelectedIndexChanged;
                    CboFirstNetAccess.SelectedIndex = i;
                    CboFirstNetAccess.SelectedIndexChanged += CboFirstNetAccess_SelectedIndexChanged;
                }
            }
            // The handler is then called once by hand with a null sender, so the control is
            // rebuilt even when the index did not change and the link sees a non-manual change.
            preFirst = CboFirstNetAccess.SelectedIndex;
            //根据选中的类型调用不同的参数配置界面
            CboFirstNetAccess_SelectedIndexChanged(null, null);
        }

        private string GetSeleteItem(NetAccessTypeEnum netAccessTypeEnum)
        {
            // Five labels in enum order, one more than the drop-down holds; an unknown way falls
            // back to the "select" label.
            string[] itemValues = new[]
            {
                infoHelper.GetLangaugerString("TextForFrmMain97") ,//"请选择"
                infoHelper.GetLangaugerString("TextForDownloadPage15"), //"串口、USB";
                infoHelper.GetLangaugerString("TextForDownloadPage16"), //"串口2、VPN";
                infoHelper.GetLangaugerString("TextForNetCheckPage3"), //以太网口
                infoHelper.GetLangaugerString("TextForNetCheckPage4") //PC USB接口(U口); 
            };
            switch (netAccessTypeEnum)
            {
                case NetAccessTypeEnum.Select: return itemValues[0]; break;
                case NetAccessTypeEnum.UsbAndSerialPort: return itemValues[1]; break;
                case NetAccessTypeEnum.SerialPort2AndVpn: return itemValues[2]; break;
                case NetAccessTypeEnum.Ethernet: return itemValues[3]; break;
                case NetAccessTypeEnum.UsbOnTablet: return itemValues[4]; break;
                default: return itemValues[0];
            }
        }

        private NetAccessTypeEnum GetNetAccessType(string name)
        {
            // Any label that is not one of the four ways, including "select", gives Select.
            NetAccessTypeEnum netAccessType = NetAccessTypeEnum.Select;
            if (name == infoHelper.GetLangaugerString("TextForDownloadPage15")) //"串口、USB";
            {
                netAccessType = NetAccessTypeEnum.UsbAndSerialPort;
            }
            else if (name == infoHelper.GetLangaugerString("TextForDownloadPage16")) //"串口2、VPN";
            {
                netAccessType = NetAccessTypeEnum.SerialPort2AndVpn;
            }
            else if (name == infoHelper.GetLangaugerString("TextForNetCheckPage3")) //"以太网口"
            {
                netAccessType = NetAccessTypeEnum.Ethernet;
            }
            else if (name == infoHelper.GetLangaugerString("TextForNetCheckPage4"))//"PC USB接口(U口)"
            {
                netAccessType = NetAccessTypeEnum.UsbOnTablet;
            }
            return netAccessType;
        }

        /// <summary>
        /// 获取PLC上的网络信息
        /// </summary>
        /// <returns></returns>
        private NetConfigLocal GetNetConfigLocalUnit()
        {
            // This default is what is returned when the hosted control is not an ISelectModel; in
            // that case only its access way gets set below.
            NetConfigLocal unit = new NetConfigLocal();
            // Builds the settings control of the current combo selection where none is shown, so the
            // values typed into a shown one are kept; with nothing selected or the tablet USB entry,
            // the panel stays empty and null is returned.
            if (panelFirstParama.Controls.Count == 0)
            {
                CboFirstNetAccess_SelectedIndexChanged(null, null);
            }
            if (panelFirstParama.Controls.Count == 0)
            {

                return null;
            }
            //可绕过选择检测，直接获取type参数
            if (panelFirstParama.Controls[0] is ISelectModel)
            {
                unit = (panelFirstParama.Controls[0] as ISelectModel).GetNetConfigLocalUnit();
            }

            if (unit != null)
            {
                unit.NetAccessType.Normal = CurrentLowerNetAccess;
            }

            return unit;
        }

        private void BtnScan_Click(object sender, EventArgs e)
        {
            // Scanning is refused for the serial 2/VPN entry, and a message is shown instead.
            if(CboFirstNetAccess.SelectedIndex == 2)
            {
                infoHelper.ShowMsgBox(infoHelper.GetLangaugerString("soloNetWork"), infoHelper.GetLangaugerString("Caption"));
                return;
            }
            // Only hosted controls of type Seek are asked to rescan; other settings controls
            // ignore the button.
            for (int i = 0; i < panelFirstParama.Controls.Count; i++)
            {
                if (panelFirstParama.Controls[i] is Seek)
                {
                    (panelFirstParama.Controls[i] as Seek).RefreshScan();
                }
            }
        }

        private void CboFirstNetAccess_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Whatever was typed into the previous settings control is dropped here, because a new
            // control is built for each call.
            panelFirstParama.Controls.Clear();
            // The sender is non-null only when the drop-down raised the event, so code paths that
            // pass null report a non-manual change.
            infoHelper.GetHmiLink().UpdateConnectMode2(sender != null);
            int index = CboFirstNetAccess.SelectedIndex;
            NetAccessTypeEnum selecttype = GetNetAccessType(CboFirstNetAccess.SelectedItem.ToString());
            CurrentLowerNetAccess = selecttype;

            bool zsrIsExistComPort = false;
            // ExistComPort is computed only for a real way under a ZSRLinkAdapter; it is true when
            // that adapter's uart is not connected, and it is used only by the Ethernet control.
            if (CboFirstNetAccess.SelectedItem.ToString() != infoHelper.GetLangaugerString("TextForFrmMain97") && infoHelper.GetHmiLinkAdapter() is ZSRLinkAdapter)
            {
                zsrIsExistComPort =  !(infoHelper.GetHmiLinkAdapter() as ZSRLinkAdapter).uart.IsConnected;
            }

            switch (selecttype)
            {
                case NetAccessTypeEnum.UsbAndSerialPort:
                    {
                        UsbSerialPort serialPort = new UsbSerialPort(infoHelper);
                        panelFirstParama.Controls.Add(serialPort);
                        break;
                    }
                case NetAccessTypeEnum.SerialPort2AndVpn://VPN只能处置在第二项上
                    {
                        SerialPort2 port2 = new SerialPort2(infoHelper);
                        panelFirstParama.Controls.Add(port2);
                        break;
                    }
                case NetAccessTypeEnum.Ethernet:
                    {
                        EthernetControl usbSerial = new EthernetControl(infoHelper, PageName);
                        usbSerial.ExistComPort = zsrIsExistComPort;
                        panelFirstParama.Controls.Add(usbSerial);
                        break;
                    }
                // Tablet USB and "select" leave the panel empty, which makes GetNetConfigLocalUnit
                // return null.
                case NetAccessTypeEnum.UsbOnTablet:
                    {
                        break;
                    }
                case NetAccessTypeEnum.Select:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns false both for no selection and for the "select" entry, but shows the message
        /// only when no selection exists (-1).
        /// </summary>
        private bool CheckCboNetAccess()
        {
            int first = CboFirstNetAccess.SelectedIndex;

            if (-1 == first)
            {
                infoHelper.ShowMsgBox(infoHelper.GetLangaugerString("TextForNetCheckPage7")/*请选择联机方式!*/);
            }

            return 0 != first;
        }

        /// <summary>
        /// 断开链接之后处理
        /// </summary>
        public void OnDisconnected()
        {
            // Unlocks the choice and rebuilds the control for the current way, so values typed
            // before the break are lost.
            btnScan.Enabled = true;
            CboFirstNetAccess.Enabled = true;
            CboFirstNetAccess_SelectedIndexChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// 下载之前执行
        /// </summary>
        public void OnDownLoadClick()
        {
            btnScan.Enabled = false;
            CboFirstNetAccess.Enabled = false;
        }

        /// <summary>
        /// 发生短暂断链的时候执行
        /// </summary>
        public void OnShortBreak()
        {
            btnScan.Enabled = false;
            CboFirstNetAccess.Enabled = false;
        }

        /// <summary>
        /// 短暂断链恢复后执行
        /// </summary>
        public void OnRecoverFromShortBreak()
        {
            // A short break is recovered like the end of a download: the controls are re-enabled
            // and the stored config is reloaded.
            AfterShown();
        }

        /// <summary>
        /// 刷新页面的时候执行
        /// </summary>
        public void OnRefreshClick()
        {
            btnScan.Enabled = false;
            CboFirstNetAccess.Enabled = false;
        }

        public bool OnDownloadAllClick(IMessage message)
        {
            // NetCnf is null when no settings control exists, and that null is written into the
            // message.
            NetCnf = GetNetConfigLocalUnit();
            if (message is NetConfig)
            {
                (message as NetConfig).Info = NetCnf;
            }
            else if (message is NetConfigDownload)
            {
                (message as NetConfigDownload).Info = NetCnf;
            }
            else
            {
                // Only NetConfig and NetConfigDownload carry the config; any other message type
                // throws.
                throw new Exception("参数出错");
            }
            return true;
        }

        public void OnReadAll(IMessage message)
        {
            // Messages other than NetConfigLocal are ignored.
            if(message is NetConfigLocal)
            {
                SetNetAccess(message as NetConfigLocal);
            }
        }

        public void OnClose()
        {
            Hmi.Link.V2.Beans.NetAccessTypeEnum nat;
            // On leaving the tab, the way that the link currently uses for this topic is handed
            // back to the helper.
            infoHelper.GetHmiLink().GetCurrentNetAccess(out nat, infoHelper.Topic);
            infoHelper.UpdateCurrentNetAccess(nat, true);
        }

        public void CloseFunction()
        {
        }

        public void OnShown()
        {
            // A copy is used, so filling the controls does not change the helper's stored config.
            NetConfigLocal netConfigLocal = infoHelper.DataOpretion.CopyEntity(infoHelper.NetConfigLocal);
            if (CboFirstNetAccess.SelectedIndex == 3)
            {
                // Index 3 is the Ethernet entry, so Controls[0] is the EthernetControl. Here
                // ExistComPort is true whenever the adapter's type is exactly ZSRLinkAdapter,
                // whereas the change handler also requires its uart to be disconnected.
                bool zsrIsExistComPort = infoHelper.GetHmiLink().GetHmiLinkAdapter().GetType() == typeof(ZSRLinkAdapter);
                EthernetControl ethernetControl = panelFirstParama.Controls[0] as EthernetControl;
                ethernetControl.ExistComPort = zsrIsExistComPort;
                ethernetControl.form_show();
            }
            // Index 0 is "select" and leaves the panel empty, so filling is skipped for it.
            if (isLoadOver == false)
            {
                if (CboFirstNetAccess.SelectedIndex > 0)
                {
                    NetAccessTypeEnum selecttype = GetNetAccessType(CboFirstNetAccess.SelectedItem.ToString());
                    switch (selecttype)
                    {
                        case NetAccessTypeEnum.UsbAndSerialPort:
                            {
                                (panelFirstParama.Controls[0] as UsbSerialPort).InitAccessWay(netConfigLocal);
                                break;
                            }
                        case NetAccessTypeEnum.SerialPort2AndVpn://VPN只能处置在第二项上
                            {
                                (panelFirstParama.Controls[0] as SerialPort2).InitAccessWay(netConfigLocal);
                                break;
                            }
                        case NetAccessTypeEnum.Ethernet:
                            {
                                (panelFirstParama.Controls[0] as EthernetControl).InitAccessWay(netConfigLocal);
                                break;
                            }
                        case NetAccessTypeEnum.UsbOnTablet:
                            {
                                break;
                            }
                        case NetAccessTypeEnum.Select:
                            {
                                break;
                            }
                    }
                }

                isLoadOver = true;
            }
            // The client dialog is opened on every showing, not only the first.
            infoHelper.OpenClientDialog(PageName);
        }

        public void AfterShown()
        {
            OnDownLoadOver();
        }

        public void OnDownLoadOver()
        {
            btnScan.Enabled = true;
            CboFirstNetAccess.Enabled = true;
            // The current control is rebuilt first; BindingControlDatasource then rebinds the
            // entries, which raises the handler again at index 0.
            CboFirstNetAccess_SelectedIndexChanged(null, EventArgs.Empty);
            BindingControlDatasource();
            NetConfigLocal netConfigLocal = infoHelper.DataOpretion.CopyEntity(infoHelper.NetConfigLocal);
            // The stored number is shifted down by one to become an index; for example, 4 gives
            // index 3 (Ethernet), and 0 gives -1, which is mapped to 0 ("select").
            int result = netConfigLocal.NetAccessTypeTwoChoose.Normal - 1;
            CboFirstNetAccess.SelectedIndex = result == -1 ? 0 : result;
            // SetNetAccess then picks the entry by the stored NetAccessType and builds its control
            // with a non-manual change; when no label matches, the index set above stays.
            SetNetAccess(netConfigLocal);
        }

        public void Recive(string pageName, object data)
        {
        }

        // The informationize window's calls (IFunctionPage): set up, tab shown, tab left.
        // Called from a thread-pool thread (InformationizeMainForm.InitAllPages): the page marshals to its own thread, or refreshes once loaded (its choices are bound on Load).
        public void TableHistory_Init() { if (IsHandleCreated) BeginInvoke(new Action(RefreshView)); else Load += (s, e) => RefreshView(); }

        public void TableHistory_Shown() => OnShown();

        public void TableHistory_Hide() => OnClose();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 40-pixel header row (label, drop-down and scan button in 150, 200 and
        /// remaining-width columns) above a fill panel that hosts one settings control. The
        /// drop-down's change handler is wired here, so it is already live when Load binds the
        /// entries.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label2 = new Label();
            this.CboFirstNetAccess = new ComboBox();
            this.btnScan = new Button();
            this.panelFirstParama = new Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelFirstParama, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(800, 500);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.CboFirstNetAccess, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnScan, 2, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(794, 34);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            // 
            // CboFirstNetAccess
            // 
            this.CboFirstNetAccess.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.CboFirstNetAccess.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CboFirstNetAccess.FormattingEnabled = true;
            this.CboFirstNetAccess.Name = "CboFirstNetAccess";
            this.CboFirstNetAccess.TabIndex = 1;
            this.CboFirstNetAccess.SelectedIndexChanged += new EventHandler(this.CboFirstNetAccess_SelectedIndexChanged);
            // 
            // btnScan
            // 
            this.btnScan.Anchor = AnchorStyles.Left;
            this.btnScan.AutoSize = true;
            this.btnScan.Name = "btnScan";
            this.btnScan.TabIndex = 2;
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new EventHandler(this.BtnScan_Click);
            // 
            // panelFirstParama
            // 
            this.panelFirstParama.AutoScroll = true;
            this.panelFirstParama.Dock = DockStyle.Fill;
            this.panelFirstParama.Location = new Point(3, 43);
            this.panelFirstParama.Name = "panelFirstParama";
            this.panelFirstParama.Size = new Size(794, 454);
            this.panelFirstParama.TabIndex = 1;
            // 
            // NetConnectSettingPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NetConnectSettingPanel";
            this.Size = new Size(800, 500);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
