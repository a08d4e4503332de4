#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.ProtoBufUnits {

  #region Enums
  /// <summary>
  /// The numbers are what gets serialized, so existing members must keep theirs and new modes need
  /// unused numbers.
  /// </summary>
  public enum CapabilityPatternEnum {
    /// <summary>
    /// Zero is what a field holds when never set, so an unset power mode reads as SaveFlow.
    /// </summary>
    [pbr::OriginalName("SaveFlow")] SaveFlow = 0,
    [pbr::OriginalName("Balance")] Balance = 1,
    /// <summary>
    /// JSON and reflection use the OriginalName text, so changing it alters JSON output even when
    /// the number stays.
    /// </summary>
    [pbr::OriginalName("HighPower")] HighPower = 2,
  }

  /// <summary>
  /// Auto is zero, so a configuration that never set this field gets its address by DHCP.
  /// </summary>
  public enum DNSTypeEnum {
    /// <summary>
    ///自动DHCP
    /// </summary>
    [pbr::OriginalName("Auto")] Auto = 0,
    /// <summary>
    ///静态IP
    /// </summary>
    [pbr::OriginalName("Static")] Static = 1,
  }

  /// <summary>
  ///数据格式
  /// </summary>
  public enum DataFormateEnum {
    /// <summary>
    ///字节
    /// </summary>
    [pbr::OriginalName("byte")] Byte = 0,
    /// <summary>
    ///short
    /// </summary>
    [pbr::OriginalName("short")] Short = 1,
    /// <summary>
    ///ushort
    /// </summary>
    [pbr::OriginalName("ushort")] Ushort = 2,
    /// <summary>
    ///长整型4字节
    /// </summary>
    [pbr::OriginalName("long")] Long = 3,
    /// <summary>
    ///无符号长整型4字节
    /// </summary>
    [pbr::OriginalName("ulong")] Ulong = 4,
    /// <summary>
    ///长整型8字节
    /// </summary>
    [pbr::OriginalName("longlong")] Longlong = 5,
    /// <summary>
    ///单精度浮点型
    /// </summary>
    [pbr::OriginalName("float")] Float = 6,
    /// <summary>
    ///双精度浮点型
    /// </summary>
    [pbr::OriginalName("double")] Double = 7,
    /// <summary>
    ///布尔
    /// </summary>
    [pbr::OriginalName("bool")] Bool = 8,
    /// <summary>
    ///字符串
    /// </summary>
    [pbr::OriginalName("string")] String = 9,
    /// <summary>
    ///字节前端处理成字符串
    /// </summary>
    [pbr::OriginalName("ubyte")] Ubyte = 10,
  }

  /// <summary>
  ///数据类型
  /// </summary>
  public enum DataTypeEnum {
    /// <summary>
    ///位
    /// </summary>
    [pbr::OriginalName("Bit")] Bit = 0,
    /// <summary>
    ///默认值（0），生成的消息以此名称表示未设置
    /// </summary>
    [pbr::OriginalName("DataTypeBasenone")] DataTypeBasenone = 0,
    /// <summary>
    ///字节
    /// </summary>
    [pbr::OriginalName("Byte")] Byte = 1,
    /// <summary>
    ///字
    /// </summary>
    [pbr::OriginalName("Word")] Word = 2,
    /// <summary>
    ///字双
    /// </summary>
    [pbr::OriginalName("DWord")] Dword = 3,
  }

  #endregion

}

#endregion Designer generated code
