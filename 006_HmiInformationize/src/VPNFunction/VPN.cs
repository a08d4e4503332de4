/*
 * A WinForms function page that lets the user choose serial or VPN transmission for the connected
 * device and shows the matching settings control. OnRefreshClick reads the device's point values
 * into a TransConfig kept in TransCnf. The first refresh that stores one calls Init, which creates
 * the COMControl and VPNControl children, wires the type combo box and refreshes again to display
 * the config. Changing the combo box rebuilds groupBox3 through SetFormState and updates
 * CurrentLowerNetAccess, which VPNControl also writes. OnDownLoadOver writes the stored serial
 * settings back to the point values, with defaults for unset fields.
 */
using Hmi.Core.UI;
using Hmi.Informationize.Helpers;
using Hmi.Informationize.Helpers.Base;
using Hmi.Informationize.VNC;
using Hmi.Link.V2.Beans;
using Google.Protobuf;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Hmi.Informationize.VPNFunction
{
    /// <summary>
    /// 功能页控件 路上通信
    /// 1.独立使用  2.整合使用
    /// </summary>
    public class TransmissionPage : UserControl, IFunctionPage
    {
        private Task traTask = null;
        private CancellationTokenSource CancellationTokenSource;


        /// <summary>
        /// 静态页面名
        /// </summary>
        public const string StaticPageName = "TransmissionPage";

        #region 重写属性
        /// <summary>
        /// 本页面的名称
        /// </summary>
        public string PageName
        {
            get
            {
                return TransmissionPage.StaticPageName;
            }
        }

        /// <summary>
        /// 该页面是否已经完成一次Show过程
        /// </summary>
        public bool HasShow { get; set; } = true;
        #endregion


        #region 全局变量

        /// <summary>
        /// Set to true once Init has built the child controls, either by Load or by the first
        /// OnRefreshClick that stores a config; Load and Setup check it so the children are never
        /// created twice.
        /// </summary>
        private bool iniflag = false;//防多次加载标识位
        /// <summary>
        /// Config read from the device by OnRefreshClick and shared by the display, download and
        /// write-back methods. It stays null until a refresh or TableHistory_Init stores one, and
        /// OnDisconnected sets it back to null, after which OnDownLoadClick and OnDownLoadOver do
        /// nothing.
        /// </summary>
        private TransConfig _transCnf = null;//路上通讯对象

        // 串口设置界面
        private COMControl comControl = null;

        // VPN设置界面
        private VPNControl vpnControl = null;

        /// <summary>
        /// 维护一个当前低层网的访问模式
        /// </summary>
        public NetAccessTypeEnum CurrentLowerNetAccess = NetAccessTypeEnum.NetAccess_None;

        #endregion

        /// <summary>
        /// 设置控件信息
        /// </summary>
        private TransConfig TransCnf
        {
            get { return _transCnf; }
            set { _transCnf = value; }
        }

        /// <summary>
        /// 信息化辅助类实例
        /// </summary>
        public InformationizeHelper infoHelper { get; set; }


        /// <summary>
        /// 构造函数
        /// </summary>
        public TransmissionPage(InformationizeHelper informationizeHelper)
        {
            infoHelper = informationizeHelper;
            InitializeComponent();
            ResetUIByLanguager();
            // When the device status point is empty or the helper reports no connection, the page
            // starts disconnected. The children do not exist yet at this point, so OnDisconnected
            // only clears TransCnf.
            if (string.IsNullOrEmpty(infoHelper.GetPointValue(Protocol.DevConnStatu))
                || false == infoHelper.IsConnectToDev())
            {

                this.OnDisconnected();
            }
        }

        /// <summary>
        /// 根据语言类型 重置界面
        /// </summary>
        private void ResetUIByLanguager()
        {
            this.label18.Text = "传输类型:";
        }

        /// <summary>
        /// COM报文配置 日志输出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VpnControl_LogEvent(object sender, BaseTool.EventArg.StringEventArgs e)
        {
            try
            {
                // Lines from COMControl are appended on LoadLogView's own thread through
                // BeginInvoke, and only once its handle exists, so events raised before the list
                // is created are dropped. ClearLog empties the list when it already holds more
                // than 500 lines.
                if (LoadLogView.IsHandleCreated)
                {
                    LoadLogView.BeginInvoke((EventHandler)delegate { ClearLog(LoadLogView); LoadLogView.Items.Add(e.Value); LoadLogView.TopIndex = LoadLogView.Items.Count - 1; });
                }
            }
            catch (Exception)
            {
                // 串口助手运行时，切换其他功能页时，日志无法正常输出。
                return;
            }
        }

        /// <summary>
        /// 设置页面加载后
        /// </summary>
        private void TransmissionPage_Load(object sender, EventArgs e)
        {
            //加载界面
            if (!iniflag && null != TransCnf)
            {
                // Init runs here only when a config already exists; otherwise the first
                // OnRefreshClick that stores one calls Init itself.
                Init();
                iniflag = true;
            }
        }

        /// <summary>
        /// 设置页面
        /// </summary>
        private void Init()
        {
            if (null != TransCnf)
            {
                // The serial control's log lines reach LoadLogView through VpnControl_LogEvent.
                comControl = new COMControl(infoHelper);
                comControl.Dock = DockStyle.Fill;
                comControl.LogEvent += VpnControl_LogEvent;

                vpnControl = new VPNControl(infoHelper);
                // The VPN control keeps this page so it can call OnDownloadAllClick and set
                // CurrentLowerNetAccess when the VPN is closed.
                vpnControl.layoutTransmission = this;
                vpnControl.Dock = DockStyle.Fill;

                // The handler is attached before index 0 is selected, so the selection change runs
                // SetFormState(true) and the serial layout is in groupBox3 before the first
                // refresh.
                this.cmbTransmissionType.SelectedIndexChanged += CmbTransmissionType_SelectedIndexChanged;
                this.cmbTransmissionType.SelectedIndex = 0;

                // RefreshView calls OnRefreshClick. By now comControl exists, so that call
                // displays the config and does not call Init again.
                RefreshView();
            }
        }

        /// <summary>
        /// RefreshView
        /// </summary>
        private void RefreshView()
        {
            OnRefreshClick();
        }


        /// <summary>
        /// 显示参数
        /// </summary>
        /// <param name="result">TransConfig数据实体</param>
        private void DisPlayView(TransConfig result)
        {
            ///配置数据展示
            if (null != result)
            {
                // IsCom picks combo index 0 or 1. A change of index runs SetFormState through the
                // handler, so the matching layout is in place before that control fills its
                // fields. The VPN branch also disconnects the serial port.
                if (result.IsCom)
                {
                    this.cmbTransmissionType.SelectedIndex = 0;
                    CurrentLowerNetAccess = NetAccessTypeEnum.NetAccess_Serial;
                    comControl.DisPlayView(result);
                }
                else
                {
                    this.cmbTransmissionType.SelectedIndex = 1;
                    CurrentLowerNetAccess = NetAccessTypeEnum.NetAccess_OpenVPN;
                    vpnControl.DisPlayView(result);
                    comControl.DisConnect(null, null);
                }
            }
        }

        /// <summary>
        /// 获取设置控件中的信息
        /// </summary>
        private TransConfig GetTransConfig()
        {
            //只能操作界面
            if (false == infoHelper.IsConnectToDev())
            {
                // Returns null without reading the controls while the device is not connected. A
                // null result also follows a failed VPN check, a missing redundant channel list,
                // or any exception in the body.
                return null;
            }
            try
            {
                TransConfig result = new TransConfig();
                // Combo index 0 means serial; any other index means VPN.
                result.IsCom = this.cmbTransmissionType.SelectedIndex == 0;
                if (result.IsCom == true)
                {
                    CurrentLowerNetAccess = NetAccessTypeEnum.NetAccess_Serial;
                    result.NetAccessType = NetAccessTypeEnum.NetAccess_Serial;
                    IClientNetTransParamter localClient = new IClientNetTransParamter();
                    localClient.LocalPortConfig = comControl.GetLocalPortConfig();

                    //虚拟串口连接模式 清除错误码
                    if (HmiVirtualSerialPort.Instance.isconnected)
                    {
                        infoHelper.SetPointValue(Informationize.TransActionErrCode, "");
                        infoHelper.SetPointValue(Informationize.OnlyTransActionErrCode, "");
                    }

                    //获取备用通道参数（虚拟串口模式且低层网为TCP）
                    if (HmiVirtualSerialPort.Instance.isconnected &&
                          TransCnf.NetAccessType == NetAccessTypeEnum.NetAccess_TCP)
                    {
                        // A virtual serial port over a stored TCP access needs the stored
                        // redundant channels. With none, the error code is written and null is
                        // returned. Otherwise the channels are assigned to the new client
                        // parameters and SetAOrB is set.
                        var redundant = TransCnf.ClientParamter.RedundantChannels;
                        if (redundant.Count() != 0)
                        {
                            localClient.RedundantChannels = redundant;
                            result.SetAOrB = true;
                        }
                        else
                        {
                            infoHelper.SetPointValue(Informationize.TransActionErrCode, VNMDevErrCode.VirPortSetTcpByOnlyRedundantChannels.ToString());
                            return null;
                        }


                    }

                    result.ClientParamter = localClient;
                }
                else
                {
                    result.NetAccessType = NetAccessTypeEnum.NetAccess_OpenVPN;

                    //vpn参数不合格时，点击下载配置应则不执行下载配置
                    if (!vpnControl.CheckVpnSet())
                    {
                        return null;
                    }
                    // CheckVpnSet has already shown a toast for the first failing field, so a
                    // failed check only needs the null return above.
                    result.VPNConfig = vpnControl.GetNetTransParamter();

                    //虚拟串口模式才清除错误码
                    if (HmiVirtualSerialPort.Instance.isconnected)
                    {
                        infoHelper.SetPointValue(Informationize.TransActionErrCode, "");
                        infoHelper.SetPointValue(Informationize.OnlyTransActionErrCode, "");
                    }
                }
                result.Description = "根据界面获取的配置";
                return result;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// COM参数检查
        /// </summary>
        /// <returns></returns>
        private PortConfig GetLocalPortConfig()
        {
            // Builds the port settings from the serial control's boxes when a port name is chosen.
            // With an empty name it falls back to the stored config in one of two ways, or shows a
            // message and returns null.
            PortConfig PortConf = new PortConfig();
            // COM检查
            if (string.IsNullOrEmpty(comControl.CboCOM1PortName.Text))
            {
                // 历史通讯恢复COM口
                JToken jToken = null;
                if (null != TransCnf && null != TransCnf.ClientParamter && null != TransCnf.ClientParamter.LocalPortConfig)
                {
                    // The JToken gives the virtual-port branch a JSON round-trip copy of the
                    // stored port settings, so reading them there leaves the stored object
                    // untouched.
                    jToken = JToken.FromObject(TransCnf.ClientParamter.LocalPortConfig);
                }

                // 判断当前低层网和故障处理状态
                if (CurrentLowerNetAccess == NetAccessTypeEnum.NetAccess_Serial &&
                    GetHCommSrv.Instance.OperateVC.FaultHadHandled())
                {
                    // The stored data and stop bits are used as they are. Parity is only Odd or
                    // Even here, never None.
                    PortConfig currentPortConfig = TransCnf.ClientParamter.LocalPortConfig;
                    if (currentPortConfig == null)
                    {
                        SysMessageBox.Show("低层网使用串口通信,但是没有有效的端口设置，请按照控制器中的端口设置选择端口！");
                        return null;
                    }
                    // 修改当前低层网通讯口
                    PortConf.FrameFormat = GetPageInput.GetFrameFormat(currentPortConfig.DataBits,
                                                                        currentPortConfig.StopBits,
                                                                        currentPortConfig.IfOddCheck ? Parity.Odd : Parity.Even);
                    // The port name and baud string come from the stored config unchanged, and the
                    // frame type is mapped from the stored FrameType by GetPageInput.
                    PortConf.CommDev = new HmiSerialCommDev(currentPortConfig.PortName, (currentPortConfig.BaudRateString));
                    PortConf.FrameType = GetPageInput.GetFrameType(currentPortConfig.FrameType);
                }
                else if (HmiVirtualSerialPort.Instance.isconnected && jToken != null &&
                        CurrentLowerNetAccess == NetAccessTypeEnum.NetAccess_Serial &&
                        !GetHCommSrv.Instance.OperateVC.FaultHadHandled())
                {
                    // 虚拟串口模式下，选择历史通讯口
                    // 只有历史通讯口才可以锁死业务通讯口，提供用户自己选择通讯口
                    string[] ss = GetHCommSrv.Instance.GetComPair();
                    // 选择两个端口中的一个
                    PortConfig currentPortConfig = jToken.ToObject<PortConfig>();
                    PortConf.FrameFormat = GetPageInput.GetFrameFormat(currentPortConfig.DataBits,
                                                                        currentPortConfig.StopBits,
                                                                        currentPortConfig.IfOddCheck ? Parity.Odd : Parity.Even);
                    try
                    {
                        PortConf.CommDev = new HmiSerialCommDev(ss[1], (currentPortConfig.BaudRateString));
                        // Here the frame type depends only on parity: odd gives FT_RTUOdd and even
                        // gives FT_RTU.
                        PortConf.FrameType = currentPortConfig.IfOddCheck ? FrameType.FT_RTUOdd : FrameType.FT_RTU;
                        // 配置信息中会根据这个信息决定通讯口
                        var portConfig = TransCnf.ClientParamter.LocalPortConfig;
                        // The chosen port name is written into the stored config, so later reads
                        // of TransCnf use it.
                        if (portConfig != null) TransCnf.ClientParamter.LocalPortConfig.PortName = ss[1];
                    }
                    catch (Exception ex)
                    {
                        SysMessageBox.Show("配置虚拟串口失败,配置虚拟串口的路径为" + (ss == null ? "PCKB/CreateVirtualCom.exe" : ss[0]) + ",失败原因是" + ex.Message + "。如果需要虚拟串口,请点下方下载导致页面一直转圈的按钮 ~.~ / \n" + "如果不需要虚拟串口,请直接关闭客户端 ~.~ 或者什么都不做也行", "重新配置虚拟串口提示",
                                        SysMessageBoxButton.OK, SysMessageBoxIcon.Error);
                        return null;
                    }
                }
                else
                {
                    // Reached when no port is chosen and neither stored-config case applies.
                    SysMessageBox.Show("没有串口通讯配置，请选择串口打开！");
                    return null;
                }
            }
            else
            {
                // 正常修改通讯口
                PortConf.FrameFormat = GetPageInput.GetFrameFormat(int.Parse(comControl.CboCOM1Databit.Text),
                                                                    (StopBits)comControl.CboCOM1StopBit.SelectedIndex,
                                                                    (Parity)comControl.CboCOM1Parity.SelectedIndex);
                PortConf.CommDev = new HmiSerialCommDev(comControl.CboCOM1PortName.Text, comControl.CboCOM1Baudrate.Text);
                // The frame type is looked up from the parity text, not from its index.
                PortConf.FrameType = GetPageInput.GetFrameType(comControl.CboCOM1Parity.Text);
            }
            return PortConf;
        }

        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns></returns>
        private bool CheckInput()
        {
            // Validates only the control that matches the selected transmission type.
            if (cmbTransmissionType.SelectedIndex == 0)
            {
                return comControl.CheckInput();
            }
            else
            {
                return vpnControl.CheckVpnSet();
            }
        }

        /// <summary>
        /// 类型选择变化时事件
        /// </summary>
        private void CmbTransmissionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 lays out the serial settings; any other index lays out the VPN settings.
            if (cmbTransmissionType.SelectedIndex == 0)
            {
                SetFormState(true);
            }
            else
            {
                SetFormState(false);
            }
        }

        /// <summary>
        /// 设置本页面的Tab显示状态
        /// 晚于界面Load事件
        /// </summary>
        /// <param name="isCom">true为串口连接，false为VPN连接</param>
        private void SetFormState(bool isCom)
        {
            // groupBox3 is emptied first, so each call leaves only the controls added by the
            // branch it takes.
            groupBox3.Controls.Clear();
            if (isCom)
            {
                CurrentLowerNetAccess = NetAccessTypeEnum.NetAccess_Serial;

                //如果是复用连接且是串口设置，则不显示串口通信表（ps:复用连接是从VirtualColumnNum中获取的）
                object outObj;
                // Holding Ctrl while the selection changes takes this branch. The serial control
                // is added only when the virtual-port status point holds a VirUseCount whose
                // FaultHadHandled is true, and the VPN control is added in every case.
                if (System.Windows.Forms.Control.ModifierKeys.ToString().Contains("Control"))
                {
                    if (infoHelper.GetSwitchPointValue(Protocol.VirtrualComStatus, out outObj) &&
                        outObj != null && ((VirUseCount)outObj).FaultHadHandled())
                    {
                        groupBox3.Controls.Add(comControl);

                        //当mdt主机类型为 AndCfg||AutoCom||STK时，串口设置不显示校验位
                        if (infoHelper.GetIntPointValue(Protocol.MdtHostType).Value == (ushort)EMdtHostType.AutoCom
                            || (infoHelper.GetIntPointValue(Protocol.MdtHostType).Value == (ushort)EMdtHostType.STK)
                            || (infoHelper.GetIntPointValue(Protocol.MdtHostType).Value == (ushort)EMdtHostType.AndCfg)
                            )
                        {
                            comControl.CboCOM1Parity.Visible = false;
                            comControl.label9.Visible = false;
                        }
                        else
                        {
                            comControl.CboCOM1Parity.Visible = true;
                            comControl.label9.Visible = true;
                        }
                    }

                    groupBox3.Controls.Add(vpnControl);
                }
                else if (HmiVirtualSerialPort.Instance.isconnected)
                {
                    // With the virtual serial port connected and Ctrl not held, only the VPN
                    // control is added.
                    groupBox3.Controls.Add(vpnControl);
                }
                else
                {
                    groupBox3.Controls.Add(comControl);
                    groupBox3.Controls.Add(vpnControl);
                    // CheckPortIsClose runs on the serial control each time this default layout is
                    // built.
                    comControl.CheckPortIsClose();

                    //当mdt主机类型为 AndCfg||AutoCom||STK时，串口设置不显示校验位
                    if (infoHelper.GetIntPointValue(Protocol.MdtHostType).Value == (ushort)EMdtHostType.AutoCom
                        || (infoHelper.GetIntPointValue(Protocol.MdtHostType).Value == (ushort)EMdtHostType.STK)
                        || (infoHelper.GetIntPointValue(Protocol.MdtHostType).Value == (ushort)EMdtHostType.AndCfg)
                        )
                    {
                        comControl.CboCOM1Parity.Visible = false;
                        comControl.label9.Visible = false;
                    }
                    else
                    {
                        comControl.CboCOM1Parity.Visible = true;
                        comControl.label9.Visible = true;
                    }
                }
                comControl.Show();
            }
            else
            {
                // Selecting VPN records OpenVPN as the lower network access and disconnects the
                // serial control's port.
                CurrentLowerNetAccess = NetAccessTypeEnum.NetAccess_OpenVPN;
                groupBox3.Controls.Add(vpnControl);
                vpnControl.Show();

                //切换到VPN页面的时候,断开COM;
                comControl.DisConnect(null, null);
            }
        }

        #region 接口函数
        /// <summary>
        /// 设备连接断开时操作。
        /// </summary>
        public void OnDisconnected()
        {
            // Only after Init has created both children does this force the serial layout, enable
            // the serial control and disable the VPN control. TransCnf is cleared in every case,
            // so downloads wait for a new refresh.
            if (null != comControl && null != vpnControl)
            {
                SetFormState(true);
                comControl.Enabled = true;
                vpnControl.Enabled = false;
            }
            TransCnf = null;
        }

        /// <summary>
        /// 主界面下载配置按钮点击时候用
        /// </summary>
        public void OnDownLoadClick()
        {
            if (null != TransCnf)
            {
                // Shows the stored config again; after a disconnect nothing happens until a
                // refresh has stored a new one.
                this.DisPlayView(TransCnf);
            }
        }

        /// <summary>
        /// 短线后的操作。
        /// </summary>
        public void OnShortBreak()
        {
        }

        /// <summary>
        /// 短线后恢复连接
        /// </summary>
        public void OnRecoverFromShortBreak()
        {
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void OnRefreshClick()
        {
            // Nothing is read until the device download has completed, and TransCnf and the
            // display stay unchanged.
            if (false == infoHelper.IsDevDownloaddone)
            {
                //没有装载完成前不读取设备
                return;
            }

            // 业务获取
            TransConfig tsCnf = new TransConfig();
            // The VPN values are gathered into tsCnf here. When the network does not use serial,
            // the method returns at the check below before tsCnf is stored, so they are kept only
            // on the serial path.
            tsCnf.NetAccessType = infoHelper.GetEnumPointValue<NetAccessTypeEnum>(MDTSoftwareInfo.NetAccessType);

            /// open VPN 参数
            var ip = infoHelper.GetPointValue(Informationize.NetIpAddress);
            var gw = infoHelper.GetPointValue(Informationize.NetGateway);
            var net = infoHelper.GetPointValue(Informationize.NetNetSegment);
            var start = infoHelper.GetPointValue(Informationize.NetIpAddressStart);
            var end = infoHelper.GetPointValue(Informationize.NetIpAddressEnd);
            var dnsServer = $"{infoHelper.GetDNSServer()}";
            tsCnf.VPNConfig = new NetTransParamter
            {
                Ip = ip,
                GateWay = gw,
                NetSegment = net,
                IPAddressPoolStart = start,
                IPAddressPoolEnd = end,
                DNSServer = dnsServer,
            };

            /// serial 模式 客户端参数
            /// 
            ///     TransCnf里面的ComPort下位机是不填下的
            ///     这里的comPort 可以 传空 可以 留下 可以 移除 COM口的设置
            ///     留下 COM口的情况 所有串口都会起代码作用
            ///     传空 会引 COM参数 统一读取 comjInfo 节点
            if (false == infoHelper.IsNetUseSerial())
            {
                return;
            }

            // 读取用户借口连接的类型
            string comPortStr = "";
            int baudRate, dataBit, stopBit, Verify, frameType;

            //短信连接模式
            if (infoHelper.GetNetAccessType() == NetAccessTypeEnum.NetAccess_SMS)
            {
                // SMS access reads only the port and baud rate from its own points and fixes the
                // rest. It uses frame type 3, 8 data bits, stop-bit value 0 (StopBits.None once
                // cast) and Verify 1, which becomes IfOddCheck true.
                comPortStr = infoHelper.GetPointValue("comPort1");
                baudRate = infoHelper.GetIntPointValue("smsBaudRate").Value;
                frameType = 3;
                dataBit = 8;
                stopBit = 0;
                Verify = 1;
            }
            else
            {
                // Other access types read all six values from the com* points, the same names
                // OnDownLoadOver writes back.
                comPortStr = infoHelper.GetPointValue("comPort2");
                baudRate = infoHelper.GetIntPointValue("comBaudRate").Value;
                dataBit = infoHelper.GetIntPointValue("comDataBit").Value;
                stopBit = infoHelper.GetIntPointValue("comStopBit").Value;
                Verify = infoHelper.GetIntPointValue("comVerify").Value;
                frameType = infoHelper.GetIntPointValue("comFrameType").Value;
            }
            // Verify 1 means odd parity, and any other value, such as 0, gives IfOddCheck false.
            // The stop-bit integer is cast straight to StopBits, so 1 becomes StopBits.One.
            var clientParam = new IClientNetTransParamter()
            {
                LocalPortConfig = new PortConfig()
                {
                    PortName = comPortStr,
                    BaudRate = baudRate,
                    DataBits = dataBit,
                    StopBits = (StopBits)stopBit,
                    IfOddCheck = Verify == 1,
                    FrameType = frameType,
                },
            };
            tsCnf.ClientParamter = clientParam;

            // Stored before the check below, so that Init's own refresh and DisPlayView work on
            // this config.
            TransCnf = tsCnf;

            // The child controls are created on the first refresh that stores a config; Init
            // refreshes and displays it itself. Within Init they exist already, so it runs once.
            if (null == comControl)
            {
                iniflag = true;
                Init();
                return;
            }

            // 显示配置
            this.DisPlayView(tsCnf);
        }

        /// <summary>
        /// Returns true without doing anything; VPNControl.OpenVPNClick treats true as a successful
        /// download.
        /// </summary>
        public bool OnDownloadAllClick(IMessage message = null)
        {
            return true;
        }

        /// <summary>
        /// 响应延时差超过一定周期的响应
        /// </summary>
        /// <param name="message"></param>
        public void OnReadAll(IMessage message)
        {
        }

        /// <summary>
        /// close handling
        /// </summary>
        public void OnClose()
        {
            //关闭申请的vpn
            CloseFunction();
        }

        /// <summary>
        /// Closes the VPN through the child control. The null-conditional call does nothing before
        /// Init has run. This is reached from OnClose and from leaving the tab.
        /// </summary>
        public void CloseFunction()
        {
            vpnControl?.CloseFunction();
        }

        /// <summary>
        /// 页面show事件
        /// </summary>
        public void OnShown()
        {
        }

        /// <summary>
        /// 页面初始化和配置恢复等加载结束，可以进行相关的页面显示后操作。
        /// </summary>
        public void AfterShown()
        {
        }
        #endregion


        /// <summary>
        /// 当页面运行了“下载配置”或“恢复初始化配置”后的该页面的回调函数
        /// </summary>
        public void OnDownLoadOver()
        {
            // A stored config with client port settings is needed; otherwise nothing is written.
            if (null == TransCnf || null == TransCnf.ClientParamter || null == TransCnf.ClientParamter.LocalPortConfig)
            {
                return;
            }

            // 往通讯设置中写入解析
            var frameType = TransCnf.ClientParamter.LocalPortConfig.FrameType;
            // Unset stored values fall back to 19200 baud, COM2 and 8 data bits.
            var bandrate = TransCnf.ClientParamter.LocalPortConfig.BaudRate == 0 ? 19200 : TransCnf.ClientParamter.LocalPortConfig.BaudRate;
            var comPort = string.IsNullOrEmpty(TransCnf.ClientParamter.LocalPortConfig.PortName) ? "COM2" : TransCnf.ClientParamter.LocalPortConfig.PortName;
            var dataBit = TransCnf.ClientParamter.LocalPortConfig.DataBits == 0 ? 8 : TransCnf.ClientParamter.LocalPortConfig.DataBits;
            // Stop bits are written as the enum's integer, so StopBits.One becomes 1. Verify is
            // written as 1 when IfOddCheck is true and 0 otherwise.
            var stopBit = (int)TransCnf.ClientParamter.LocalPortConfig.StopBits;
            var verify = string.IsNullOrEmpty(TransCnf.ClientParamter.LocalPortConfig.IfOddCheck.ToString()) ? 0 : TransCnf.ClientParamter.LocalPortConfig.IfOddCheck ? 1 : 0;

            var networkAccessGroupIndex = infoHelper.GetNetworkAccessGroupIndex();

            // The access type is written first, as its integer value, whichever branch follows.
            infoHelper.SetIntPointValue(Protocol.NetAccessType, (int)TransCnf.NetAccessType);

            //短信连接模式
            if (Protocol.TranSMSNetAccessType == TransCnf.NetAccessType)
            {
                // SMS access writes only the port and baud rate, to comPort1 and smsBaudRate, the
                // points OnRefreshClick reads for SMS. Data bits, stop bits, parity and frame type
                // are not stored for it.
                infoHelper.SetPointValue("comPort1", comPort);
                infoHelper.SetIntPointValue("smsBaudRate", bandrate);
            }
            else
            {
                // Example: a stored config with BaudRate 0, an empty port name and odd parity
                // writes 19200 to comBaudRate, COM2 to comPort2 and 1 to comVerify.
                infoHelper.SetPointValue("comPort2", comPort);
                infoHelper.SetIntPointValue("comBaudRate", bandrate);
                infoHelper.SetIntPointValue("comDataBit", dataBit);
                infoHelper.SetIntPointValue("comStopBit", stopBit);
                infoHelper.SetIntPointValue("comVerify", verify);
                infoHelper.SetIntPointValue("comFrameType", frameType);
            }
        }
        #region     内部函数
        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="pageName">标识</param>
        /// <param name="data">数据</param>
        // The informationize window's calls (IFunctionPage): set up, tab shown, tab left.
        // Called from a thread-pool thread (InformationizeMainForm.InitAllPages): the page marshals to its own thread, or its Load sets it up.
        public void TableHistory_Init() { if (IsHandleCreated) BeginInvoke(new Action(Setup)); else TransCnf = TransCnf ?? new TransConfig(); }

        // Lays the page out once (Load does so only where the settings are read already; Init reads them), else reads them again.
        private void Setup() { if (iniflag) { RefreshView(); return; } TransCnf = TransCnf ?? new TransConfig(); TransmissionPage_Load(this, EventArgs.Empty); }

        public void TableHistory_Shown() => OnShown();

        /// <summary>
        /// Leaving the tab runs OnClose, which disconnects OpenVPN through the VPN control.
        /// </summary>
        public void TableHistory_Hide() => OnClose();

        /// <summary>
        /// Only data sent under this page's own name is used, and only when it is a
        /// UTMDProjectDbEntity.
        /// </summary>
        public void Recive(string pageName, object data)
        {
            //参数非法
            if (string.IsNullOrEmpty(pageName))
            {
                return;
            }

            //使用和低层网有关联的功能页名称 标记当前低层网
            //虽然是读取但是也是这里
            if (TransmissionPage.StaticPageName == pageName)
            {
                //写入记录
                if (data is UTMDProjectDbEntity)
                {
                    UTMDProjectDbEntity entity = (UTMDProjectDbEntity)data;
                    // ItemValue must be an integer string, since int.Parse throws otherwise. The
                    // number is cast to NetAccessTypeEnum without a range check.
                    CurrentLowerNetAccess = (NetAccessTypeEnum)int.Parse(entity.ItemValue);
                }
            }
        }

        #region 日志控制

        /// <summary>
        /// 状态输出，带日志框输出
        /// </summary>
        /// <param name="info"></param>
        private void TransmissionLogSync(string info)
        {
            // The serial control's port state is checked first when the control exists. Both
            // branches use Invoke, so the caller waits until the line has been added on the list's
            // thread.
            if (null != comControl)
            {
                comControl.CheckPortIsClose();
            }

            if (LoadLogView.InvokeRequired)
            {
                LoadLogView.Invoke((EventHandler)delegate { ClearLog(LoadLogView); LoadLogView.Items.Add(info); LoadLogView.TopIndex = LoadLogView.Items.Count - 1; });
            }
            else
            {
                LoadLogView.Invoke((EventHandler)delegate { ClearLog(LoadLogView); LoadLogView.Items.Add(info); LoadLogView.TopIndex = LoadLogView.Items.Count - 1; });
            }
        }

        private void ClearLog(ListBox log)
        {
            // Above 500 lines the whole list is cleared rather than trimmed, so with one line
            // added afterwards it never holds more than 501.
            if (log.Items.Count > 500)
            {
                log.Items.Clear();
            }
        }
        #endregion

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
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbTransmissionType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ListBox LoadLogView;
        private System.Windows.Forms.GroupBox groupBox3;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransmissionPage));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbTransmissionType = new System.Windows.Forms.ComboBox();
            this.LoadLogView = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.LoadLogView, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.cmbTransmissionType);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // cmbTransmissionType
            // 
            this.cmbTransmissionType.FormattingEnabled = true;
            this.cmbTransmissionType.Items.AddRange(new object[] {
            resources.GetString("cmbTransmissionType.Items"),
            resources.GetString("cmbTransmissionType.Items1")});
            resources.ApplyResources(this.cmbTransmissionType, "cmbTransmissionType");
            this.cmbTransmissionType.Name = "cmbTransmissionType";
            // 
            // LoadLogView
            // 
            this.LoadLogView.FormattingEnabled = true;
            resources.ApplyResources(this.LoadLogView, "LoadLogView");
            this.LoadLogView.Name = "LoadLogView";
            this.LoadLogView.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // TransmissionPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TransmissionPage";
            this.Load += new System.EventHandler(this.TransmissionPage_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }

    /// <summary>
    /// 虚拟串口的参数信息类
    /// </summary>
    public class TraArgument
    {
        /// <summary>
        /// Seven strings that ToString joins in declaration order.
        /// </summary>
        public string PortName;
        public string BaudRate;
        public string StopBits;
        public string DataBits;
        public string VerityType;
        public string IP;
        public string Use;

        /// <summary>
        /// 重写生成报文
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null field adds nothing between its commas: PortName COM3 and BaudRate 9600 with
            // the rest null give COM3,9600,,,,,.
            return PortName + "," + BaudRate + "," + StopBits + "," + DataBits + "," + VerityType + "," + IP + "," + Use;
        }

    }

}
