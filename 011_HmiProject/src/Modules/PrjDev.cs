using System;
using System.Collections.Generic;
using Hmi.Project.Var;
using Hmi.Project.Units;
using Newtonsoft.Json;
using Hmi.BaseTool.Json;
using Hmi.BaseTool;

namespace Hmi.Project.Modules
{
    /// <summary>
    /// 外部设备
    /// </summary>
    [Serializable]
    public class PrjDev
    {
        /// <summary>
        ///  ID,地址引用使用
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 数据库编号，数据库中存储使用
        /// </summary>
        public int DbID { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DevName { get; set; }

        /// <summary>
        /// 翻译后的设备名称
        /// </summary>
        [JsonIgnore()]
        public string DevNameCE
        {
            // Translated from DevName on every read. The setter discards its value, so the name
            // changes only through DevName.
            get { return LanguageHelper.Ins.GetValueFromText(DevName); }
            set { }
        }
        /// <summary>
        /// 设备类型
        /// </summary>
        public string DevType { get; set; }
        /// <summary>
        /// 翻译后的设备类型
        /// </summary>
        [JsonIgnore()]
        public string DevTypeCE
        {
            get { return LanguageHelper.Ins.GetValueFromText(DevType); }
            set { }
        }

        /// <summary>
        /// 端口参数
        /// 0-本地设备，1-COM1...4-COM4, 5-NET1...6-NET2, 7-8 用户设备（UDP/TCP）
        /// </summary>
        public short PortID { get; set; }

        /// <summary>
        /// 介质类型
        /// </summary>
        public PointType PointStyle { get; set; }

        /// <summary>
        /// 设备地址
        /// 取值范围2~255
        /// </summary>
        public short StaNo { get; set; }

        /// <summary>
        /// 依附使用的通讯协议ID，和协议数据库中协议ID一致
        /// </summary>
        public string ProtocolId { get; set; }

        /// <summary>
        /// Starts non-null, but the setter accepts null.
        /// </summary>
        private PrjCommParam param = new PrjCommParam();
        /// <summary>
        /// 通讯参数
        /// </summary>
        public PrjCommParam CommParam
        {
            get { return param; }
            set { param = value; }
        }

        /// <summary>
        /// 离线模拟设置
        /// </summary>
        public List<Hmi.Project.Var.OfferLineSimInitMessage> OfferLineSimInitMessages { get; set; }

        private string commName;
        /// <summary>
        /// 通讯端口名称，包括COM1...COM4, Net1...Net2, CAN1...CAN2
        /// </summary>
        public string CommName
        {
            get
            {
                // Derived only while the stored name is null or empty, then kept. PortID 1–4 gives
                // "COM1".."COM4", and 5–6 gives "Net1".."Net2" (PortID 6 → "Net2"). Other ports,
                // such as 0 or 7–8, return the stored value unchanged. A PortID change after the
                // first read does not update a name already derived.
                if (string.IsNullOrEmpty(commName))
                {
                    if (PortID > 0 && PortID < 5)
                    {
                        commName = string.Format("COM{0}", PortID);
                    }
                    else //5 or 6
                    {
                        if (PortID >= 5 && PortID < 7)
                        {
                            commName = string.Format("Net{0}", PortID - 4);
                        }
                    }
                }
                return commName;
            }
            set { commName = value; }
        }

        //设备是否挂载到主站
        // 适应 CAN、NET主从站设置,主站下面挂的设备的isSlave标记设置为True
        public bool IsSlave { get; set; }

        /// <summary>
        /// The PC runtime's driver of the device (its folder is the name with .PLC for .dll), its
        /// communication type (1: the runtime talks to it) and its place in the runtime's list
        /// </summary>
        public string driverDllname { get; set; }
        public int communicationType { get; set; }
        public int controlNo { get; set; }

        /// <summary>
        /// 是否CodeSys设备
        /// </summary>
        [JsonIgnore()]
        public bool IsCodeSysDevice
        {
            get
            {
                // When DeviceType is 1 the protocol is not looked at. Otherwise a null ProtocolId
                // throws. ToUpper uses the current culture.
                return this.DeviceType == 1 || ProtocolId.ToUpper().StartsWith("CODESYS");
            }
        }

        /// <summary>
        ///   是否OPCUA服务端设备
        /// </summary>
        [JsonIgnore()]
        public bool IsOpcuaServerDevice
        {
            get
            {
                // Same rule as IsCodeSysDevice, with DeviceType 8 or the "OPCUA_SERVER" prefix.
                return this.DeviceType == 8 || ProtocolId.ToUpper().StartsWith("OPCUA_SERVER");
            }
        }


        /// <summary>
        ///  是否西门子设备
        /// </summary>
        public bool IsSiemens
        {
            get
            {
              // There is no DeviceType shortcut here, so a null ProtocolId always throws. Without
              // JsonIgnore this read-only value is also written during serialization, so the same
              // throw can happen there.
              return  ProtocolId.ToUpper().StartsWith("SIEMENS") ;
            }
        }

        /// <summary>
        /// 是否欧姆龙ENIP设备
        /// </summary>
        [JsonIgnore()]
        public bool IsOmronEIP
        {
            get
            {
                return this.DeviceType == 2;
            }
        }

        /// <summary>
        /// 是否XD协议设备
        /// </summary>
        [JsonIgnore()]
        public bool IsXDPOU
        {
            get
            {
                return this.DeviceType == 9;
            }
        }

        /// <summary>
        ///  信捷XCXD
        /// </summary>
        public bool IsPeltaroXDXC
        {
            get
            {
               // Prefix check only, with the same null and serialization behaviour as IsSiemens.
               return ProtocolId.ToUpper().StartsWith("PELTARO_XD");
            }
        }

        /// <summary>
        /// 是否User_X用户命名协议设备
        /// </summary>
        [JsonIgnore()]
        public bool IsUserFree
        {
            get
            {
                return this.DeviceType == 6;
            }
        }

        /// <summary>
        /// The summary lists codes 0–6, but the checks above also use 8 for an OPCUA server and 9
        /// for XD.
        /// </summary>
        private int _deviceType=0;
        /// <summary>
        /// 设备类型 0-非约定设备，1-CodeSys,2-omronEIP;3-创建器；4-rfid;5-商标类型;6-用户命名
        /// </summary>
        public int DeviceType
        {
            get
            {
                return _deviceType;
            }
            set
            {
                _deviceType = value;
            }
        }

        /// <summary>
        /// Omron从站变量标签
        /// </summary>
        public List<DataVarInfo> CodeSysLabels { get; set; }

        /// <summary>
        /// Omron从站数组变量计算原地址
        /// </summary>
        public List<CodeSysVarLabel> CodeSysArrayInfo { get; set; }

        /// <summary>
        /// 欧姆龙EIP设备标签
        /// </summary>
         [JsonConverter(typeof(DllJsonIgnore))]
        public List<OmronEIPLabel> OmronRegs { get; set; }

        private OPCUAServerParam opcuaServerParam;
        ///<summary>
        /// 
        ///  OPCUA 服务端设备参数
        /// </summary>
        public OPCUAServerParam OpcuaServerParam
        {
            get { return opcuaServerParam; }
            set { opcuaServerParam = value; }
        }

        public static PrjDev LocalDev()
        {
            // Builds a new local device on each call. With PortID 0, CommName never derives a port
            // name and stays null.
            PrjDev localDev = new Modules.PrjDev()
            {
                ID = 0,
                DbID = 0,
                DevName="本地设备",
                DevType = "本地设备",
                PortID = 0,
                PointStyle = Hmi.Project.Var.PointType.RS232,
                StaNo = 0,
                ProtocolId = "Local",
                commName=null
            };
            return localDev;
        }

    }

}
