/*
 * Holds the wire-format message classes for a network configuration command (NetConfig) and a 4G
 * gateway status value (X4GParam), plus a reflection class that builds their shared file
 * descriptor once from an embedded byte blob. Both message classes follow the same path.
 * MergeFrom(CodedInputStream) reads tagged fields into private backing fields, WriteTo writes back
 * only the fields that are not at their default, and CalculateSize predicts exactly how many bytes
 * WriteTo will produce. Field tags not recognised while parsing are kept in an unknown-field set
 * and written again on output, so unrecognised data is not lost on a read-write round trip. Each
 * class's Descriptor picks its entry from the shared file descriptor by index.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.V2.Beans {
/// <summary>
/// Static holder for the file descriptor. Its static constructor builds the descriptor before
/// Descriptor is first read, and both message classes reach it through their own Descriptor
/// properties.
/// </summary>
public static class NetConfigReflection {
  #region Descriptor
  /// <summary>File descriptor for NetConfig.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned once in the static constructor and not changed afterwards.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static NetConfigReflection() {
    // The Base64 fragments are joined and decoded into the serialized descriptor bytes.
    // Convert.FromBase64String throws FormatException if the joined text is not valid Base64,
    // which would make the static constructor fail.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "ChBOZXRDb25maWcucHJvdG8SE25ldC5jb25maWcucmVhZC5lbnVtcyIVChNO",
      "ZXRBY2Nlc3NUeXBlRW51bSoZChFJVVNpbmdOZXRXb3JrRW51bRIECANACEoW",
      "CgISABACGAEgAigBKgIICgovCgxHZXRYNEdQYXJhbRIPCgduZXRDb25maWcY",
      "ASABKAEqCAgBEAIYzpgETiwKEE5ldENvbmZpZ1BhcmFtcxIXCgVuZXRDZmcY",
      "AiABKAsyCC5YNEdQYXJhbSokChVHZXREZXZpY2VzSW5XSUZJUmVxCgsKB25l",
      "dFR5cA==",
      "KwoUR2V0V2lmaURldmljZXNSZXNwcxIICgFkGAEgASgIEgoKAnNiGAIgAygJ",
      "OsgBCIcEEpYBCg1maXJzdENmZ191bml0GAEgASgMEh4KA2NtZBgCIAIoDkIx",
      "04ScKyxiaXR3aXNlX2ZsYWcqIGVkNmEzMTI0LmFucWl1LmltZXM6Q2FyZENv",
      "bW1hbmRFbnVtEhUKCWZXaWZpTmFtZRgDIAEoDEID0IScKxK2AQoOc2Vjb25k",
      "Q2ZnX3VuaXQYAiABKAwSHgoDY21kGAIgAigOQjHThJwrLGJpdHdpc2VfZmxh",
      "ZyogZWQ2YTMxMjQuYW5xaXUuaW1lczpDYXJkQ29tbWFuZEVudW0SFQoJZldp",
      "Zmlwd2QYAyABKAxCA9CEnCsSHgoGQXV0b0lwGAQgASgIQg7QhJwrDtKJgmUF",
      "MzIuMTgSIQoJd2lyZWRQYXJhbRgGIAEoCzIOLldpcmVkUGFyYW1zQgISALoB",
      "BGNvbmq4AQCIAQBCB4gBAIgBAJABAGIGcHJvdG8z"));
    // No dependency descriptors are passed. The first array registers the CLR enum types, and the
    // nested array maps each message type, in descriptor order, to its class, parser and property
    // names. The position of an entry in that nested array is the index that
    // Descriptor.MessageTypes uses, so NetConfig is index 0 and X4GParam index 1. Each property
    // name is bound to the field at the same position in the descriptor.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Hmi.Link.V2.Beans.NetAccessTypeEnum), typeof(global::Hmi.Link.V2.Beans.IUSingNetWorkEnum), typeof(global::Hmi.Link.V2.Beans.GetDevicesInWIFIReq)}, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.NetConfig), global::Hmi.Link.V2.Beans.NetConfig.Parser, new[]{ "FirstNetAccessType", "SecondNetAccessType", "IsAutoSwitchAccess", "FirstUnit", "FirstUnitLen", "SecondUnit", "SecondUnitLen" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.X4GParam), global::Hmi.Link.V2.Beans.X4GParam.Parser, new[]{ "Pad" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.WifiParam), global::Hmi.Link.V2.Beans.WifiParam.Parser, new[]{ "NetConfig", "SSId", "GetDevicesRespns", "Cmd" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.WiredParam), global::Hmi.Link.V2.Beans.WiredParam.Parser, new[]{ "FirstCfgUnit", "SecondCfgUnit", "Fwifipwd", "AutoIp", "Auto1P", "WiredParam_" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.ScanWIFIInfos), global::Hmi.Link.V2.Beans.ScanWIFIInfos.Parser, new[]{ "ScanWiFiItems" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.ScanWifiItem), global::Hmi.Link.V2.Beans.ScanWifiItem.Parser, new[]{ "SSId", "WifiPwd", "BEncrypted" }, null, null, null)
          }));
  }
  #endregion
}
#region Messages
/// <summary>
///4G配置命令
/// */
/// 配置命令
/// </summary>
public sealed partial class NetConfig : pb::IMessage<NetConfig> {
  /// <summary>
  /// NetConfig is a message with seven fields numbered 1 to 7. A field at its default value (zero,
  /// false or empty bytes) is treated as unset by WriteTo, CalculateSize, GetHashCode and
  /// MergeFrom.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<NetConfig> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 matches NetConfig's position in the message list registered in NetConfigReflection.
    // Reading it forces that class's static constructor to run first.
    get { return global::Hmi.Link.V2.Beans.NetConfigReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  ///4G配置命令
  /// *
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NetConfig() {
    // Calls the partial hook. A partial method with no implementation is dropped by the language,
    // so the call then costs nothing. The copy constructor also reaches this hook through this().
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// 首选接入方式
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NetAccessTypeEnum FirstNetAccessType {
    get { return firstNetAccessType_; }
    // Any int cast to the enum is accepted, including values with no named member. The same holds
    // when parsing.
    set {
      firstNetAccessType_ = value;
    }
  }

  /// <summary>
  /// 次选接入方式
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NetAccessTypeEnum SecondNetAccessType {
    get { return secondNetAccessType_; }
    set {
      secondNetAccessType_ = value;
    }
  }

  /// <summary>
  /// 是否自动切换接入方式
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsAutoSwitchAccess {
    get { return isAutoSwitchAccess_; }
    set {
      isAutoSwitchAccess_ = value;
    }
  }

  /// <summary>
  ///首选配置单元
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString FirstUnit {
    get { return firstUnit_; }
    set {
      // Null is rejected with ArgumentNullException. To clear the field, assign an empty
      // ByteString, which then counts as unset.
      firstUnit_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 单元长度
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int FirstUnitLen {
    get { return firstUnitLen_; }
    set {
      // FirstUnitLen is stored on its own; nothing here checks it against FirstUnit.Length.
      firstUnitLen_ = value;
    }
  }

  /// <summary>
  ///次选配置单元：
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString SecondUnit {
    get { return secondUnit_; }
    set {
      secondUnit_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// 单元长度
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SecondUnitLen {
    get { return secondUnitLen_; }
    set {
      secondUnitLen_ = value;
    }
  }

  /// <summary>
  /// The as-cast turns a null or non-NetConfig argument into null, so the typed overload returns
  /// false.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as NetConfig);
  }

  /// <summary>
  /// Reference equality short-circuits to true. Otherwise the seven fields are compared in
  /// field-number order, and the first difference returns false.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(NetConfig other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (FirstNetAccessType != other.FirstNetAccessType) return false;
    if (SecondNetAccessType != other.SecondNetAccessType) return false;
    if (IsAutoSwitchAccess != other.IsAutoSwitchAccess) return false;
    // ByteString's equality operators compare contents, not references, so two separate buffers
    // holding the same bytes are equal.
    if (FirstUnit != other.FirstUnit) return false;
    if (FirstUnitLen != other.FirstUnitLen) return false;
    if (SecondUnit != other.SecondUnit) return false;
    if (SecondUnitLen != other.SecondUnitLen) return false;
    // The static object.Equals returns true when both sets are null and false when only one is,
    // before calling UnknownFieldSet.Equals.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field only, so a field left at its
    // default adds nothing. For example, a message with every field at default and no unknown
    // fields hashes to 1.
    int hash = 1;
    if (FirstNetAccessType != default(NetAccessTypeEnum)) hash ^= FirstNetAccessType.GetHashCode();
    if (SecondNetAccessType != default(NetAccessTypeEnum)) hash ^= SecondNetAccessType.GetHashCode();
    if (IsAutoSwitchAccess != false) hash ^= IsAutoSwitchAccess.GetHashCode();
    if (FirstUnit.Length != 0) hash ^= FirstUnit.GetHashCode();
    if (FirstUnitLen != 0) hash ^= FirstUnitLen.GetHashCode();
    if (SecondUnit.Length != 0) hash ^= SecondUnit.GetHashCode();
    if (SecondUnitLen != 0) hash ^= SecondUnitLen.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes the fields in ascending field-number order, skipping defaults. Each field is a one-byte
  /// tag followed by its value, and unknown fields are appended last.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (FirstNetAccessType != default(NetAccessTypeEnum)) {
      // Tag 8 is the field number shifted left three bits, combined with wire type 0 (varint): (1
      // << 3) | 0 = 8. Tags 16, 24, 40 and 56 follow the same rule for fields 2, 3, 5 and 7.
      output.WriteRawTag(8);
      output.WriteEnum((int) FirstNetAccessType);
    }
    if (SecondNetAccessType != default(NetAccessTypeEnum)) {
      output.WriteRawTag(16);
      output.WriteEnum((int) SecondNetAccessType);
    }
    if (IsAutoSwitchAccess != false) {
      output.WriteRawTag(24);
      output.WriteBool(IsAutoSwitchAccess);
    }
    if (FirstUnit.Length != 0) {
      // Tag 34 is (4 << 3) | 2. Wire type 2 means a length prefix followed by the raw bytes, and
      // field 6 uses 50 = (6 << 3) | 2 the same way.
      output.WriteRawTag(34);
      output.WriteBytes(FirstUnit);
    }
    if (FirstUnitLen != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(FirstUnitLen);
    }
    if (SecondUnit.Length != 0) {
      output.WriteRawTag(50);
      output.WriteBytes(SecondUnit);
    }
    if (SecondUnitLen != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(SecondUnitLen);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Mirrors WriteTo step for step, and each tag costs one byte because every field number is
    // below 16. For example, FirstNetAccessType = 1 and a 3-byte FirstUnit give (1 + 1) + (1 + 1 +
    // 3) = 7 bytes.
    var size = 0;
    if (FirstNetAccessType != default(NetAccessTypeEnum)) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FirstNetAccessType);
    }
    if (SecondNetAccessType != default(NetAccessTypeEnum)) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SecondNetAccessType);
    }
    if (IsAutoSwitchAccess != false) {
      // A bool is written as a single varint byte, so the field costs one tag byte plus one value
      // byte.
      size += 1 + 1;
    }
    if (FirstUnit.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(FirstUnit);
    }
    if (FirstUnitLen != 0) {
      // A negative Int32 is sign-extended to 64 bits and takes ten bytes, so a length of -1 costs
      // 11 bytes here.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstUnitLen);
    }
    if (SecondUnit.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(SecondUnit);
    }
    if (SecondUnitLen != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SecondUnitLen);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(NetConfig other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values in other overwrite this message. Merging can therefore set a field
    // but never reset it to zero, false or empty.
    if (other.FirstNetAccessType != default(NetAccessTypeEnum)) {
      FirstNetAccessType = other.FirstNetAccessType;
    }
    if (other.SecondNetAccessType != default(NetAccessTypeEnum)) {
      SecondNetAccessType = other.SecondNetAccessType;
    }
    if (other.IsAutoSwitchAccess != false) {
      IsAutoSwitchAccess = other.IsAutoSwitchAccess;
    }
    if (other.FirstUnit.Length != 0) {
      // The ByteString instance is shared rather than copied. Because ByteString is immutable,
      // later changes to other cannot reach this message.
      FirstUnit = other.FirstUnit;
    }
    if (other.FirstUnitLen != 0) {
      FirstUnitLen = other.FirstUnitLen;
    }
    if (other.SecondUnit.Length != 0) {
      SecondUnit = other.SecondUnit;
    }
    if (other.SecondUnitLen != 0) {
      SecondUnitLen = other.SecondUnitLen;
    }
    // Unknown fields from other are combined with this message's own set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Each case reads the value
    // that matches its tag's wire type.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any unrecognised tag, including a known field number sent with a different wire type,
          // is stored with its data in _unknownFields instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // If a field appears more than once, it keeps the last value read.
          FirstNetAccessType = (NetAccessTypeEnum) input.ReadEnum();
          break;
        }
        case 16: {
          SecondNetAccessType = (NetAccessTypeEnum) input.ReadEnum();
          break;
        }
        case 24: {
          IsAutoSwitchAccess = input.ReadBool();
          break;
        }
        case 34: {
          FirstUnit = input.ReadBytes();
          break;
        }
        case 40: {
          FirstUnitLen = input.ReadInt32();
          break;
        }
        case 50: {
          SecondUnit = input.ReadBytes();
          break;
        }
        case 56: {
          SecondUnitLen = input.ReadInt32();
          break;
        }
      }
    }
  }

  /// <summary>
  /// The factory lambda gives each parse a fresh NetConfig to merge into.
  /// </summary>
  private static readonly pb::MessageParser<NetConfig> _parser = new pb::MessageParser<NetConfig>(() => new NetConfig());
  /// <summary>
  /// Stays null until an unrecognised field is read or merged in. Every method that reads it
  /// handles null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Clone goes through the copy constructor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NetConfig Clone() {
    return new NetConfig(this);
  }

  /// <summary>Field number for the "first_netAccessType" field.</summary>
  public const int FirstNetAccessTypeFieldNumber = 1;
  /// <summary>
  /// Defaults to the enum's zero value, which WriteTo treats as unset.
  /// </summary>
  private NetAccessTypeEnum firstNetAccessType_;

  /// <summary>Field number for the "second_netAccessType" field.</summary>
  public const int SecondNetAccessTypeFieldNumber = 2;
  private NetAccessTypeEnum secondNetAccessType_;

  /// <summary>Field number for the "is_autoSwitchAccess" field.</summary>
  public const int IsAutoSwitchAccessFieldNumber = 3;
  private bool isAutoSwitchAccess_;

  /// <summary>Field number for the "first_unit" field.</summary>
  public const int FirstUnitFieldNumber = 4;
  /// <summary>
  /// Starts as the empty ByteString, so the getter returns a non-null value and the Length checks
  /// elsewhere are valid.
  /// </summary>
  private pb::ByteString firstUnit_ = pb::ByteString.Empty;

  /// <summary>Field number for the "first_unit_len" field.</summary>
  public const int FirstUnitLenFieldNumber = 5;
  private int firstUnitLen_;

  /// <summary>Field number for the "second_unit" field.</summary>
  public const int SecondUnitFieldNumber = 6;
  private pb::ByteString secondUnit_ = pb::ByteString.Empty;

  /// <summary>Field number for the "second_unit_len" field.</summary>
  public const int SecondUnitLenFieldNumber = 7;
  private int secondUnitLen_;

  /// <summary>
  /// Copies each backing field directly, bypassing the setters and their null checks. The
  /// ByteString values are shared, but the unknown-field set is cloned so the two messages do not
  /// share it.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NetConfig(NetConfig other) : this() {
    firstNetAccessType_ = other.firstNetAccessType_;
    secondNetAccessType_ = other.secondNetAccessType_;
    isAutoSwitchAccess_ = other.isAutoSwitchAccess_;
    firstUnit_ = other.firstUnit_;
    firstUnitLen_ = other.firstUnitLen_;
    secondUnit_ = other.secondUnit_;
    secondUnitLen_ = other.secondUnitLen_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }
}

/// <summary>
///4G网关状态信息
/// </summary>
public sealed partial class X4GParam : pb::IMessage<X4GParam> {
  /// <summary>
  /// X4GParam is a message with one int field, Pad, at field number 1, handled the same way as
  /// NetConfig's scalar fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<X4GParam> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 matches X4GParam's position after NetConfig in the registered message list.
    get { return global::Hmi.Link.V2.Beans.NetConfigReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  ///4G网关状态信息
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public X4GParam() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// 4G网关状态
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Pad {
    get { return pad_; }
    // Any int is accepted; zero means unset on the wire.
    set {
      pad_ = value;
    }
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as X4GParam);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(X4GParam other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Pad != other.Pad) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // With Pad = 0 and no unknown fields, the hash stays 1, the same as for a new X4GParam.
    if (Pad != 0) hash ^= Pad.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 = (1 << 3) | 0, a varint. Pad = 5 writes the two bytes 0x08 0x05, and Pad = 0 writes
    // nothing.
    if (Pad != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Pad);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    var size = 0;
    if (Pad != 0) {
      // The size is the tag byte plus the varint length. Pad = 300 gives 1 + 2 = 3 bytes, and a
      // negative Pad gives 1 + 10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pad);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(X4GParam other) {
    if (other == null) {
      return;
    }
    // A zero Pad in other leaves this message's Pad as it was.
    if (other.Pad != 0) {
      Pad = other.Pad;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Same loop as NetConfig's parser: it reads until ReadTag returns 0, keeps the last value of a
    // repeated Pad, and stores any other tag in _unknownFields.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Pad = input.ReadInt32();
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<X4GParam> _parser = new pb::MessageParser<X4GParam>(() => new X4GParam());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public X4GParam Clone() {
    return new X4GParam(this);
  }

  /// <summary>Field number for the "pad" field.</summary>
  public const int PadFieldNumber = 1;
  /// <summary>
  /// Zero by default, which is the unset state that WriteTo skips.
  /// </summary>
  private int pad_;

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public X4GParam(X4GParam other) : this() {
    // Clones the unknown-field set so changes to the copy do not reach the original.
    pad_ = other.pad_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }
}

#endregion Messages
}
#endregion Designer generated code
