/*
 * Defines two protocol buffer message types that carry network access settings, plus the
 * Google.Protobuf encoding and decoding code for them. NetSetReflection builds one file descriptor
 * from embedded serialized bytes and binds it to the CLR enum and message types; each message's
 * Descriptor property then looks up its own entry in that descriptor by index. ReadNetAccessReq
 * holds a single enum field, and NetSettingUnit holds two access types, a switch flag, and two
 * byte payloads, each with an int length. Both messages follow the same cycle: CalculateSize and
 * WriteTo encode only fields that differ from their defaults, MergeFrom decodes the input tag by
 * tag, and Parser supplies empty instances to decode into.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.ProtoBufUnits {

  /// <summary>Holder for reflection information generated from NetSetting.proto</summary>
  public static class NetSetReflection {

    #region Descriptor
    /// <summary>File descriptor for NetSetting.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor runs before any static member is first accessed, so this getter
      // always returns the descriptor built below and never the field's initial null.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The descriptor is built once per application domain, on first use of NetSetReflection, and
    /// every message's Descriptor property shares it.
    /// </summary>
    static NetSetReflection() {
      // The concatenated Base64 text holds the serialized schema and is decoded to bytes as it
      // stands; any edit to these strings changes the schema or makes the descriptor fail to
      // build.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "U25ldFNldHRpbmcucHJvdG8SBmVzYV9lYyKvAQoQUmVhZE5ldEFjY2Vzc1Jl",
            "cRIqCghyZWFkVHlwZRgBIAEoDjIYLmVzYV9lYy5SZWFkTmV0QWNjZXNzVHlw",
            "ZSKzAgoPTmV0U2V0dGluZ1VuaXQSOQoTZmlyc3ROZXRBY2Nlc3NUeXBlGAEg",
            "ASgOMhwuZXNhX2VjLkludGVybmV0QWNjZXNzVHlwZUVudW0SOgoUc2Vjb25k",
            "TmV0QWNjZXNzVHlwZRgCIAEoDjIcLmVzYV9lYy5JbnRlcm5ldEFjY2Vzc1R5",
            "cGVFbnVtEhkKEWlzQXV0b1N3aXRjaEFjY2VzcxgDIAEoCBIRCglmaXJzdFVu",
            "aXQYBCABKAwSFgoOZmlyc3RVbml0TGVuZ3RoGAUgASgFEhIKCnNlY29uZFVu",
            "aXQYBiABKAwSFwoPc2Vjb25kVW5pdExlbmd0aBgHIAEoBSKkAQoHV2lyZWRV",
            "bml0EhYKDmlzRGhjcFJlbW90ZUVuYRgBIAEoCBITCgtjdXJEaGNwSVBBZHIY",
            "AiABKAwSEwoLY3VyR2F0d2F5SVAYAyABKAwSEwoLY3VyU3VibmV0SVAYBCAB",
            "KAwSEgoKY3VyRE5TVmFsdWUYBSABKAwSEgoKc2V0RE5TVmFsdWUYBiABKAwi",
            "zQEKB1dJRklVbml0EhMKC3doZXRoZXJPcGVuGAEgASgIEhQKDHdoZXRoZXJB",
            "cENsaRgCIAEoCBIRCgljdXJXaWZpU1NJRBgDIAEoDBIgChhsaXN0VXBXaWZp",
            "VHlwZUNoRW51bVRlbXBTTxgEIAEoBRIlCh1saXN0VXBXaWZpUmVjb2Rlcml0",
            "eU1vZGVFbnVtGAUgASgFEiYKHmN1cldpZmlDb25uZWN0aW9uU3RhdGVFbnVt",
            "VGVtcDBTIgsKCU9wdGlvbkJ5dGUifwoRTmV0U2V0V3JpdGVSZXNwb25zZRIp",
            "CgZyZXN1bHQYASABKA4yGS5lc2FfZWMuV3JpdGVDb25maWdSZXN1bHQSEwoL",
            "d3JpdGVUeXBlSUQYAiABKAUSFgoOZXBhY29tbW9uVmVyc2lvbhgDIAEoBSIb",
            "ChNTY2FuV0lGSUluZm9zUmVxdWVzdCI9ChNTY2FuV2lmaUluZm9SZXNwb25z",
            "ZRIkChB3aWZpU2Nhbkluc3RhbmNlGAEgAygLMgouV2lmaVVuaXQiWAoMV2lm",
            "aVNjYW5Vbml0EhkKEWNoaXBJbmNsdWRlZEVudW1TTxgBIAEoBRIsCihzY2Fu",
            "ZWRGb3VuZExpc3RJZnNFbnVtU0xpc3RVcFdhbnRXaWZpGAIgASgFIkYKFVdp",
            "dGhSZXF1aXJlZFN0YXR1c1VuaXQSEwoLd2hldGhlck9wZW4YASABKAgSHAoU",
            "Y3VyV2lmaUNvbm5lY3Rpb25TdGF0ZRgCIAEoBSphChJSZWFkTmV0QWNjZXNz",
            "VHlwZRIRCg1SZWFkRmlyc3RBY2VzcxAAEhIKDlJlYWRTZWNvbmRBY2VzcxAB",
            "EhEKDVJlYWRVbmtvd25BY3MQFBISCg5SZWFkU2V0dGluZ0FjcxAUKvkBChlJ",
            "bnRlcm5ldEFjY2Vzc1R5cGVFbnVteRISCg5JbnRlcm5ldEJyZWFrSW4QABIV",
            "ChFJbm50ZXJuZXRXaWZpV2lyZWQQARIYChRJbnRlcm5ldENvbW11bmljYXRp",
            "b25TMRACEhYKEklEZW50aWZ5aW5nSW50ZXJuZXQQAxIgChxJbnRlcm5ldENv",
            "bm5lY3Rpb25QdXR0aW5nU1NJRBAEEiAKHEludGVybmV0Q29ubnNlY3Rpb25O",
            "ZWVkUkNPREUQBRIfChtJbnRlcm5ldENvbW11bmljYXRpb25Ucm91YmxlEAYq",
            "NwoRV3JpdGVDb25maWdSZXN1bHQSDAoIV1JJVEVfT0sQABIQCgxXUklURV9G",
            "QUlMRUQQAWIGcHJvdG8z"));
      // The empty array means the schema depends on no other descriptor files. The first array
      // lists the enum types in declaration order. Each message entry gives its CLR type, its
      // parser, and its property names in field order. The trailing nulls mean the message has no
      // oneofs, no nested enums and no nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Hmi.Link.ProtoBufUnits.ReadNetAccessType), typeof(global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum), typeof(global::Hmi.Link.ProtoBufUnits.WifiTypeEnum), typeof(global::Hmi.Link.ProtoBufUnits.WifiSecurityModeEnum), typeof(global::Hmi.Link.ProtoBufUnits.WriteConfigResult), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.ReadNetAccessReq), global::Hmi.Link.ProtoBufUnits.ReadNetAccessReq.Parser, new[]{ "ReadType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.NetSettingUnit), global::Hmi.Link.ProtoBufUnits.NetSettingUnit.Parser, new[]{ "FirstNetAccessType", "SecondNetAccessType", "IsAutoSwitchAccess", "FirstUnit", "FirstUnitLen", "SecondUnit", "SecondUnitLen" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.WiredUnit), global::Hmi.Link.ProtoBufUnits.WiredUnit.Parser, new[]{ "IsDhcpRemoteEna", "CurDhcpIPAdr", "CurGatwayIP", "CurSubnetIP", "CurDNSValue", "SetDNSValue" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.WIFIUnit), global::Hmi.Link.ProtoBufUnits.WIFIUnit.Parser, new[]{ "WhetherOpen", "WhetherApCli", "CurWifiSSID", "ListUpWifiTypeChEnumTempSO" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.NetSetWriteResponse), global::Hmi.Link.ProtoBufUnits.NetSetWriteResponse.Parser, new[]{ "Result", "WriteTypeID" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.ScanWIFIInfos), global::Hmi.Link.ProtoBufUnits.ScanWIFIInfos.Parser, new[]{ "WifiScanInstance" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.ScanWifiInfo), global::Hmi.Link.ProtoBufUnits.ScanWifiInfo.Parser, new[]{ "WhetherApCli", "ChipIncludedEnumSO", "ScannedFoundListIfsEnumSListUpWantWifi" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// /////////////////网络主设置//////////////
  /// </summary>
  public sealed partial class ReadNetAccessReq : pb::IMessage<ReadNetAccessReq> {
    /// <summary>
    /// The parser's factory lambda creates a blank instance, and the parser then fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<ReadNetAccessReq> _parser = new pb::MessageParser<ReadNetAccessReq>(() => new ReadNetAccessReq());
    /// <summary>
    /// Stays null until MergeFrom(CodedInputStream) meets a tag that this message does not
    /// recognise.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReadNetAccessReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 must match this message's position in the descriptor's message list; reordering
      // the messages there would bind this class to the wrong schema.
      get { return global::Hmi.Link.ProtoBufUnits.NetSetReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Forwards the interface member to the static descriptor, so reflection over an instance and
      // over the type give the same result.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadNetAccessReq() {
      // Calls the partial hook so that another part of this partial class can run setup for every
      // new instance, including copies, which chain to this constructor.
      OnConstruction();
    }

    /// <summary>
    /// If no other part of the class gives this partial method a body, the C# compiler removes both
    /// the declaration and every call to it.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadNetAccessReq(ReadNetAccessReq other) : this() {
      // Copies the single field value. An enum is a value type, so later changes to either
      // instance do not affect the other.
      readType_ = other.readType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadNetAccessReq Clone() {
      return new ReadNetAccessReq(this);
    }

    /// <summary>Field number for the "readType" field.</summary>
    public const int ReadTypeFieldNumber = 1;
    /// <summary>
    /// ReadFirstAcess is the field's default. Every method below treats it as "not set": such a
    /// value is never written, never hashed and never merged.
    /// </summary>
    private global::Hmi.Link.ProtoBufUnits.ReadNetAccessType readType_ = global::Hmi.Link.ProtoBufUnits.ReadNetAccessType.ReadFirstAcess;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.ProtoBufUnits.ReadNetAccessType ReadType {
      get { return readType_; }
      set {
        // Takes any value of the enum type without a range check, including numeric values that
        // have no declared name.
        readType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for objects of any other type, and the typed overload then returns
      // false.
      return Equals(other as ReadNetAccessReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReadNetAccessReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ReadType != other.ReadType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields. Default values leave the hash unchanged,
      // and Equals compares the same field, so equal messages always hash equally.
      int hash = 1;
      if (ReadType != global::Hmi.Link.ProtoBufUnits.ReadNetAccessType.ReadFirstAcess) hash ^= ReadType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A message holding only the default encodes to zero bytes, and a reader rebuilds the
      // default from the field initializer.
      if (ReadType != global::Hmi.Link.ProtoBufUnits.ReadNetAccessType.ReadFirstAcess) {
        // Tag 8 is field number 1 shifted left by three bits with wire type 0, which marks a
        // varint.
        output.WriteRawTag(8);
        output.WriteEnum((int) ReadType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ReadType != global::Hmi.Link.ProtoBufUnits.ReadNetAccessType.ReadFirstAcess) {
        // One byte for the tag plus the varint length of the value. For example, an enum value of
        // 3 needs one varint byte, so the size is 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ReadType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReadNetAccessReq other) {
      // Merging null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only a non-default value overwrites this field, so a merge can never reset ReadType back
      // to ReadFirstAcess.
      if (other.ReadType != global::Hmi.Link.ProtoBufUnits.ReadNetAccessType.ReadFirstAcess) {
        ReadType = other.ReadType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, so the loop consumes the whole stream or the
      // current length-limited segment.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than 8 is kept here, including field 1 sent with a different wire
            // type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Writes the backing field directly. If field 1 appears more than once, the last
            // occurrence wins.
            readType_ = (global::Hmi.Link.ProtoBufUnits.ReadNetAccessType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  public sealed partial class NetSettingUnit : pb::IMessage<NetSettingUnit> {
    /// <summary>
    /// Same parser pattern as ReadNetAccessReq: each parse starts from a blank NetSettingUnit.
    /// </summary>
    private static readonly pb::MessageParser<NetSettingUnit> _parser = new pb::MessageParser<NetSettingUnit>(() => new NetSettingUnit());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NetSettingUnit> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 ties this class to the second message in the descriptor, so it has the same
      // dependence on order as ReadNetAccessReq.
      get { return global::Hmi.Link.ProtoBufUnits.NetSetReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NetSettingUnit() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NetSettingUnit(NetSettingUnit other) : this() {
      // Copies the enums, the bool and the ints by value, and assigns the ByteString references,
      // so the copy and the source refer to the same payload objects.
      firstNetAccessType_ = other.firstNetAccessType_;
      secondNetAccessType_ = other.secondNetAccessType_;
      isAutoSwitchAccess_ = other.isAutoSwitchAccess_;
      firstUnit_ = other.firstUnit_;
      firstUnitLen_ = other.firstUnitLen_;
      secondUnit_ = other.secondUnit_;
      secondUnitLen_ = other.secondUnitLen_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NetSettingUnit Clone() {
      return new NetSettingUnit(this);
    }

    /// <summary>Field number for the "firstNetAccessType" field.</summary>
    public const int FirstNetAccessTypeFieldNumber = 1;
    /// <summary>
    /// InternetBreakIn is the default for both access-type fields and acts as their "not set"
    /// marker in the serialization, hash and merge methods.
    /// </summary>
    private global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum firstNetAccessType_ = global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum.InternetBreakIn;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum FirstNetAccessType {
      get { return firstNetAccessType_; }
      set {
        firstNetAccessType_ = value;
      }
    }

    /// <summary>Field number for the "secondNetAccessType" field.</summary>
    public const int SecondNetAccessTypeFieldNumber = 2;
    private global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum secondNetAccessType_ = global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum.InternetBreakIn;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum SecondNetAccessType {
      get { return secondNetAccessType_; }
      set {
        secondNetAccessType_ = value;
      }
    }

    /// <summary>Field number for the "isAutoSwitchAccess" field.</summary>
    public const int IsAutoSwitchAccessFieldNumber = 3;
    private bool isAutoSwitchAccess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAutoSwitchAccess {
      get { return isAutoSwitchAccess_; }
      set {
        isAutoSwitchAccess_ = value;
      }
    }

    /// <summary>Field number for the "firstUnit" field.</summary>
    public const int FirstUnitFieldNumber = 4;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, so the Length checks below work on a fresh
    /// instance.
    /// </summary>
    private pb::ByteString firstUnit_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString FirstUnit {
      get { return firstUnit_; }
      set {
        firstUnit_ = value;
      }
    }

    /// <summary>Field number for the "firstUnitLength" field.</summary>
    public const int FirstUnitLenFieldNumber = 5;
    /// <summary>
    /// Nothing in this class ties FirstUnitLen to FirstUnit.Length; the two are stored, compared
    /// and encoded independently.
    /// </summary>
    private int firstUnitLen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FirstUnitLen {
      get { return firstUnitLen_; }
      set {
        firstUnitLen_ = value;
      }
    }

    /// <summary>Field number for the "secondUnit" field.</summary>
    public const int SecondUnitFieldNumber = 6;
    private pb::ByteString secondUnit_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString SecondUnit {
      get { return secondUnit_; }
      set {
        secondUnit_ = value;
      }
    }

    /// <summary>Field number for the "secondUnitLength" field.</summary>
    public const int SecondUnitLenFieldNumber = 7;
    private int secondUnitLen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SecondUnitLen {
      get { return secondUnitLen_; }
      set {
        secondUnitLen_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as NetSettingUnit);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(NetSettingUnit other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (FirstNetAccessType != other.FirstNetAccessType) return false;
      if (SecondNetAccessType != other.SecondNetAccessType) return false;
      if (IsAutoSwitchAccess != other.IsAutoSwitchAccess) return false;
      // ByteString's inequality operator compares the byte contents, so two distinct instances
      // holding the same bytes count as equal.
      if (FirstUnit != other.FirstUnit) return false;
      if (FirstUnitLen != other.FirstUnitLen) return false;
      if (SecondUnit != other.SecondUnit) return false;
      if (SecondUnitLen != other.SecondUnitLen) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (FirstNetAccessType != global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum.InternetBreakIn) hash ^= FirstNetAccessType.GetHashCode();
      if (SecondNetAccessType != global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum.InternetBreakIn) hash ^= SecondNetAccessType.GetHashCode();
      if (IsAutoSwitchAccess != false) hash ^= IsAutoSwitchAccess.GetHashCode();
      // For byte fields, a length of zero is the "not set" test, matching the checks in WriteTo,
      // CalculateSize and MergeFrom.
      if (FirstUnit.Length != 0) hash ^= FirstUnit.GetHashCode();
      if (FirstUnitLen != 0) hash ^= FirstUnitLen.GetHashCode();
      if (SecondUnit.Length != 0) hash ^= SecondUnit.GetHashCode();
      if (SecondUnitLen != 0) hash ^= SecondUnitLen.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field number. Each tag equals field number times 8 plus
      // wire type, which gives 8, 16, 24, 40 and 56 for the varint fields.
      if (FirstNetAccessType != global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum.InternetBreakIn) {
        output.WriteRawTag(8);
        output.WriteEnum((int) FirstNetAccessType);
      }
      if (SecondNetAccessType != global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum.InternetBreakIn) {
        output.WriteRawTag(16);
        output.WriteEnum((int) SecondNetAccessType);
      }
      if (IsAutoSwitchAccess != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsAutoSwitchAccess);
      }
      if (FirstUnit.Length != 0) {
        // Tag 34 is field 4 times 8 plus wire type 2 (length-delimited). WriteBytes emits a varint
        // length prefix and then the raw bytes.
        output.WriteRawTag(34);
        output.WriteBytes(FirstUnit);
      }
      if (FirstUnitLen != 0) {
        output.WriteRawTag(40);
        // Int32 values are written as varints, so a negative FirstUnitLen is sign-extended and
        // takes ten bytes.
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
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up exactly the bytes that WriteTo emits, field for field, because callers use it
      // to size the output before writing.
      int size = 0;
      if (FirstNetAccessType != global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum.InternetBreakIn) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FirstNetAccessType);
      }
      if (SecondNetAccessType != global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum.InternetBreakIn) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SecondNetAccessType);
      }
      if (IsAutoSwitchAccess != false) {
        // A true bool takes one tag byte and one value byte.
        size += 1 + 1;
      }
      if (FirstUnit.Length != 0) {
        // ComputeBytesSize includes the length prefix. For example, a 5-byte payload costs 1
        // prefix byte plus 5 data bytes, and with the tag the total is 7.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(FirstUnit);
      }
      if (FirstUnitLen != 0) {
        // One tag byte plus the varint size. For example, 300 takes two bytes, giving 3 in total,
        // and any negative value takes ten bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstUnitLen);
      }
      if (SecondUnit.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(SecondUnit);
      }
      if (SecondUnitLen != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SecondUnitLen);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(NetSettingUnit other) {
      // Merging null is a no-op, as in ReadNetAccessReq.
      if (other == null) {
        return;
      }
      // Each field is copied only when the source holds a non-default value. Merging in a message
      // whose IsAutoSwitchAccess is false therefore leaves a true value here unchanged.
      if (other.FirstNetAccessType != global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum.InternetBreakIn) {
        FirstNetAccessType = other.FirstNetAccessType;
      }
      if (other.SecondNetAccessType != global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum.InternetBreakIn) {
        SecondNetAccessType = other.SecondNetAccessType;
      }
      if (other.IsAutoSwitchAccess != false) {
        IsAutoSwitchAccess = other.IsAutoSwitchAccess;
      }
      // An empty payload in the source never clears a payload already held here.
      if (other.FirstUnit.Length != 0) {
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
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Stops when ReadTag returns 0. Fields may arrive in any order, and a repeated tag
      // overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags outside 8, 16, 24, 34, 40, 50 and 56 are saved as unknown fields instead of
            // failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The enum cast does not validate the number read, so values with no declared name are
            // stored as they arrive.
            firstNetAccessType_ = (global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum) input.ReadEnum();
            break;
          }
          case 16: {
            secondNetAccessType_ = (global::Hmi.Link.ProtoBufUnits.InternetAccessTypeEnum) input.ReadEnum();
            break;
          }
          case 24: {
            // Uses the property setter rather than the backing field; the setter only assigns, so
            // the effect is the same.
            IsAutoSwitchAccess = input.ReadBool();
            break;
          }
          case 34: {
            // ReadBytes reads the length prefix and then that many bytes into a new ByteString.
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
            // Reads a varint as Int32, which is the inverse of the ten-byte encoding WriteInt32
            // uses for negative values.
            SecondUnitLen = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
