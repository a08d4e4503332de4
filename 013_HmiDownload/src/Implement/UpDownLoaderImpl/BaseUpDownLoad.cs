using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Hmi.Download.Impl;
using Hmi.Download.Implement.ConnectImpl;
using Hmi.Download.Interface;
using Hmi.Download.Manage;
using Hmi.Download.Unit;
using Hmi.Service;

namespace Hmi.Download.Implement.UpDownLoaderImpl
{
    /// <summary>
    /// What every way of reaching the panel shares: the settings, the link, and download, upload
    /// and scan through UpDownLoadVersionManage.
    /// </summary>
    public abstract partial class BaseUpDownLoad : IUpDownLoader
    {
        public event EventHandler<HmiScanMessage> BoardRecEvent;
        public event EventHandler BoardSendEvent;

        public abstract int CurrentMode { get; }
        public abstract string CurrentModeName { get; }
        public DownLoadConfig Config { get; set; }
        public ReqBackConfig ReqConfig { get; set; }
        public List<HmiScanMessage> ModelCollections { get; set; }
        public Form MainForm { get; set; }

        /// <summary>
        /// The compiled project file that DownLoad sends.
        /// </summary>
        public string SourcePath { get; set; }

        /// <summary>
        /// The panel's port for the remote link.
        /// </summary>
        public int RemotePort { get; set; } = ConstConfig.RemoteDownloadBindingPort;

        /// <summary>
        /// The panel's LAN ports: commands, and files.
        /// </summary>
        public int CommonPort { get; set; } = ConstConfig.CommonPort;

        public int DownLoadPort { get; set; } = ConstConfig.DownLoadPort;

        /// <summary>
        /// The ports the panels listen on for the scan, and the old panels.
        /// </summary>
        public int ScanPort { get; set; } = Hmi.BaseTool.ConstValueBase.UDPServerPort;

        public int ScanPortOld { get; set; } = Hmi.BaseTool.ConstValueBase.UDPServerPortOld;

        /// <summary>
        /// The protocol the requests go by.
        /// </summary>
        public ProtocolVersionsFlag Protocol { get; set; } = ProtocolVersionsFlag.LocalV2;

        /// <summary>
        /// Result of the last download or upload.
        /// </summary>
        public RecUpDownLoad LastResult { get; private set; }

        private UdpServiceManager udpService, udpServiceOld;

        public virtual void Init()
        {
            Config = Config ?? new DownLoadConfig();
            ReqConfig = ReqConfig ?? new ReqBackConfig();
            ModelCollections = ModelCollections ?? new List<HmiScanMessage>();
        }

        public virtual void Dispose()
        {
            udpService?.CloseUdpCliend();
            udpServiceOld?.CloseUdpCliend();
        }

        /// <summary>
        /// The panel's address as set in the settings.
        /// </summary>
        public virtual string GetDownLoadIPAddr()
        {
            return Config.IPAttr;
        }

        /// <summary>
        /// The link of the chosen protocol: the remote link goes to the address of the settings,
        /// the LAN link to the given port of the panel (the address of the settings when set).
        /// </summary>
        protected virtual IConnect CreateConnect(int lanPort)
        {
            bool remote = Protocol == ProtocolVersionsFlag.RemoteV1;
            IConnect connect = remote ? new RemoteV1Impl { MaxRetryCount = ConstConfig.RemoteRetryCount } : new NetImpl();
            connect.Init(remote || !string.IsNullOrEmpty(Config.IPAttr) ? Config.IPAttr : GetDownLoadIPAddr(), remote ? RemotePort : lanPort, Config.DownLoadPassword);
            return connect;
        }

        public bool TestConnect()
        {
            IConnect connect = CreateConnect(CommonPort);
            bool connected = connect.Connect();
            connect.DisConnect();
            return connected;
        }

        public bool MeetDownLoadCondition(ref int ret)
        {
            ret = File.Exists(SourcePath) ? 0 : (int)LocalV1Unit.Error.DownloadFileFail;
            return ret == 0;
        }

        /// <summary>
        /// The panel system is not updated from here.
        /// </summary>
        public bool UpdateDownSys()
        {
            return false;
        }

        public bool MeetDownLoadConditionAndNeedUpdateDownload(ref int ret)
        {
            return MeetDownLoadCondition(ref ret) && UpdateDownSys();
        }

        /// <summary>
        /// Sends SourcePath to the panel; LastResult tells how it went.
        /// </summary>
        public void DownLoad()
        {
            Run(DownLoadPort, connect => UpDownLoadVersionManage.Ins.RecFileDownLoad(connect, SourcePath, "", "", Config.DownLoadPassword, Protocol));
        }

        public bool MeetUpLoadCondition()
        {
            return Config.AllowUpLoad;
        }

        public void FileUpLoadFunction(string fileSavePath)
        {
            Run(DownLoadPort, connect => UpDownLoadVersionManage.Ins.RecFileUpLoad(connect, fileSavePath, Config.UploadPassword, Config.EncryptPwd, Protocol));
        }

        public void UpLoadDir(List<string> files, string uploadDir)
        {
            foreach (string file in files)
            {
                Run(DownLoadPort, connect => UpDownLoadVersionManage.Ins.RecDirUpLoad(connect, uploadDir, file, Config.UploadPassword, Protocol));
            }
        }

        /// <summary>
        /// Starts listening for panels and asks them to answer; each answer that UdpMsgConvert
        /// reads goes to ModelCollections and BoardRecEvent.
        /// </summary>
        public void ScanUdpServer()
        {
            ModelCollections.Clear();
            udpService = udpService ?? new UdpServiceManager(ScanPort);
            udpServiceOld = udpServiceOld ?? new UdpServiceManager(ScanPortOld);
            UdpServiceManager.GetBoardRec -= BoardRec;
            UdpServiceManager.GetBoardRec += BoardRec;
            udpService.Start();
            udpServiceOld.Start();
            SendBroadcastMessage();
        }

        public void SendBroadcastMessage()
        {
            udpService?.SendMessageByBroadcast(Hmi.BaseTool.ConstValueBase.UdpBroadcastMessage);
            udpServiceOld?.SendMessageByBroadcast(Hmi.BaseTool.ConstValueBase.UdpBroadcastMessageOld);
            BoardSendEvent?.Invoke(this, EventArgs.Empty);
        }

        private void BoardRec(object sender, BoardRecMessage e)
        {
            AddBoard(e);
        }

        /// <summary>
        /// In BaseUpDownLoad.Scan.cs, built once UdpMsgConvert is.
        /// </summary>
        partial void AddBoard(BoardRecMessage e);

        public string GetVersionsByCommmand()
        {
            return SendCommand(CmdEnum.GetVersion)?.Parameter?.Info;
        }

        /// <summary>
        /// Sends a panel command (start, reboot, diagnose...); LastResult tells how it went.
        /// </summary>
        public RecUpDownLoad SendCommand(CmdEnum cmd)
        {
            Run(CommonPort, connect => UpDownLoadVersionManage.Ins.CmdDownload(connect, cmd, "", Config.DownLoadPassword, Protocol));
            return LastResult;
        }

        /// <summary>
        /// Connects, runs the request and disconnects; a refused link gives a failed result.
        /// </summary>
        private void Run(int lanPort, Func<IConnect, RecUpDownLoad> request)
        {
            IConnect connect = CreateConnect(lanPort);
            if (!connect.Connect())
            {
                LastResult = new RecUpDownLoad { evReault = false };
                return;
            }
            try
            {
                LastResult = request(connect) ?? new RecUpDownLoad { evReault = false };
            }
            finally
            {
                connect.DisConnect();
            }
        }
    }
}
