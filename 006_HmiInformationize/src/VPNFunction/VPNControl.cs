/*
 * A settings control for the VPN side of the transmission page, with four IP boxes (network
 * address, mask, host, gateway) and a button that opens or closes an OpenVPN connection. When the
 * network, mask or host box loses focus, all three are validated in turn. If they pass, the
 * related boxes are recomputed with SubNetMaskUtil and the values are written to the VPN section
 * of the INI file. The pre* fields remember the last rejected text so the same value is not
 * reported twice, and the button handlers clear them. DisPlayView fills the boxes from a
 * TransConfig read by TransmissionPage, and GetNetTransParamter reads them back.
 */
using Hmi.BaseTool;
using Hmi.BaseTool.EventArg;
using Hmi.Core.UI;
using Hmi.Informationize.Helpers;
using Hmi.Informationize.Helpers.Base;
using Hmi.Link.V2.Beans;
using Hmi.UI.UI.CustomControls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using RegexValidator = Hmi.BaseTool.RegexValidator;

namespace Hmi.Informationize.VPNFunction
{
    /// <summary>
    /// VPN配置控件
    /// </summary>
    public class VPNControl : BaseTransControl
    {
        // The INI section of the VPN network's values
        private const string infName = "VPN";

        // The page that holds this control, set by it
        internal TransmissionPage layoutTransmission;

        // openvpn 使用的助手类
        OpenVPN openVPNHelper = new OpenVPN();

        // 用作避免重复报“下载配置报错信息”
        private string preMask = "";
        /// <summary>
        /// Last network-address text rejected for a mask mismatch or a shared segment. While the
        /// box still holds it, TxtVirtualNetSegmentCheck returns false at once without a new toast.
        /// </summary>
        private string preSNetSegment = "";
        /// <summary>
        /// The same for the host box: the last host text rejected for a mask mismatch or a shared
        /// segment.
        /// </summary>
        private string preENetSegment = "";

        // 用于PPT使用 在我们少量使用ppt中存在这个值 没有配置服务端ip地址
        public string TimeInScreen = "";

        private bool _btnState;

        /// <summary>
        /// 按钮状态
        /// </summary>
        private bool BtnState
        {
            set => _btnState = value;
        }

        #region 辅助函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public VPNControl(InformationizeHelper informationizeHelper) : base(informationizeHelper)
        {
            InitializeComponent();
            ResetUIByLanguager();
        }

        /// <summary>
        /// 根据语言类型 重置界面
        /// </summary>
        private void ResetUIByLanguager()
        {
            this.label17.Text = "虚拟网段地址:";
            this.label4.Text = "虚拟网段子网  DNS服务器:";
            this.label1.Text = "，可以";

            this.txtVirtualNetSegment2.InitIpString("0.0.0.0");
            this.txtVirtualGateWay.InitIpString("0.0.0.0");
            this.txtVirtualNetSegment.InitIpString("0.0.0.0");
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void VPNControl_Load(object sender, EventArgs e)
        {
            // Handlers are attached on Load, so the focus checks and the helper's events take
            // effect only after the control has been loaded.
            VpnControlBindingEvent();
            // label7 shows the status text reported by the OpenVPN helper.
            this.label7.Text = openVPNHelper.CheckOpenVPNStatus();
            this.labelVpnStatus.Text = "Vpn不需要配置";
        }

        /// <summary>
        /// 断开VPNHelper会触发切换界面
        /// </summary>
        private void VpnControlBindingEvent()
        {
            txtVirtualNetSegment2.LostFocus += TxtVirtualNetSegment2_LostFocus;
            txtVirtualNetSegment.LostFocus += TxtVirtualNetSegment_LostFocus;
            txtMask.LostFocus += TxtMask_LostFocus;
            openVPNHelper.onConnectionChanged += OpenVPNHelper_onConnectionChanged;
            openVPNHelper.onStatusChanged += OpenVPNHelper_onStatusChanged;
        }
        #endregion

        #region VPN网段和网关地址关联

        private void TxtMask_LostFocus(object sender, EventArgs e)
        {
            // The mask, network and host boxes are checked in that order, stopping at the first
            // failure, which shows its own toast.
            bool valid = TxtMaskCheck();

            if (valid)
            {
                valid = TxtVirtualNetSegmentCheck(txtVirtualNetSegment);
            }
            if (valid)
            {
                valid = TxtVirtualNetSegmentCheck(txtVirtualNetSegment2);
            }

            if (valid)
            {
                // With a valid mask, the network segment and the address range are derived from
                // the mask alone, and the gateway and host boxes are then set to the first address
                // of that range.
                var scUtil = new SubNetMaskUtil(txtMask.GetIpString());
                // An INI write failure only shows a toast; the boxes below are updated anyway.
                try
                {
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetSubnetMask, txtMask.GetIpString(), false);
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetNetSegment, scUtil.NetSegment, false);
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetFirstIpAddress, scUtil.IpScopeStart, true);
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetFinalIpAddress, scUtil.IpScopeEnd, false);
                }
                catch (Exception)
                {
                    ToastMessageBox.Show("设置失败,请尝试重新启动上位机！");
                }

                this.txtVirtualGateWay.SetIpString(scUtil.IpScopeStart);
                this.txtVirtualNetSegment2.SetIpString(scUtil.IpScopeStart, scUtil.NetSegment);
            }
        }

        private void TxtVirtualNetSegment2_LostFocus(object sender, EventArgs e)
        {
            // The host, mask and network boxes are checked in that order.
            var valid = TxtVirtualNetSegmentCheck(txtVirtualNetSegment2);
            if (valid)
            {
                valid = TxtMaskCheck();
            }

            if (valid)
            {
                valid = TxtVirtualNetSegmentCheck(txtVirtualNetSegment);
            }

            if (valid)
            {
                string[] ss = txtVirtualNetSegment2.GetIpString().Split(new char[] { '.' });
                if (ss.Length == 4 && Convert.ToInt32(ss[3]) > 253)
                {
                    ToastMessageBox.Show("ip段的首地址不应该大于253,会导致之后的DHCP服务器启动失败!");
                }
                else
                {
                    // 更新主机地址和mask
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetIpAddress, txtVirtualNetSegment2.GetIpString(), true);
                    // The host address, already written, is copied to the gateway box. The mask is
                    // then derived from the host address and written together with the segment and
                    // the first and last addresses from the same SubNetMaskUtil.
                    this.txtVirtualGateWay.SetIpString(txtVirtualNetSegment2.GetIpString());
                    SubNetMaskUtil sub = new SubNetMaskUtil(txtVirtualNetSegment2.GetIpString());
                    txtMask.SetIpString(sub.SubnetMask);

                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetSubnetMask, txtMask.GetIpString(), false);
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetNetSegment, sub.NetSegment, false);
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetFirstIpAddress, sub.FirstIp, false);
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetFinalIpAddress, sub.LastIp, true);
                }
            }
        }

        private void TxtVirtualNetSegment_LostFocus(object sender, EventArgs e)
        {
            // The network, mask and host boxes are checked in that order.
            bool valid = TxtVirtualNetSegmentCheck(txtVirtualNetSegment);
            if (valid)
            {
                valid = TxtMaskCheck();
            }

            if (valid)
            {
                valid = TxtVirtualNetSegmentCheck(txtVirtualNetSegment2);
            }

            if (valid)
            {
                SubNetMaskUtil sub = null;
                if (!txtVirtualNetSegment2.GetIpString().Equals(txtVirtualNetSegment2.InitIp))
                {
                    sub = new SubNetMaskUtil(txtVirtualNetSegment2.GetIpString());
                }
                else
                {
                    string[] segs = txtVirtualNetSegment.GetIpString().Split('.');
                    sub = new SubNetMaskUtil(string.Format("{0}.{1}.{2}.{3}", segs[0], segs[1], segs[2], (int.Parse(segs[3]) + 10)));
                    txtVirtualNetSegment2.SetIpString(sub.IpScopeStart);
                    txtMask.SetIpString(sub.SubnetMask);
                }
                // The network box text is stored as it stands, while the other four keys come from
                // sub; the three boxes are then set from sub as well.
                CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetNetSegment, txtVirtualNetSegment.GetIpString(), false);
                CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetFirstIpAddress, sub.FirstIp, false);
                CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetIpAddress, sub.IpScopeStart, false);
                CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetFinalIpAddress, sub.LastIp, false);
                CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetSubnetMask, sub.SubnetMask, true);

                this.txtVirtualGateWay.SetIpString(sub.IpScopeStart);
                this.txtVirtualNetSegment2.SetIpString(sub.IpScopeStart, sub.NetSegment);
                this.txtMask.SetIpString(sub.SubnetMask);
            }
        }
        #endregion

        #region 数据更新

        /// <summary>
        /// 显示参数
        /// </summary>
        /// <param name="result"></param>
        internal void DisPlayView(TransConfig result)
        {
            if (result.VPNConfig != null)
            {
                if (result.VPNConfig.IPAddressPoolStart == null)//还未设定IP地址池参数时
                {
                    result.VPNConfig.IPAddressPoolStart = "192.168.5.2"; ;
                }
                // curr is used only for its IPAddress, which fills the host box in the branch
                // where a config was read.
                NetworkInfo curr = new NetworkInfo(result.VPNConfig.IPAddressPoolStart);
                curr.Mask = result.VPNConfig.NetSegment;
                //为空则表示没有读到配置，用默认配置刷新
                if (string.IsNullOrEmpty(result.VPNConfig.Ip))
                {
                    this.txtVirtualGateWay.Text = "192.168.5.1";
                    this.txtVirtualNetSegment2.Text = "192.168.5.2";
                    this.txtVirtualNetSegment.Text = "192.168.5.0";
                    this.txtMask.Text = "255.255.255.0";

                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetIpAddress, "192.168.5.1", true);
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetGateway, "192.168.5.1", false);
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetNetSegment, "192.168.5.0", false);
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetFirstIpAddress, "192.168.5.2", false);
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetFinalIpAddress, "192.168.5.253", false);
                    CNLink_Plugins.BaseFunction.INILib.ini.SetVar(infName, Informationize.NetSubnetMask, txtMask.Text, true);
                }
                else//读到配置刷新
                {
                    this.txtVirtualNetSegment2.SetIpString(string.IsNullOrEmpty(curr.IPAddress) ? "192.168.5.2" : curr.IPAddress);

                    // 只有这一种情况意味着需要更新界面展示
                    //网关不能是用户设置了是这个值，而且所设置的值也并未保存在配置文件，所以就需要展示配置文件里的值。
                    NetworkInfo poolStart = new NetworkInfo(result.VPNConfig.IPAddressPoolStart);
                    NetworkInfo poolEnd = new NetworkInfo(result.VPNConfig.IPAddressPoolEnd);
                    // Slash is taken from poolStart before SetUseMask32 is called on it, and that value
                    // becomes the mask of poolEnd; poolEnd then supplies the mask and network boxes.
                    var slash = poolStart.Slash;
                    poolStart.SetUseMask32();
                    poolEnd.Mask = slash;
                    this.txtVirtualGateWay.Text = poolStart.IPAddress;
                    this.txtMask.Text = poolEnd.Mask;
                    this.txtVirtualNetSegment.Text = poolEnd.NetworkAddress;
                }
            }

        }

        /// <summary>
        /// 检查子网掩码 合法性
        /// </summary>
        /// <returns></returns>
        private bool TxtMaskCheck()
        {
            string mask = txtMask.GetIpString();
            // Returns false at once, with no new toast, while the mask equals the last rejected
            // one; preMask is recorded on each failure below.
            if (preMask != "" && mask == preMask)
            {
                return false;
            }

            // A trailing dot is dropped before the format and validity checks.
            if (mask[mask.Length - 1] == '.')
            {
                mask = mask.Substring(0, mask.Length - 1);
            }
            if (!RegexValidator.IPv4.IsMatch(mask))
            {
                preMask = mask;
                ToastMessageBox.Show("子网掩码格式不正确!");
                return false;
            }

            if (!SubNetMaskUtil.IsMask(mask))
            {
                preMask = mask;
                ToastMessageBox.Show("子网掩码不合法!");
                return false;
            }

            string[] maskParts = mask.Split(new char[] { '.' });
            string[] netParts = txtVirtualNetSegment2.GetIpString().Split(new char[] { '.' });
            int sameCondition = 0;
            if (maskParts.Length == 4 && netParts.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (Convert.ToInt32(maskParts[i]) == 255 && Convert.ToInt32(netParts[i]) != 0)
                    {
                        sameCondition++;
                    }
                }
            }

            if (sameCondition == 4)
            {
                preMask = mask;
                ToastMessageBox.Show("子网掩码和主机地址不能在同一网段!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查虚拟网段地址合法性
        /// </summary>
        /// <returns></returns>
        private bool TxtVirtualNetSegmentCheck(IPMaskedTextBox ipBox)
        {
            var txtText = ipBox.GetIpString();
            if (ipBox == txtVirtualNetSegment)
            {
                // Each box has its own remembered rejection. While the box still holds that text,
                // the check fails without a toast.
                if (preSNetSegment != "" && txtText == preSNetSegment)
                {
                    return false;
                }
            }
            else
            {
                if (preENetSegment != "" && txtText == preENetSegment)
                {
                    return false;
                }
            }

            if (txtText[txtText.Length - 1] == '.')
            {
                txtText = txtText.Substring(0, txtText.Length - 1);
            }

            // A format failure is not remembered, so it is reported each time.
            if (!RegexValidator.IPv4.IsMatch(txtText))
            {
                ToastMessageBox.Show("虚拟网段地址格式不正确!");
                ipBox.Focus();
                return false;
            }

            // The address is checked against the current mask box, and a mismatch is remembered
            // for the box that failed.
            if (!SubNetMaskUtil.IsHost(txtText, txtMask.GetIpString()))
            {
                if (ipBox == txtVirtualNetSegment)
                {
                    preSNetSegment = txtText;
                }
                else
                {
                    preENetSegment = txtText;
                }

                ToastMessageBox.Show("虚拟网段地址和子网掩码不匹配!");
                ipBox.Focus();
                return false;
            }

            if (ipBox == txtVirtualNetSegment)
            {
                string[] vs = txtText.Split('.');
                string[] hs = txtVirtualNetSegment2.GetIpString().Split('.');
                int sameCondition = 0;
                if (vs.Length == 4 && hs.Length == 4)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (Convert.ToInt32(vs[i]) != 0 && Convert.ToInt32(hs[i]) != 0)
                        {
                            sameCondition++;
                        }
                    }
                }

                if (sameCondition == 4)
                {
                    preSNetSegment = txtText;
                    ToastMessageBox.Show("虚拟网段地址和主机地址不能在同一网段!");
                    ipBox.Focus();
                    return false;
                }
            }
            else
            {
                // The same count from the host box's side, so both boxes are refused in the same
                // cases.
                string[] hs = txtText.Split('.');
                string[] vs = txtVirtualNetSegment.GetIpString().Split('.');
                int sameCondition = 0;

                if (hs.Length == 4 && vs.Length == 4)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (Convert.ToInt32(hs[i]) != 0 && Convert.ToInt32(vs[i]) != 0)
                        {
                            sameCondition++;
                        }
                    }
                }

                if (sameCondition == 4)
                {
                    preENetSegment = txtText;
                    ToastMessageBox.Show("虚拟网段地址和主机地址不能在同一网段!");
                    ipBox.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 如果验证失败，返回false
        /// </summary>
        internal bool CheckVpnSet()
        {
            // Uses the same order as the mask handler, but derives and writes nothing.
            // TransmissionPage calls it before reading the VPN values.
            bool valid = TxtMaskCheck();

            if (valid)
            {
                valid = TxtVirtualNetSegmentCheck(txtVirtualNetSegment);
            }
            if (valid)
            {
                valid = TxtVirtualNetSegmentCheck(txtVirtualNetSegment2);
            }
            return valid;
        }

        /// <summary>
        /// vpn打开关闭Btn的点击事件
        /// </summary>
        private void BtnVpn_Click(object sender, EventArgs e)
        {
            // Clearing the remembered rejections makes the next check report the same bad values
            // again.
            preMask = "";
            preSNetSegment = "";
            preENetSegment = "";

            //需给出防止连续点击的操作
            if (this.BtnVpn.Text.Equals("打开vpn"))
            {
                OpenVPNClick();
                return;
            }

            // The action depends on the button text. Any other text, such as the connected or
            // switching text, does nothing.
            if (this.BtnVpn.Text.Equals("关闭vpn"))
            {
                CloseVPNClick();
            }
        }

        /// <summary>
        /// vpn打开按钮的点击事件
        /// </summary>
        private bool OpenVPNClick()
        {
            // 校验
            try
            {
                // Host types AutoCom, STK and AndCfg cannot use the VPN and are sent back to
                // serial mode.
                var hostType = infoHelper.GetIntPointValue(Protocol.MdtHostType);
                if (hostType == (uint)EMdtHostType.AutoCom ||
                    hostType == (uint)EMdtHostType.STK ||
                    hostType == (uint)EMdtHostType.AndCfg)
                {
                    SysMessageBox.Show("Andcfg系列不支持VPN功能,请切换至com模式。");
                    return false;
                }

                // 数据下发并刷新界面
                if (!layoutTransmission.OnDownloadAllClick())
                {
                    // A false download result shows this toast and resets BtnState.
                    ToastMessageBox.Show("VPN参数获取失败，请重试");
                    BtnState = false;// 打开vpn
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An exception whose message is exactly vpn未安装 gets its own install hint; any
                // other message is shown after the connection-failed prefix.
                if (ex.Message.Equals("vpn未安装"))
                {
                    ToastMessageBox.Show("VPN未安装，请放在c:\\Program Files (x86)目录下！");
                }
                else
                {
                    ToastMessageBox.Show("VPN连接失败：" + ex.Message);
                }

                BtnState = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// vpn关闭按钮的点击事件
        /// </summary>
        private bool CloseVPNClick()
        {
            // VPN模式下，读取配置到了，就不去检查vpn网断情况， 串口也要连上才可以

            //当前判断为Serial 起不到作用，OnDownloadAllClick里面会置为vpn
            layoutTransmission.CurrentLowerNetAccess = NetAccessTypeEnum.NetAccess_Serial;

            // 开启关闭vpn按钮
            preMask = "";
            preSNetSegment = "";
            preENetSegment = "";
            // The button is not changed here; only OpenVPNHelper_onConnectionChanged and
            // DisconnectVpn change its text.
            openVPNHelper.Disconnect();
            return true;
        }
        #endregion

        #region   页面入口

        /*
         * VPN关闭情况，主动退出的情况
         * 1.VPN默认没有连接，  页面关闭 OpenVPN 退出 -
         * 2.VPN connected  主动退出 OpenVPN 退出，VPN heart的时候 timeout
         * 3.VPN connecting 在连接主动退出 OpenVPN 退出，VPN heart的时候 timeout
         * 4.VPN connected      被动 OpenVPN 退出，VPN heart的时候 timeout
         * 5.VPN connecting     被动 OpenVPN 退出，VPN heart的时候 timeout
         * */

        /// <summary>
        /// 关闭openvpn下载的软件
        /// </summary>
        /// <returns></returns>
        public bool CloseFunction()
        {
            // 退出线程
            if (openVPNHelper != null)
            {
                // Called through TransmissionPage.CloseFunction when the page closes or its tab is
                // left.
                openVPNHelper.Disconnect();
            }
            return true;
        }

        /// <summary>
        /// 获取界面上的VPN参数
        /// </summary>
        /// <returns></returns>
        internal NetTransParamter GetNetTransParamter()
        {
            // Ip and GateWay both come from the gateway box. The pool runs from the host box to
            // the last address SubNetMaskUtil derives from the host address. DNSServer is left
            // unset.
            SubNetMaskUtil sub = new SubNetMaskUtil(txtVirtualNetSegment2.GetIpString());
            return new NetTransParamter
            {
                Ip = txtVirtualGateWay.GetIpString(),
                GateWay = txtVirtualGateWay.GetIpString(),
                NetSegment = txtVirtualNetSegment.GetIpString(),
                IPAddressPoolStart = txtVirtualNetSegment2.GetIpString(),
                IPAddressPoolEnd = sub.LastIp,
            };
        }
        #endregion

        #region 接收连接状态机
        /// <summary>
        /// 用于维护VPN的页面状态
        /// VPN 断开连接... 密码错误...
        /// </summary>
        /// <param name="status"></param>
        private void OpenVPNHelper_onStatusChanged(string status)
        {
        }

        /// <summary>
        /// 通过状态判断  CONNECTED
        /// 按钮状态控制
        /// </summary>
        /// <param name="connected"></param>
        private void OpenVPNHelper_onConnectionChanged(bool connected)
        {
            // The helper's event is marshalled to the button's thread. While any process named
            // CTSClient is running, the button only shows the connected text and keeps its enabled
            // state.
            BtnVpn.BeginInvoke((EventHandler)delegate
            {
                var processes = Process.GetProcessesByName("CTSClient");
                if (processes != null && processes.Length > 0)
                {
                    BtnVpn.Text = "vpn已连接";
                    return;
                }
                SetBtnState(connected);
            });
        }
        #endregion

        #region 按钮状态控制
        /// <summary>
        /// 修改按钮显示 状态
        /// </summary>
        /// <param name="connected"></param>
        private void SetBtnState(bool connected)
        {
            // When connected, the button is disabled and shows the close text. When disconnected,
            // it is enabled with the open text, which BtnVpn_Click uses to start a connection.
            if (connected)
            {
                BtnVpn.Enabled = false;
                BtnVpn.Text = "关闭vpn";
            }
            else
            {
                BtnVpn.Enabled = true;
                BtnVpn.Text = "打开vpn";
            }
        }
        #endregion

        /// <summary>
        /// 断开VPN并切换到串口
        /// </summary>
        internal void DisconnectVpn()
        {
            // The text is read before the queued update below replaces it, so preStatus holds the
            // state before switching. A disconnect is sent only when that state was the close
            // text.
            var preStatus = BtnVpn.Text;
            BtnVpn.BeginInvoke(new Action(() =>
            {
                BtnVpn.Enabled = false;
                BtnVpn.Text = "切换串口中";
            }));

            if ("关闭vpn".Equals(preStatus))
            {
                openVPNHelper.Disconnect();
            }
            // Waits one second on the calling thread before reporting success.
            Thread.Sleep(1000);

                        SysMessageBox.Show("切换成功,请点击⌄箭头下方的下载配置按钮完成下载！");
            BtnVpn.BeginInvoke(new Action(() =>
            {
                // _btnState is reset; if no disconnect was sent, no connection event follows, so the button is restored here.
                BtnState = false;
                if (!"关闭vpn".Equals(preStatus))
                {
                    SetBtnState(false);
                }
            }));
        }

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

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label labelVpnStatus;
        private System.Windows.Forms.Label label4;
        private IPMaskedTextBox txtVirtualNetSegment2;
        private System.Windows.Forms.Button BtnVpn;
        private IPMaskedTextBox txtVirtualNetSegment;
        private System.Windows.Forms.Label label3;
        private IPMaskedTextBox txtMask;
        private System.Windows.Forms.Label label2;
        private IPMaskedTextBox txtVirtualGateWay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtVirtualNetSegment = new IPMaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMask = new IPMaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVirtualNetSegment2 = new IPMaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVirtualGateWay = new IPMaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelVpnStatus = new System.Windows.Forms.Label();
            this.BtnVpn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 240);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txtVirtualNetSegment);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtMask);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtVirtualNetSegment2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtVirtualGateWay);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.labelVpnStatus);
            this.groupBox1.Controls.Add(this.BtnVpn);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 240);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "VPN";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(83, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "虚拟网段地址:";
            // 
            // txtVirtualNetSegment
            // 
            this.txtVirtualNetSegment.Location = new System.Drawing.Point(150, 24);
            this.txtVirtualNetSegment.Name = "txtVirtualNetSegment";
            this.txtVirtualNetSegment.Size = new System.Drawing.Size(150, 21);
            this.txtVirtualNetSegment.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "子网掩码:";
            // 
            // txtMask
            // 
            this.txtMask.Location = new System.Drawing.Point(150, 54);
            this.txtMask.Name = "txtMask";
            this.txtMask.Size = new System.Drawing.Size(150, 21);
            this.txtMask.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "主机地址:";
            // 
            // txtVirtualNetSegment2
            // 
            this.txtVirtualNetSegment2.Location = new System.Drawing.Point(150, 84);
            this.txtVirtualNetSegment2.Name = "txtVirtualNetSegment2";
            this.txtVirtualNetSegment2.Size = new System.Drawing.Size(150, 21);
            this.txtVirtualNetSegment2.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "网关地址:";
            // 
            // txtVirtualGateWay
            // 
            this.txtVirtualGateWay.Location = new System.Drawing.Point(150, 114);
            this.txtVirtualGateWay.Name = "txtVirtualGateWay";
            this.txtVirtualGateWay.Size = new System.Drawing.Size(150, 21);
            this.txtVirtualGateWay.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 12);
            this.label4.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(170, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "VPN状态:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(150, 178);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 12);
            this.label7.TabIndex = 11;
            // 
            // labelVpnStatus
            // 
            this.labelVpnStatus.AutoSize = true;
            this.labelVpnStatus.Location = new System.Drawing.Point(15, 208);
            this.labelVpnStatus.Name = "labelVpnStatus";
            this.labelVpnStatus.Size = new System.Drawing.Size(0, 12);
            this.labelVpnStatus.TabIndex = 12;
            // 
            // BtnVpn
            // 
            this.BtnVpn.Location = new System.Drawing.Point(320, 22);
            this.BtnVpn.Name = "BtnVpn";
            this.BtnVpn.Size = new System.Drawing.Size(100, 28);
            this.BtnVpn.TabIndex = 13;
            this.BtnVpn.Text = "打开vpn";
            this.BtnVpn.UseVisualStyleBackColor = true;
            this.BtnVpn.Click += new System.EventHandler(this.BtnVpn_Click);
            // 
            // VPNControl
            // 
            this.Controls.Add(this.panel1);
            this.Name = "VPNControl";
            this.Size = new System.Drawing.Size(480, 240);
            this.Load += new System.EventHandler(this.VPNControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
