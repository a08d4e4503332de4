/*
 * Carries out the HMI's device-information and configuration operations over MQTT. Most read
 * operations call an MQTTCommon.SendSub... helper and map one section of the reply payload into a
 * bean. Writes and bare commands go through CommonWriteWithMsg. It subscribes under topicHead,
 * publishes a JSON command holding cmd, subCmd, optional DATA, time and timeout on topicHead +
 * S_END_Q, and runs Identify. It then takes the device reply for topicHead + topicBody from the
 * message pool and finally unsubscribes. Every failure is routed to HandleLinkResultCode, which
 * throws. Callers therefore see errors as exceptions, and topicHead is required in practice
 * despite its null default.
 */
using Hmi.Link.V2.Beans;
using Hmi.Link.V2.Protocol;
using Hmi.Link.V2.Util;
using BranovoTool.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using static Hmi.Link.V2.MqttGeneralCmd;

namespace Hmi.Link.V2
{
    public class MqttGeneralClient : MqttClientImpl, IReadWriteHmiInfo
    {
        int capacity = 65536;

        /// <summary>
        /// Throws on every call, so a caller never continues past it. The message carries the
        /// 16-bit command code (cmd &lt;&lt; 8) + subCmd in decimal: cmd 0x12 and subCmd 0x34 give
        /// 4660. It also carries the text in result.Msg.Data.
        /// </summary>
        private void HandleLinkResultCode(LinkResult result, byte cmd, byte subCmd)
        {

            throw new Exception("HMI未定义该命令(" + ((cmd << 8) + subCmd) + "):" + result.Msg.Data + "(MQTT)");
        }

        #region **************************************重载IReadWriteHmiInfo********************************************************
        #region *******************************密码*****************************************
        /// <summary>
        /// 密码同步
        /// </summary>
        /// <param name="passwordCheckParamter"></param>
        public bool DevicePasswordCheck(PasswordCheckParamter passwordCheckParamter, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            // CommonWriteWithMsg returns the reply's LinkResult, whose Msg keeps the device
            // payload that is read on the next line.
            var result = CommonWriteWithMsg(passwordCheckParamter, MqttGeneralCmd.ABOX_DEVICE_PASSWD_C, MqttGeneralCmd.ABOX_DEVICE_PASSWD_C_S, topicHead);
            MQTT_COMMON_S_REP rep = result.Msg.PAYLOAD.ToCaseSimpleRET();
            // Both the link result and the device's DATA flag must be true, so a delivered reply
            // whose DATA is false still returns false.
            return result.Result && rep.DATA;
        }


        #endregion*****************************密码*****************************************

        #region *******************************通用*****************************************
        /// <summary>
        /// 私有读取，以及确认
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="subCmd"></param>
        /// <param name="topicHead"></param>
        private void Identify(byte cmd, byte subCmd, string topicHead)
        {
            // Packs the command into one 16-bit code, with cmd in the high byte and subCmd in the
            // low byte: cmd 0x02 and subCmd 0x05 give 0x0205. Only a code equal to
            // ABOX_NORMAL_INFO_AUTH does any work; every other code falls through with no effect.
            switch (((ushort)(cmd << 8 | subCmd)))
            {
                case ABOX_NORMAL_INFO_AUTH:
                    // The two case names queried by Whois below; an ack is expected for each.
                    List<MQTTCommon.CaseKv> caseKVS = new List<MQTTCommon.CaseKv>(){   new MQTTCommon.CaseKv
                     {
                         name = "AUTH_IDENTITY_SET"
                     },
                    new MQTTCommon.CaseKv
                    {
                        name = "AUTH_IDENTITY_CHECK"
                    }
                    };
                    // Subscribes to topicHead + A_END_A and topicHead + S_END_A before Whois runs.
                    // A failed subscribe throws, so Whois is then not attempted.
                    if (!this.SendSubscribe(topicHead + A_END_A, module.ABOX_NORMAL_INFO_AUTH_SET))
                    {
                        HandleLinkResultCode(LinkResult.LinkResultCasekvSubParseFailed, cmd, subCmd);
                    }
                    if (!this.SendSubscribe(topicHead + S_END_A, module.ABOX_NORMAL_INFO_AUTH_CHECK))
                    {
                        HandleLinkResultCode(LinkResult.LinkResultCasekvSubParseFailed, cmd, subCmd);
                    }
                    //进行Whois读取，会报异常和，注册命令的时候检查是否已经注册了case，进行搜索时把case再回去
                    List<AckResult> acks = this.Whois(caseKVS, MqttCommonTime);
                    // One failed ack is enough, and the loop stops at the first. An empty ack list
                    // leaves result true and passes the check.
                    bool result = true;
                    foreach (var ack in acks)
                    {
                        if (!ack.Result)
                        {
                            result = false;
                            break;
                        }
                    }
                    if (!result)
                    {
                        WarnLog.GetInstance().Write("Abox鉴权信息 查询HMI支持失败");
                        // Logs a warning and then throws. This aborts the enclosing CommonRead or
                        // CommonWriteWithMsg before it waits for the command's reply.
                        HandleLinkResultCode(LinkResult.LinkResultWhoisFailed, cmd, subCmd);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设备信息
        /// </summary>
        /// <returns></returns>
        public AboxDeviceInfo GetDeviceInfo(string topicHead = null, BackgroundWorker bgWorker = null)
        {
            AboxDeviceInfo deviceInfo = null;
            // A null topicHead throws, so deviceInfo is never returned as null from here.
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, MqttGeneralCmd.ABOX_NORMAL_INFO_INFO_SET, MqttGeneralCmd.ABOX_NORMAL_INFO_INFO_C);
                return deviceInfo;
            }
            // The request and the wait for its reply both happen inside
            // MQTTCommon.SendSubDeviceInfoReq. This method only maps the MATE section of
            // reply.PAYLOAD.
            var reply = MQTTCommon.SendSubDeviceInfoReq(topicHead, bgWorker);
            info_mate_res mate_res = reply.PAYLOAD.ToCaseSimpleRET().MATE;
            info_mate_res_version_mcu_bus versionMcuBus = reply.PAYLOAD.ToCaseSimpleRET().MATE.VERSION_MCU_BUS;
            // DevType shifts the wire HMI_TYPE up by one before turning it into text, so 0 becomes
            // "1" and 2 becomes "3". ProType is 1 when VERSION_BOOT is non-zero and 0 otherwise.
            // Crc puts MCU_CRC in the high 32 bits and VERSION_CRC in the low 32 bits, so MCU_CRC
            // 1 and VERSION_CRC 2 give 0x100000002. SoftVer is always 0.
            deviceInfo = new AboxDeviceInfo()
            {
                Bno = mate_res.VERSION_BUILD_NO,
                //报文解析新版本， 0-实体 1-虚拟HMI 2-控制设备软件
                DevType = (mate_res.HMI_TYPE + 1).ToString(),
                KeyPortType = StringUtil.ObjToString(mate_res.KEY_PORT_TYPE),
                Mid = mate_res.WORK_DIR_CRC,
                ProtoVer = mate_res.VERSION_PROTOCOL_VERSION,
                ServerType = mate_res.SERVER_TYPE,
                SoftVer = 0,
                ProType = Convert.ToInt32(mate_res.VERSION_BOOT != 0),
                Ver = mate_res.VERSION_CRC,
                Crc = (((long)versionMcuBus.MCU_CRC) << 32) | mate_res.VERSION_CRC,
                SysVer = mate_res.VERSION_BUILD_DATE
            };
            return deviceInfo;
        }


        /// <summary>
        /// 设备信息 - 不发包
        /// </summary>
        /// <returns></returns>
        public AboxDeviceInfo GetDeviceInfoWithoutSend(string topicHead = null, BackgroundWorker bgWorker = null)
        {
            // Runs the same SendSubDeviceInfoReq request and the same field mapping as
            // GetDeviceInfo. The mapping exists twice, so a change to one body leaves the other
            // unchanged.
            AboxDeviceInfo deviceInfo = null;
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, MqttGeneralCmd.ABOX_NORMAL_INFO_INFO_SET, MqttGeneralCmd.ABOX_NORMAL_INFO_INFO_C);
                return deviceInfo;
            }
            var reply = MQTTCommon.SendSubDeviceInfoReq(topicHead, bgWorker);
            info_mate_res mate_res = reply.PAYLOAD.ToCaseSimpleRET().MATE;
            info_mate_res_version_mcu_bus versionMcuBus = reply.PAYLOAD.ToCaseSimpleRET().MATE.VERSION_MCU_BUS;
            deviceInfo = new AboxDeviceInfo()
            {
                Bno = mate_res.VERSION_BUILD_NO,
                //报文解析新版本， 0-实体 1-虚拟HMI 2-控制设备软件
                DevType = (mate_res.HMI_TYPE + 1).ToString(),
                KeyPortType = StringUtil.ObjToString(mate_res.KEY_PORT_TYPE),
                Mid = mate_res.WORK_DIR_CRC,
                ProtoVer = mate_res.VERSION_PROTOCOL_VERSION,
                ServerType = mate_res.SERVER_TYPE,
                SoftVer = 0,
                ProType = Convert.ToInt32(mate_res.VERSION_BOOT != 0),
                Ver = mate_res.VERSION_CRC,
                Crc = (((long)versionMcuBus.MCU_CRC) << 32) | mate_res.VERSION_CRC,
                SysVer = mate_res.VERSION_BUILD_DATE
            };
            return deviceInfo;
        }


        /// <summary>
        /// Sends a command without DATA. It returns a value only for the ABOX_NORMAL_INFO_AUTH /
        /// ABOX_NORMAL_INFO_AUTH_C pair; any other command that succeeds returns default(T). The
        /// steps run in order: optional subscribe, optional publish, Identify, then the reply wait
        /// on topicHead + topicBody. A null topicBody concatenates as empty, so the wait then uses
        /// topicHead alone. Unlike CommonWriteWithMsg, it never unsubscribes.
        /// </summary>
        public T CommonRead<T>(byte cmd, byte subCmd, string topicHead = null, string topicBody = null, bool preRead = false, bool send = true, bool sub = true, bool unSub = true)
        {
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, cmd, subCmd);
                return default(T);
            }
            byte[] data = null;

            //注册
            if (sub && !this.SendSubscribe(topicHead, MqttGeneralCmd.ModeSub))
            {
                // Reached only when sub is true and the subscribe failed. The throw means the
                // publish below is never sent.
                HandleLinkResultCode(LinkResult.LinkResultCasekvSubParseFailed, cmd, subCmd);
            }

            //MQTT发包
            if (send)
            {
                // A read carries no DATA. TIME and TIMEOUT come from the shared MqttCommonTime and
                // MqttCommonTimeout values.
                MqttCmd cmdMqtt = new MqttCmd()
                {
                    CMD = cmd,
                    SUBCMD = subCmd,
                    DATA = null,
                    TIME = MqttCommonTime,
                    TIMEOUT = MqttCommonTimeout
                };
                data = MQTTCommon.GetCommonSendJson(cmdMqtt);
                // Commands go out on topicHead + S_END_Q, while the reply is taken from topicHead
                // + topicBody with FROM_DEV.
                if (!this.SendPublish(topicHead + S_END_Q, data))
                {
                    HandleLinkResultCode(LinkResult.LinkResultSendPubFailed, cmd, subCmd);
                    return default(T);
                }
            }
            //Identify
            Identify(cmd, subCmd, topicHead);
            //收包
            MqttResult mqttResult = GetResultFromBodyTopicFromMsgPool(topicHead + topicBody, FROM_DEV);
            //处理解析
            if (mqttResult.Data == null)
            {
                // Null Data is checked before Result, so a missing reply reports
                // LinkResultDataFromTopicFromDevIsNull rather than the result's own code.
                HandleLinkResultCode(LinkResult.LinkResultDataFromTopicFromDevIsNull, cmd, subCmd);
            }
            else if (!mqttResult.Result)
            {
                HandleLinkResultCode(mqttResult.LinkResult, cmd, subCmd);
            }
            else
            {
                //Abox 鉴权信息读取
                if (cmd == MqttGeneralCmd.ABOX_NORMAL_INFO_AUTH
                    && subCmd == MqttGeneralCmd.ABOX_NORMAL_INFO_AUTH_C)
                {
                    MQTT_COMMON_S_REP REPONSE_OBJECT = mqttResult.Data.PAYLOAD.ToCaseSimpleRET();
                    // The reply's DATA is turned into text and then into T by Convert.ChangeType,
                    // so T must be a type Convert can parse from a string. For an int, a DATA of
                    // 12 gives "12" and then 12, while text that is not a number throws
                    // FormatException.
                    return (T)Convert.ChangeType(REPONSE_OBJECT.DATA.ToString(), typeof(T));
                }
            }
            return default(T);
        }



        /// <summary>
        /// Runs the same exchange as CommonWriteWithMsg with its default sub and unSub, reduced to
        /// the LinkResult's Result flag. Failures still surface as exceptions rather than as false.
        /// </summary>
        public bool CommonWrite<T>(T t, byte cmd, byte subCmd, string topicHead = null, string topicBody = null)
        {
            LinkResult result = CommonWriteWithMsg(t, cmd, subCmd, topicHead, topicBody);
            return result.Result;
        }

        /// <summary>
        /// Subscribes under topicHead when sub is true, publishes the command with t as DATA on
        /// topicHead + S_END_Q, and runs Identify. It then waits for the reply on topicHead +
        /// topicBody and unsubscribes when unSub is true. On success it returns the reply's own
        /// LinkResult, whose Msg still holds the device payload. DevicePasswordCheck and
        /// NetSetConnect read that Msg.
        /// </summary>
        public LinkResult CommonWriteWithMsg<T>(T t, byte cmd, byte subCmd, string topicHead = null, string topicBody = null, bool sub = true, bool unSub = true)
        {
            //注册
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, cmd, subCmd);
                return LinkResult.LinkResultTopicHeadIsNull;
            }
            byte[] data = null;
            if (sub && !this.SendSubscribe(topicHead, MqttGeneralCmd.ModeSub))
            {
                HandleLinkResultCode(LinkResult.LinkResultCasekvSubParseFailed, cmd, subCmd);
                return LinkResult.LinkResultCasekvSubParseFailed;
            }
            //发包

            MqttCmd cmdMqtt = new MqttCmd()
            {
                CMD = cmd,
                SUBCMD = subCmd,
                DATA = null,
                TIME = MqttCommonTime,
                TIMEOUT = MqttCommonTimeout
            };
            // A null t leaves DATA null. This is how CommonCmd and MqttAndPublishRestart send bare
            // commands.
            if (t != null)
            {
                cmdMqtt.DATA = t;
            }
            data = MQTTCommon.GetCommonSendJson(cmdMqtt);
            if (!this.SendPublish(topicHead + S_END_Q, data))
            {
                HandleLinkResultCode(LinkResult.LinkResultSendPubFailed, cmd, subCmd);
                return LinkResult.LinkResultSendPubFailed;
            }
            //Identify
            Identify(cmd, subCmd, topicHead);
            //收包
            MqttResult mqttResult = GetResultFromBodyTopicFromMsgPool(topicHead + topicBody, FROM_DEV);
            //处理解析

            if (mqttResult.Data == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultDataFromTopicFromDevIsNull, cmd, subCmd);
            }
            else if (!mqttResult.Result)
            {
                HandleLinkResultCode(mqttResult.LinkResult, cmd, subCmd);
            }
            else
            {
                // Unsubscribes only after a good reply. A failed unsubscribe throws even though
                // the write itself was answered, and the caller never gets that reply.
                if (unSub && !this.SendUnsubscribe(topicHead, MqttGeneralCmd.ModeUnsub))
                {
                    HandleLinkResultCode(LinkResult.LinkResultCasekvUnsubParseFailed, cmd, subCmd);
                }

                return mqttResult.LinkResult;
            }
            if (unSub && !this.SendUnsubscribe(topicHead, MqttGeneralCmd.ModeUnsub))
            {
                HandleLinkResultCode(LinkResult.LinkResultCasekvUnsubParseFailed, cmd, subCmd);
            }

            return LinkResult.LinkResultDataFromTopicFromDevIsNull;
        }

        /// <summary>
        /// Bare command: the same exchange as CommonWrite with no DATA, returning the reply's
        /// Result flag.
        /// </summary>
        public bool CommonCmd(byte cmd, byte subCmd, string topicHead = null, string topicBody = null)
        {
            return CommonWrite<object>(null, cmd, subCmd, topicHead, topicBody);
        }
        #endregion*****************************通用*****************************************


        #region *******************************硬件信息*****************************************

        #region 系统基本配置信息
        /// <summary>
        /// 获取系统基本配置信息
        /// </summary>
        /// <returns></returns>
        public LinkProjectWithHMIInfo AllInfoRefresh(string topicHead = null, BackgroundWorker bgWorker = null)
        {
            // The request and the reply wait are done by MQTTCommon.SendSubAllInfoRefresh. A null
            // payload throws before BASE_CFG is read.
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_INFO_REQ);
                return null;
            }
            var data = MQTTCommon.SendSubAllInfoRefresh(topicHead);

            if (data.PAYLOAD == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultPayloadIsNull, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_INFO_REQ);
                return null;
            }
            // BASE_CFG is used as the returned LinkProject itself, so the length patch below
            // changes the object the caller receives.
            LinkProject linkProject = data.PAYLOAD.ToCaseSimpleRET().BASE_CFG;
            //2019-09-16修正MQtt基本配置读取的时候没有HMIVer，跨了空指针报错。
            if (!linkProject.HMIVer.HasSoftWareVersionLength)
            {
                // When the reply carries no explicit length, the length of SoftWareVersion is
                // stored instead. A version of 5 elements gives 5, and HMISoftVer below reports
                // that same count.
                linkProject.HMIVer.SoftWareVersionLength = linkProject.HMIVer.SoftWareVersion.Length;
            }
            LinkProjectWithHMIInfo result = new LinkProjectWithHMIInfo()
            {
                LinkProject = linkProject,
                HMISoftVer = (uint)linkProject.HMIVer.SoftWareVersionLength
            };
            return result;
        }





        /// <summary>
        /// Writes the whole LinkProject as the DATA of ABOX_DEVICE_SET / ABOX_DEVICE_INFO_IND.
        /// AllInfoRefresh reads this configuration back.
        /// </summary>
        public bool AllInfoDownLoad(LinkProject linkProject, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(linkProject, ABOX_DEVICE_SET, ABOX_DEVICE_INFO_IND, topicHead);
        }


        #endregion


        #region 系统状态信息
        /// <summary>
        /// Reads the SYSTEM section through MQTTCommon.SendSubVersionRefresh. A null payload
        /// throws, while a reply without SYSTEM returns null.
        /// </summary>
        public LinkSysInfo StatusInfoRefresh(string topicHead = null, BackgroundWorker bgWorker = null)
        {
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_LCD_STATUE_REQ);
                return null;
            }

            var data = MQTTCommon.SendSubVersionRefresh(topicHead);

            if (data.PAYLOAD == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultPayloadIsNull, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_LCD_STATUE_REQ);
                return null;
            }
            LinkSysInfo result = data.PAYLOAD.ToCaseSimpleRET().SYSTEM;
            if (result != null)
            {
                // FixSyInfoItems adjusts the items, and Clone gives Items a fresh array rather
                // than the one that helper returned. The cast needs that array to be a
                // SysInfoItem[].
                result.Items = (SysInfoItem[])MQTT2PF.FixSyInfoItems(result.Items).Clone();
            }
            return result;
        }



        #region Wifi
        /// <summary>
        /// Wifi信息更新
        /// </summary>
        public SysInfoItem StatusInfoWifiInfoRefresh(string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return null;
        }


        #endregion


        #endregion


        #region 联网配置信息
        /// <summary>
        /// Reads the NET section through MQTTCommon.SendSubNetSetRefresh. SSIDInfos and NetList are
        /// each fixed and copied to a fresh array only when present, so null lists stay null.
        /// </summary>
        public NetConfig NetSetRefresh(string topicHead = null, BackgroundWorker bgWorker = null)
        {

            //等待回复过去，然后再返回值，第一次发起超时后会接收信息。
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_NETSET_REQ);
                return null;
            }
            var data = MQTTCommon.SendSubNetSetRefresh(topicHead);
            NetConfig rep = data.PAYLOAD.ToCaseSimpleRET().NET;
            if (rep != null)
            {
                if (rep.SSIDInfos != null)
                {
                    rep.SSIDInfos = (SSIDInfo[])MQTT2PF.FixSSIDInfos(rep.SSIDInfos).Clone();
                }
                if (rep.NetList != null)
                {
                    rep.NetList = (NetType[])MQTT2PF.FixNetLists(rep.NetList).Clone();
                }
            }

            return rep;
        }



        /// <summary>
        /// Writes netConfig as the DATA of ABOX_DEVICE_SET / ABOX_DEVICE_NETSET_IND.
        /// </summary>
        public bool NetSetDownLoad(NetConfig netConfig, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(netConfig, ABOX_DEVICE_SET, ABOX_DEVICE_NETSET_IND, topicHead);
        }

        /// <summary>
        /// Requests the SCANWIFI section through MQTTCommon.SendSubWifiConnect, passing bgWorker
        /// on. Its Items are fixed and copied to a fresh array when present.
        /// </summary>
        public ScanWIFIInfos NetSetScanSub(string topicHead = null, BackgroundWorker bgWorker = null)
        {
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_NETSET_WIFICONNECTREQ);
                return null;
            }
            var data = MQTTCommon.SendSubWifiConnect(topicHead, bgWorker);
            ScanWIFIInfos rep = data.PAYLOAD.ToCaseSimpleRET().SCANWIFI;
            if (rep != null)
            {
                if (rep.Items != null)
                {
                    rep.Items = (ScanWifiItem[])MQTT2PF.FixScanWifiInfos(rep.Items).Clone();
                }
            }
            return rep;
        }


        /// <summary>
        /// Wifi连接 1-连上，2-连不上并未保存，3-连不上并保存 将该WIFI放到最高的优先级，
        /// </summary>
        /// <param name="wifiParam"></param>
        /// <returns></returns>
        public int NetSetConnect(WifiParam wifiParam, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            // Only 1 and 0 are returned; every error case below throws instead. The HmiWifiConfig
            // is built from wifiParam before topicHead is checked.
            int result = 0;
            HmiWifiConfig hmiWifiConfig = new HmiWifiConfig()
            {
                SSID = wifiParam.Ssid,
                Password = wifiParam.Pwd,
                MAC = wifiParam.Mac,
                NOSSID = wifiParam.NoSsid,
                OPTYPE = wifiParam.Save
            };
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_NETSET_WIFICONNECTIND);
                return 0;
            }

            LinkResult apiResult = CommonWriteWithMsg(hmiWifiConfig, ABOX_DEVICE_SET, ABOX_DEVICE_NETSET_WIFICONNECTIND, topicHead);

            // Success needs both the Result flag and equality with LinkResultSucceed. A result
            // that is neither this nor LinkResultMqttWifiConnectFailed returns 0.
            if (apiResult.Result && apiResult == LinkResult.LinkResultSucceed)
            {
                result = 1;
            }
            else if (apiResult == LinkResult.LinkResultMqttWifiConnectFailed)
            {
                // The device's reason is read from the reply payload carried in apiResult.Msg.
                // With ERRCODE 0, MSG picks the outcome: CONNETCT_SUCESSS gives 1, while the three
                // listed failures and any unknown MSG throw with their own LinkResult. A non-zero
                // ERRCODE skips the switch and returns 0.
                MQTT_COMMON_S_REP mQTT_COMMON_S_REP = apiResult.Msg.PAYLOAD.ToCaseSimpleRET();
                string wifi_name = "";
                if (mQTT_COMMON_S_REP.ERRCODE == 0)
                {
                    result = 0;
                    switch (mQTT_COMMON_S_REP.MSG)
                    {
                        case ErrorInfo.CONFIG_ERROR:
                            wifi_name = mQTT_COMMON_S_REP.DATA == null ? "" : mQTT_COMMON_S_REP.DATA.ToString();
                            HandleLinkResultCode(LinkResult.LinkResultMqttWifiConfigFailed, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_NETSET_WIFICONNECTIND);
                            break;
                        case ErrorInfo.CONNECT_FAILED:
                            wifi_name = mQTT_COMMON_S_REP.DATA == null ? "" : mQTT_COMMON_S_REP.DATA.ToString();

                            HandleLinkResultCode(LinkResult.LinkResultMqttWifiConnectFailed, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_NETSET_WIFICONNECTIND);
                            break;
                        case ErrorInfo.GET_IP_FAILED:
                            wifi_name = mQTT_COMMON_S_REP.DATA == null ? "" : mQTT_COMMON_S_REP.DATA.ToString();
                            HandleLinkResultCode(LinkResult.LinkResultMqttWifiGetIpFailed, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_NETSET_WIFICONNECTIND);
                            break;
                        case ErrorInfo.CONNETCT_SUCESSS:
                            result = 1;
                            wifi_name = mQTT_COMMON_S_REP.DATA == null ? "" : mQTT_COMMON_S_REP.DATA.ToString();
                            break;
                        default:
                            result = 0;
                            wifi_name = "";
                            HandleLinkResultCode(LinkResult.LinkResultMqttBadFromMsg, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_NETSET_WIFICONNECTIND);
                            break;
                    }
                }
            }
            else
            {
                result = 0;
            }

            return result;
        }
        #endregion

        #region 远程配置信息
        /// <summary>
        /// Maps the REMOTE section to VncConfig. LOCAL_IP and LOCAL_PORT become DevIP and
        /// ListenPort, SERVER_IP and SERVER_PORT become VpnIP and VpnPort, and M2M_AUTH_INFO
        /// becomes Vpnpassword. Both ports are narrowed to int by cast.
        /// </summary>
        public VncConfig RemoteSetRefresh(string topicHead = null, BackgroundWorker bgWorker = null)
        {
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_REMOTESET_REQ);
                return null;
            }
            var data = MQTTCommon.SendSubRemoteSetReq(topicHead);
            info_remote result = data.PAYLOAD.ToCaseSimpleRET().REMOTE;
            VncConfig rep = new VncConfig()
            {
                DevIP = result.LOCAL_IP,
                ListenPort = (int)result.LOCAL_PORT,
                VpnIP = result.SERVER_IP,
                VpnPort = (int)result.SERVER_PORT,
                Vpnpassword = result.M2M_AUTH_INFO
            };
            return rep;
        }



        /// <summary>
        /// RemoteSetDownLoad, RemoteSetStartVnc and RemoteSetStopVnc all send the VncConfig as DATA
        /// under ABOX_DEVICE_SET. They differ only in subCmd.
        /// </summary>
        public bool RemoteSetDownLoad(VncConfig vncConfig, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(vncConfig, ABOX_DEVICE_SET, ABOX_DEVICE_REMOTESET_IND, topicHead);
        }

        public bool RemoteSetStartVnc(VncConfig vncConfig, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(vncConfig, ABOX_DEVICE_SET, ABOX_DEVICE_REMOTESET_START_VNC_REQ, topicHead);
        }



        public bool RemoteSetStopVnc(VncConfig vncConfig, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(vncConfig, ABOX_DEVICE_SET, ABOX_DEVICE_REMOTESET_STOP_INF, topicHead);
        }
        #endregion

        #region PLC透传配置
        /// <summary>
        /// Maps the TRANS section into TransConfig. SERIAL_INDEX and SERIAL_PARAM fill
        /// SerialTransParamter, and VPN_PARAM fills NetTransParamter. Both parts are filled
        /// whatever TYPE holds, and TYPE is copied into TranType.
        /// </summary>
        public TransConfig TransmissionRefresh(string topicHead = null, BackgroundWorker bgWorker = null)
        {
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_TRANS_REQ);
                return null;
            }
            var data = MQTTCommon.SendSubTransmissionRefresh(topicHead);
            info_trans rep = data.PAYLOAD.ToCaseSimpleRET().TRANS;
            TransConfig result = new TransConfig()
            {
                TranType = rep.TYPE,
                SerialTransParamter = new SerialTransParamter()
                {
                    SerialPort = rep.SERIAL_INDEX,
                    SerialSetting = new SerialPortSetting()
                    {
                        Baud = rep.SERIAL_PARAM.BAUD,
                        DataBits = (int)rep.SERIAL_PARAM.DATABITS,
                        StopBits = (int)rep.SERIAL_PARAM.STOPBITS,
                        Parity = (int)rep.SERIAL_PARAM.PARITY
                    }
                },
                NetTransParamter = new NetTransParamter()
                {
                    VpnAdress = rep.VPN_PARAM.ADDR,
                    VpnPort = (int)rep.VPN_PARAM.PORT,
                    Vpnpassword = rep.VPN_PARAM.PASSWORD
                }
            };
            return result;
        }


        /// <summary>
        /// Sends the full TransConfig. The four methods after it send only the serial or the
        /// network part, each with its own start or stop subCmd.
        /// </summary>
        public bool TransmissionDownLoad(TransConfig transConfig, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(transConfig, ABOX_DEVICE_SET, ABOX_DEVICE_TRANS_IND, topicHead);
        }

        public bool TransmissionStartSerialPort(SerialTransParamter serialTransParamter, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(serialTransParamter, ABOX_DEVICE_SET, ABOX_DEVICE_TRANS_STARTSERIALPORT_REQ, topicHead);
        }


        public bool TransmissionStopSerialPort(SerialTransParamter serialTransParamter, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(serialTransParamter, ABOX_DEVICE_SET, ABOX_DEVICE_TRANS_STOPSERIALPORT_INF, topicHead);
        }

        public bool TransmissionStartVpn(NetTransParamter netTransParamter, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(netTransParamter, ABOX_DEVICE_SET, ABOX_DEVICE_TRANS_STARTVPN_REQ, topicHead);
        }


        public bool TransmissionStopVpn(NetTransParamter netTransParamter, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(netTransParamter, ABOX_DEVICE_SET, ABOX_DEVICE_TRANS_STOPVPN_INF, topicHead);
        }
        #endregion

        #region 云端配置
        /// <summary>
        /// Mqtt配置以及发布配置
        /// </summary>
        /// <returns></returns>
        public MQTTConfig MqttAndPublishRefresh(string topicHead = null, BackgroundWorker bgWorker = null)
        {
            // The STREAM section carries the MQTT configuration as a JSON string inside the reply.
            // It is re-encoded as UTF-8 and parsed a second time below.
            if (topicHead == null)
            {
                HandleLinkResultCode(LinkResult.LinkResultTopicHeadIsNull, MqttGeneralCmd.ABOX_DEVICE_SET, MqttGeneralCmd.ABOX_DEVICE_PUBLISH_REQ);
                return null;
            }
            var data = MQTTCommon.SendSubPublishRefresh(topicHead);
            byte[] STREAM_STREAM_CONTEXT = Encoding.UTF8.GetBytes(data.PAYLOAD.ToCaseSimpleRET().STREAM.STREAM_CONTEXT);

            // ReadObject throws on malformed JSON, and the as cast yields null if the parsed
            // object is not an MQTTConfig.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(MQTTConfig));
            //进行数据解析 JSON上面转义                                                   

            var buff = new BufferedStream(new MemoryStream(STREAM_STREAM_CONTEXT));
            //解析数据
            return serializer.ReadObject(buff) as MQTTConfig;
        }


        /// <summary>
        /// Writes mQTTConfig as the DATA of ABOX_DEVICE_PUBLISH_IND. MqttAndPublishRefresh reads
        /// the configuration back from the STREAM section.
        /// </summary>
        public bool MqttAndPublishDownLoad(MQTTConfig mQTTConfig, string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite(mQTTConfig, ABOX_DEVICE_SET, ABOX_DEVICE_PUBLISH_IND, topicHead);
        }

        /// <summary>
        /// Sends ABOX_DEVICE_RESTART_INF with no DATA, in the same way CommonCmd does.
        /// </summary>
        public bool MqttAndPublishRestart(string topicHead = null, BackgroundWorker bgWorker = null)
        {
            return CommonWrite<object>(null, ABOX_DEVICE_SET, ABOX_DEVICE_RESTART_INF, topicHead);
        }
        #endregion


        #endregion*****************************硬件信息*****************************************
        #endregion








    }
}
