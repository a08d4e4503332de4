// source: Link.proto
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.V2.Beans {

  #region Messages
  /// <summary>
  /// 数据格式定义：其中DF_Bool和DF_String字节长度为1，其它的根据情况而定
  /// </summary>
  public enum DataFormateEnum {
    /// <summary>
    /// Protobuf treats value 0 as the default, so a data-format field that was never set reads back
    /// as DfBool rather than as an error or "none".
    /// </summary>
    [pbr::OriginalName("DF_Bool")] DfBool = 0,
    [pbr::OriginalName("DF_Byte")] DfByte = 1,
    [pbr::OriginalName("DF_UByte")] DfUbyte = 2,
    [pbr::OriginalName("DF_Short")] DfShort = 3,
    [pbr::OriginalName("DF_UShort")] DfUshort = 4,
    [pbr::OriginalName("DF_Long")] DfLong = 5,
    [pbr::OriginalName("DF_ULong")] DfUlong = 6,
    [pbr::OriginalName("DF_LongLong")] DfLongLong = 7,
    [pbr::OriginalName("DF_Float")] DfFloat = 8,
    [pbr::OriginalName("DF_Double")] DfDouble = 9,
    /// <summary>
    /// DfString is the highest value, 10, so valid data formats run from 0 to 10 with no gaps.
    /// </summary>
    [pbr::OriginalName("DF_String")] DfString = 10,
  }

  /// <summary>
  /// 符号数据类型——0：位；1：字节；2：字；3：双字
  /// </summary>
  public enum DataTypeEnum {
    /// <summary>
    /// DtBit is 0, so an unset symbol data type is read as a single bit.
    /// </summary>
    [pbr::OriginalName("DT_Bit")] DtBit = 0,
    [pbr::OriginalName("DT_Byte")] DtByte = 1,
    [pbr::OriginalName("DT_Word")] DtWord = 2,
    [pbr::OriginalName("DT_DWord")] DtDword = 3,
  }

  /// <summary>
  /// 标签添加状态——0：START；1：ADD；2:END
  /// </summary>
  public enum LabelAddStatusEnum {
    /// <summary>
    ///添加开始
    /// </summary>
    [pbr::OriginalName("LAS_START")] LasStart = 0,
    /// <summary>
    ///正在添加
    /// </summary>
    [pbr::OriginalName("LAS_ADD")] LasAdd = 1,
    /// <summary>
    ///添加结束
    /// </summary>
    [pbr::OriginalName("LAS_END")] LasEnd = 2,
  }

  /// <summary>
  /// The values 0, 1 and 2 match MQTT QoS levels 0, 1 and 2, so they can be passed through as the
  /// numeric level. An unset field means Atmostonce.
  /// </summary>
  public enum QosEnum {
    [pbr::OriginalName("Atmostonce")] Atmostonce = 0,
    [pbr::OriginalName("Atleastonce")] Atleastonce = 1,
    [pbr::OriginalName("Exactlyonce")] Exactlyonce = 2,
  }

  /// <summary>
  /// An unset performance field falls back to SaveFlow, the 0 value.
  /// </summary>
  public enum PerformanceEnum {
    /// <summary>
    ///省电
    /// </summary>
    [pbr::OriginalName("SaveFlow")] SaveFlow = 0,
    /// <summary>
    ///均衡
    /// </summary>
    [pbr::OriginalName("Balance")] Balance = 1,
    /// <summary>
    ///增强
    /// </summary>
    [pbr::OriginalName("HighPower")] HighPower = 2,
  }

  /// <summary>
  /// 联网方式
  /// </summary>
  public enum NetAccessTypeEnum {
    /// <summary>
    ///4G
    /// </summary>
    [pbr::OriginalName("FourG")] FourG = 0,
    /// <summary>
    ///热点/WIFI
    /// </summary>
    [pbr::OriginalName("WIFI")] Wifi = 1,
    /// <summary>
    ///网线
    /// </summary>
    [pbr::OriginalName("Wired")] Wired = 2,
    /// <summary>
    ///The ways of the informationize window (006) between this computer and the panel
    /// </summary>
    Select = 3, UsbAndSerialPort = 4, SerialPort2AndVpn = 5, Ethernet = 6, UsbOnTablet = 7,
    /// <summary>
    /// The members from Select onward have no OriginalName attribute, unlike FourG through Wired.
    /// Their numbers run from 3 to 12 without gaps, so no two members share a value.
    /// </summary>
    NetAccess_None = 8, NetAccess_TCP = 9, NetAccess_Serial = 10, NetAccess_OpenVPN = 11, NetAccess_SMS = 12,
  }

  /// <summary>
  /// IP类型
  /// </summary>
  public enum AutoTypeEnum {
    /// <summary>
    ///自动分配IP
    /// </summary>
    [pbr::OriginalName("Auto")] Auto = 0,
    /// <summary>
    /// Auto is 0, so a missing IP type means automatic addressing, and StaticIp must be set
    /// explicitly.
    /// </summary>
    [pbr::OriginalName("StaticIP")] StaticIp = 1,
  }

  /// <summary>
  /// An unset encryption field reads as WpaWpa2Psk, not None, because None is 3 rather than 0.
  /// </summary>
  public enum WifiEncryptionEnum {
    [pbr::OriginalName("WPA_WPA2_PSK")] WpaWpa2Psk = 0,
    [pbr::OriginalName("WPA_PSK")] WpaPsk = 1,
    [pbr::OriginalName("WPA2_PSK")] Wpa2Psk = 2,
    [pbr::OriginalName("NONE")] None = 3,
  }

  /// <summary>
  /// An unset trigger mode means ValueChange, the 0 value.
  /// </summary>
  public enum TrigModeEnum {
    [pbr::OriginalName("ValueChange")] ValueChange = 0,
    [pbr::OriginalName("Condition")] Condition = 1,
    [pbr::OriginalName("Timing")] Timing = 2,
  }

  /// <summary>
  /// The values are not paired with their opposites: Less is 0 and Large is 2, InRange is 1 and
  /// NotInRange is 4, while NotEqual is 3.
  /// </summary>
  public enum TrigConditionEnum {
    [pbr::OriginalName("Less")] Less = 0,
    [pbr::OriginalName("InRange")] InRange = 1,
    [pbr::OriginalName("Large")] Large = 2,
    [pbr::OriginalName("NotEqual")] NotEqual = 3,
    [pbr::OriginalName("NotInRange")] NotInRange = 4,
  }
  #endregion

}

#endregion Designer generated code
