/*
 * Sends configuration and status requests to a device over the link transport and decodes the
 * replies. Each feature method maps to one command byte and one sub-command byte from
 * LinkCodeAndTopic. It delegates to one of four shared helpers: CommonRead for queries,
 * CommonWrite or CommonWriteWithMsg for sends with a JSON payload, and CommonCmd for bare
 * commands. Each helper builds a MsgObj with Code set to the command, Ext to the sub-command and
 * Data to the payload bytes. It serialises the message and passes it to
 * SendRevAsyncThrowHandleResult with linkClientParam.RecvTimeout. The reply code is read as a
 * LinkResult, and for reads the reply payload is parsed from JSON into the requested type.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Google.Protobuf;
using System.ComponentModel;
using Hmi.Link.V2.Beans;
using System.Net.NetworkInformation;
using Hmi.BaseTool;

namespace Hmi.Link.V2
{
    /// <summary>
    /// Link 客户端
    /// </summary>
    public class LinkGeneralClient : LinkClientImpl, IReadWriteHmiInfo
    {
        int capacity = 20 * 1024;

        /// <summary>
        /// Closes the old TcpBytesTransfer, if any, before building a new one from linkClientParam,
        /// so linkClientParam must already be set. The receive timeout is reused as the transfer's
        /// timeout.
        /// </summary>
        public void CreatNewTcp()
        {
            tcpBytesTransfer?.Close();
            tcpBytesTransfer = new TcpBytesTransfer(linkClientParam.IP, linkClientParam.Port, linkClientParam.RecvTimeout);
        }

        public IPEndPoint GetIPEndPoint()
        {
            return null;
        }

        public Socket GetSocket()
        {
            return null;
        }

        public void SetSocket(Socket socket)
        {
        }

        private void HandleLinkResultCode(LinkResult result, byte cmd, byte subCmd)
        {
        }

        #region 系统信息

        #region 校验
        /// <summary>
        /// 设备相关信息校验
        /// </summary>
        /// <returns></returns>
        public bool DevicePasswordCheck(PasswordCheckParamter passwordCheckParamter,
            string topicHead = null, BackgroundWorker bgWorker = null)
        {
            // The outcome is only the boolean from CommonWrite, so a null argument gives false
            // without any request being sent.
            return CommonWrite(passwordCheckParamter, LinkCodeAndTopic.AboxExCmd, LinkCodeAndTopic.PasswordCheckSubCmd);
        }
        #endregion

        /// <summary>
        /// 全部设备信息
        /// </summary>
        /// <param name="topicHead"></param>
        /// <param name="bgWorker"></param>
        /// <returns></returns>
        public AboxDeviceInfo GetDeviceInfo(string topicHead = null,
            BackgroundWorker bgWorker = null)
        {
            // Sends an empty payload; CommonRead parses the reply payload as JSON into
            // AboxDeviceInfo.
            return CommonRead<AboxDeviceInfo>(LinkCodeAndTopic.AboxExCmd,LinkCodeAndTopic.DeviceInfoSubCmd);
        }

        #region 全部设备信息
        #endregion

        #region 工程状态信息
        #endregion
        #region 网络设置

        /// <summary>
        /// 通用读取响应
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cmd"></param>
        /// <param name="subCmd"></param>
        /// <returns></returns>
        public T CommonRead<T>(byte cmd, byte subCmd)
        {
            // Every read sends the command pair with an empty Data array. The reply code goes to
            // HandleLinkResultCode, and the payload after the code is handed to the JSON parser
            // whatever that code was.
            MsgObj msgObj = new MsgObj();
            msgObj.Code = cmd;
            msgObj.Ext = subCmd;
            if (msgObj == null) return default(T);
            msgObj.Data = new byte[0];
            var ack = SendRevAsyncThrowHandleResult(msgObj.ToByteArray(), linkClientParam.RecvTimeout);
            HandleLinkResultCode((LinkResult)ack.Code, msgObj.Code, msgObj.Ext);
            byte[] remainData = ack.Data;
            return JsonHelper.parseJson2T<T>(remainData,null);
        }

        /// <summary>
        /// Reduces the LinkResult from CommonWriteWithMsg to true only for ACK_OK. Any other code,
        /// including PARAM_NULL for a null argument, becomes false.
        /// </summary>
        public bool CommonWrite<T>(T t, byte cmd, byte subCmd)
        {
            LinkResult linkResult = CommonWriteWithMsg(t, cmd, subCmd);
            HandleLinkResultCode(linkResult, cmd, subCmd);
            return linkResult == LinkResult.ACK_OK;
        }

        public LinkResult CommonWriteWithMsg<T>(T t, byte cmd, byte subCmd)
        {
            // A null payload is rejected before any message is built, so nothing is sent and
            // PARAM_NULL is returned.
            if (t == null)
            {
                return LinkResult.PARAM_NULL;
            }

            MsgObj msgObj = new MsgObj();
            msgObj.Code = cmd;
            msgObj.Ext = subCmd;
            // The payload object becomes JSON bytes, the counterpart of the parseJson2T call that
            // reads replies.
            msgObj.Data = JsonHelper.T2Bytes(t);
            var ack = SendRevAsyncThrowHandleResult(msgObj.ToByteArray(), linkClientParam.RecvTimeout);
            // Casting an int to an enum in C# keeps any value, so a device code outside the
            // defined LinkResult members still passes through to the caller.
            return (LinkResult)ack.Code;
        }

        /// <summary>
        /// Sends a command with no payload and reports only whether the reply code is ACK_OK. It
        /// serves actions such as the MQTT restart that carry no data.
        /// </summary>
        public bool CommonCmd(byte cmd, byte subCmd)
        {
            MsgObj msgObj = new MsgObj();
            msgObj.Code = cmd;
            msgObj.Ext = subCmd;
            msgObj.Data = new byte[0];
            var ack = SendRevAsyncThrowHandleResult(msgObj.ToByteArray(), linkClientParam.RecvTimeout);
            HandleLinkResultCode((LinkResult)ack.Code, cmd, subCmd);
            return (LinkResult)ack.Code == LinkResult.ACK_OK;
        }
        #endregion
        #region 远程设置

   

        public LinkProjectWithHMIInfo AllInfoRefresh(string topicHead = null,
           BackgroundWorker bgWorker = null)
        {
            // Reads the full device information into LinkProjectWithHMIInfo. The matching download
            // under the same command byte sends a LinkProject instead.
            return CommonRead<LinkProjectWithHMIInfo>(LinkCodeAndTopic.AllInfoCmd, LinkCodeAndTopic.AllInfoRefreshSubCmd);
        }

        public bool AllInfoDownLoad(LinkProject linkProject,
          string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(linkProject, LinkCodeAndTopic.AllInfoCmd, LinkCodeAndTopic.AllInfoDownLoadSubCmd);
        }
        public LinkSysInfo StatusInfoRefresh(string topicHead = null,
            BackgroundWorker bgWorker = null)
        {
            return CommonRead<LinkSysInfo>(LinkCodeAndTopic.StatusInfoCmd, LinkCodeAndTopic.StatusInfoRefreshSubCmd);
        }

        public SysInfoItem StatusInfoWifiInfoRefresh(string topicHead = null,
            BackgroundWorker bgWorker = null)
        {
            return CommonRead<SysInfoItem>(LinkCodeAndTopic.StatusInfoCmd, LinkCodeAndTopic.StatusInfoExtraInfoSubCmd);
        }

        public NetConfig NetSetRefresh(string topicHead = null,
           BackgroundWorker bgWorker = null)
        {
            return CommonRead<NetConfig>(LinkCodeAndTopic.NetSetCmd, LinkCodeAndTopic.NetSetRefreshSubCmd);
        }

        public bool NetSetDownLoad(NetConfig netConfig,
           string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(netConfig, LinkCodeAndTopic.NetSetCmd, LinkCodeAndTopic.NetSetDownLoadSubCmd);
        }

        public ScanWIFIInfos NetSetScanSub(string topicHead = null, BackgroundWorker bgWorker = null)
        {
            // Sorts the scan result in place by signal_level, in ascending order as defined by
            // that field's CompareTo. A null list or a failure during sorting is caught and
            // logged, and the result is then returned unsorted.
            var ack = CommonRead<ScanWIFIInfos>(LinkCodeAndTopic.NetSetCmd,LinkCodeAndTopic.NetSetScanSubCmd);

            // The null-conditional chain stops this log line from throwing when the reply or its
            // list is null; the count then prints as empty.
            OutputHelper.PrintLine($"Scan finish, count {ack?.scan_infos?.Count}");
            if (ack != null)
            {
                try
                {
                    ack.scan_infos.Sort(delegate (ScanWifiItem obj1, ScanWifiItem obj2)
                    {
                        return obj1.signal_level.CompareTo(obj2.signal_level);
                    });
                }
                catch (Exception ex)
                {
                    OutputHelper.PrintLine($"ScanWifi sort exception:{ex.Message}");
                }
            }
            return ack;
        }


        public int NetSetConnect(WifiParam wifiParam,
          string topicHead = null, BackgroundWorker bgWorker = null)
        {
            // Unlike the other writes, this returns the raw LinkResult as an int, so callers can
            // tell failure codes apart. A null wifiParam gives PARAM_NULL as an int with nothing
            // sent, and HandleLinkResultCode is not called here.
            LinkResult linkResult = CommonWriteWithMsg(wifiParam, LinkCodeAndTopic.NetSetCmd, LinkCodeAndTopic.NetSetConnectSubCmd);
            return (int)linkResult;
        }


        public VncConfig RemoteSetRefresh(string topicHead = null,
         BackgroundWorker bgWorker = null)
        {
            return CommonRead<VncConfig>(LinkCodeAndTopic.RemoteSetCmd, LinkCodeAndTopic.RemoteSetRefreshSubCmd);
        }

        public bool RemoteSetDownLoad(VncConfig vncConfig,
           string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(vncConfig, LinkCodeAndTopic.RemoteSetCmd, LinkCodeAndTopic.RemoteSetDownLoadSubCmd);
        }

        public bool RemoteSetStartVnc(VncConfig vncConfig,
           string topicHead = null, BackgroundWorker bgWorker = null)
        {
            // Start and stop both send the whole VncConfig and differ only in sub-command, so a
            // null config makes either return false without a request.
            return CommonWrite(vncConfig, LinkCodeAndTopic.RemoteSetCmd, LinkCodeAndTopic.RemoteSetStartVncSubCmd);
        }

        public bool RemoteSetStopVnc(VncConfig vncConfig,
           string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(vncConfig, LinkCodeAndTopic.RemoteSetCmd, LinkCodeAndTopic.RemoteSetStopVncSubCmd);
        }

        public TransConfig TransmissionRefresh(string topicHead = null,
           BackgroundWorker bgWorker = null)
        {
            return CommonRead<TransConfig>(LinkCodeAndTopic.TransmissionCmd, LinkCodeAndTopic.TransmissionRefreshSubCmd);
        }

        public bool TransmissionDownLoad(TransConfig transConfig,
           string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(transConfig, LinkCodeAndTopic.TransmissionCmd, LinkCodeAndTopic.TransmissionDownLoadSubCmd);
        }

        public bool TransmissionStartSerialPort(SerialTransParamter serialTransParamter,
           string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(serialTransParamter, LinkCodeAndTopic.TransmissionCmd, LinkCodeAndTopic.TransmissionStartSerialPortSubCmd);
        }

        public bool TransmissionStopSerialPort(SerialTransParamter serialTransParamter,
           string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(serialTransParamter, LinkCodeAndTopic.TransmissionCmd, LinkCodeAndTopic.TransmissionStopSerialPortSubCmd);
        }

        public bool TransmissionStartVpn(NetTransParamter netTransParamter,
           string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(netTransParamter, LinkCodeAndTopic.TransmissionCmd, LinkCodeAndTopic.TransmissionStartVpnSubCmd);
        }

        public bool TransmissionStopVpn(NetTransParamter netTransParamter,
           string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(netTransParamter, LinkCodeAndTopic.TransmissionCmd, LinkCodeAndTopic.TransmissionStopVpnSubCmd);
        }


        public MQTTConfig MqttAndPublishRefresh(string topicHead = null,
           BackgroundWorker bgWorker = null)
        {
            return CommonRead<MQTTConfig>(LinkCodeAndTopic.MqttAndPublishCmd, LinkCodeAndTopic.MqttAndPublishRefreshSubCmd);
        }

        public bool MqttAndPublishDownLoad(MQTTConfig mQTTConfig,
         string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(mQTTConfig, LinkCodeAndTopic.MqttAndPublishCmd, LinkCodeAndTopic.MqttAndPublishDownLoadSubCmd);
        }

        public bool MqttAndPublishRestart(string topicHead = null,
          BackgroundWorker bgWorker = null)
        {
            // Restart carries no payload, so it goes through CommonCmd instead of CommonWrite.
            return CommonCmd(LinkCodeAndTopic.MqttAndPublishCmd, LinkCodeAndTopic.MqttAndPublishRestartSubCmd);
        }




        #endregion
        #endregion

    }

}
