/*
 * Defines four message types that read from and write to the Protocol Buffers binary wire format:
 * a name/ID item, a container holding a list of those items and a list of PrjDevInfo records, a
 * seven-string device record, and a device ID/password pair. Each type's static Parser creates an
 * empty instance and fills it through MergeFrom(CodedInputStream), which dispatches on each wire
 * tag. WriteTo and CalculateSize emit only fields that differ from their defaults, and
 * CalculateSize must count exactly what WriteTo writes. LinkDevInfo nests SysDevInterItem and
 * PrjDevInfo through per-field codecs, and tags a type does not recognise are kept in
 * _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.V2.Beans {

  #region Messages
  /// <summary>
  /// 系统设备接口配置节点
  /// </summary>
  public sealed partial class SysDevInterItem : pb::IMessage<SysDevInterItem> {
    /// <summary>
    /// One parser is shared by all parses of this type, and its factory always starts from a fresh
    /// instance, so a parse begins with an empty Name and an ID of zero and only changes fields
    /// that appear in the input.
    /// </summary>
    private static readonly pb::MessageParser<SysDevInterItem> _parser = 
        new pb::MessageParser<SysDevInterItem>(() => new SysDevInterItem());
    /// <summary>
    /// Holds any field read with a tag this class does not handle. It stays null until such a field
    /// arrives, and WriteTo appends it after the known fields, so a parse followed by a write keeps
    /// data this class does not understand.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SysDevInterItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return null; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return null; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SysDevInterItem() {

    }

    /// <summary>
    /// Strings are immutable, so sharing the references with the source is enough. The
    /// unknown-field set is cloned so that later merges into the copy leave the source unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SysDevInterItem(SysDevInterItem other): this() {
      name_ = other.name_;
      iD_ = other.iD_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns an independent copy through the copy constructor, so setting fields on the clone
    /// does not affect this instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SysDevInterItem Clone() {
      return new SysDevInterItem(this);
    }

    /// <summary>Field number for the "Name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// The empty string is the default, and WriteTo skips it. After parsing, a Name that was never
    /// sent cannot be told apart from one that was sent as "".
    /// </summary>
    private string name_ = "";
    /// <summary>
    /// 名称
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // A null value throws ArgumentNullException, so name_ is never null. Assign "" to clear
        // the name.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ID" field.</summary>
    public const int IDFieldNumber = 2;
    /// <summary>
    /// Zero counts as unset: it is not written, it does not change the hash, and
    /// MergeFrom(SysDevInterItem) does not copy it.
    /// </summary>
    private int iD_;
    /// <summary>
    /// ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ID {
      get { return iD_; }
      set {
        iD_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SysDevInterItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SysDevInterItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings are compared by ordinal value, so names that differ only in case are treated as
      // unequal.
      if (Name != other.Name) return false;
      if (ID != other.ID) return false;
      // The static object.Equals returns true when both sets are null. Two items with no unknown
      // fields are therefore equal if Name and ID match.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and XORs in only the non-default fields, which keeps it consistent
      // with Equals: equal messages always produce the same hash.
      if (!string.IsNullOrEmpty(name_)) hash ^= name_.GetHashCode();
      if (ID != 0) hash ^= ID.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 shifted left by three bits, OR'd with wire type 2 (length-delimited).
      // Every tag in this document is below 128, so each tag takes one byte on the wire.
      if (!string.IsNullOrEmpty(name_)) {
        output.WriteRawTag(10);
        output.WriteString(name_);
      }
      if (ID != 0) {
        // Tag 16 is field 2 with wire type 0 (varint). A negative ID is sign-extended and always
        // takes 10 bytes.
        output.WriteRawTag(16);
        output.WriteInt32(ID);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (!string.IsNullOrEmpty(name_)) {
        // Each present field costs one tag byte, plus a varint length prefix, plus the UTF-8
        // bytes. For example, Name "abc" with ID 300 gives (1+1+3) + (1+2) = 8. Keep these
        // conditions identical to WriteTo, because the length prefix of a nested item is taken
        // from this size.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(name_);
      }
      if (ID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ID);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SysDevInterItem other) {
      if (other == null) {
        return;
      }
      if (!string.IsNullOrEmpty(other.name_)) {
        name_ = other.name_;
      }
      if (other.ID != 0) {
        ID = other.ID;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the enclosing length when this
      // item is nested, which ends the loop. If a field appears more than once, the last value
      // wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 10 or 16 lands here. That includes field 1 or 2 sent with a
            // different wire type, which is then kept as an unknown field instead of being read
            // into Name or ID.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            name_ = input.ReadString();
            break;
          }
          case 16: {
            iD_ = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 设备配置信息文件
  /// </summary>
  public sealed partial class LinkDevInfo : pb::IMessage<LinkDevInfo> {
    private static readonly pb::MessageParser<LinkDevInfo> _parser = 
        new pb::MessageParser<LinkDevInfo>(() => new LinkDevInfo());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LinkDevInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return null; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return null; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LinkDevInfo() {

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LinkDevInfo(LinkDevInfo other): this() {
      // Both lists are copied through Clone, so adding items to or removing items from the copy's
      // lists leaves the source's lists unchanged.
      uarts_ = other.uarts_.Clone();
      devInfos_ = other.devInfos_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LinkDevInfo Clone() {
      return new LinkDevInfo(this);
    }

    /// <summary>Field number for the "Uarts" field.</summary>
    public const int UartsFieldNumber = 1;
    /// <summary>
    /// Each element is written as its own length-delimited record under tag 10 (field 1), and each
    /// record is read back through SysDevInterItem.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Hmi.Link.V2.Beans.SysDevInterItem> _repeated_uarts_codec
        = pb::FieldCodec.ForMessage(10, global::Hmi.Link.V2.Beans.SysDevInterItem.Parser);
    /// <summary>
    /// The list is readonly and exposed only through a getter, so it is never null and is never
    /// replaced. Callers change it in place with Add or Clear.
    /// </summary>
    private readonly pbc::RepeatedField<global::Hmi.Link.V2.Beans.SysDevInterItem> uarts_ = new pbc::RepeatedField<global::Hmi.Link.V2.Beans.SysDevInterItem>();
    /// <summary>
    /// 所有的系统设备配置信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Hmi.Link.V2.Beans.SysDevInterItem> Uarts {
      get { return uarts_; }
    }

    /// <summary>Field number for the "DevInfos" field.</summary>
    public const int DevInfosFieldNumber = 2;
    /// <summary>
    /// Same scheme for field 2: tag 18, with each record read back through PrjDevInfo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Hmi.Link.V2.Beans.PrjDevInfo> _repeated_devInfos_codec
        = pb::FieldCodec.ForMessage(18, global::Hmi.Link.V2.Beans.PrjDevInfo.Parser);
    private readonly pbc::RepeatedField<global::Hmi.Link.V2.Beans.PrjDevInfo> devInfos_ = new pbc::RepeatedField<global::Hmi.Link.V2.Beans.PrjDevInfo>();
    /// <summary>
    /// 系统设备配置信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Hmi.Link.V2.Beans.PrjDevInfo> DevInfos {
      get { return devInfos_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LinkDevInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LinkDevInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are compared element by element, in order, so the same items in a different order
      // make two messages unequal.
      if (!uarts_.Equals(other.uarts_)) return false;
      if (!devInfos_.Equals(other.devInfos_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Both lists are always hashed, even when they are empty, because list equality already
      // covers the empty case.
      hash ^= uarts_.GetHashCode();
      hash ^= devInfos_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The order on the wire is every Uarts entry, then every DevInfos entry, then the unknown
      // fields. An empty list writes nothing.
      uarts_.WriteTo(output, _repeated_uarts_codec);
      devInfos_.WriteTo(output, _repeated_devInfos_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each element costs one tag byte, plus its length prefix, plus its own CalculateSize. For
      // example, two 8-byte SysDevInterItem entries add 2 × (1+1+8) = 20.
      size += uarts_.CalculateSize(_repeated_uarts_codec);
      size += devInfos_.CalculateSize(_repeated_devInfos_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LinkDevInfo other) {
      if (other == null) {
        return;
      }
      // Entries are appended, not replaced. Merging the same source twice leaves every item in the
      // list twice.
      uarts_.Add(other.uarts_);
      devInfos_.Add(other.devInfos_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag 10 appends one SysDevInterItem. Occurrences may be interleaved with tag 18
            // in the input and still end up in their own list, in arrival order.
            uarts_.AddEntriesFrom(input, _repeated_uarts_codec);
            break;
          }
          case 18: {
            // Each tag 18 appends one PrjDevInfo, read from its length-delimited payload.
            devInfos_.AddEntriesFrom(input, _repeated_devInfos_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// ABOX网关设备信息，用于传输
  /// </summary>
  public sealed partial class AboxDeviceInfo : pb::IMessage<AboxDeviceInfo> {
    private static readonly pb::MessageParser<AboxDeviceInfo> _parser = 
        new pb::MessageParser<AboxDeviceInfo>(() => new AboxDeviceInfo());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AboxDeviceInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return null; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return null; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AboxDeviceInfo() {

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AboxDeviceInfo(AboxDeviceInfo other): this() {
      // All seven fields are immutable strings, so copying the references gives an independent
      // copy. Only the unknown-field set needs a clone.
      deviceID_ = other.deviceID_;
      devName_ = other.devName_;
      devType_ = other.devType_;
      netWork_ = other.netWork_;
      hardVersion_ = other.hardVersion_;
      softVersion_ = other.softVersion_;
      iccid_ = other.iccid_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AboxDeviceInfo Clone() {
      return new AboxDeviceInfo(this);
    }

    /// <summary>Field number for the "DeviceID" field.</summary>
    public const int DeviceIDFieldNumber = 1;
    /// <summary>
    /// The same rule holds for all seven string fields: the default is "", the setter rejects null,
    /// and only a non-empty value is written, hashed or merged.
    /// </summary>
    private string deviceID_ = "";
    /// <summary>
    /// 设备ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceID {
      get { return deviceID_; }
      set {
        deviceID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DevName" field.</summary>
    public const int DevNameFieldNumber = 2;
    private string devName_ = "";
    /// <summary>
    /// 设备名称
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DevName {
      get { return devName_; }
      set {
        devName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DevType" field.</summary>
    public const int DevTypeFieldNumber = 3;
    private string devType_ = "";
    /// <summary>
    /// 设备型号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DevType {
      get { return devType_; }
      set {
        devType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "NetWork" field.</summary>
    public const int NetWorkFieldNumber = 4;
    private string netWork_ = "";
    /// <summary>
    /// 当前网关工作方式（是移动网络如GPRS、有线网络），只能在获取的时候有效
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string NetWork {
      get { return netWork_; }
      set {
        netWork_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "HardVersion" field.</summary>
    public const int HardVersionFieldNumber = 5;
    private string hardVersion_ = "";
    /// <summary>
    /// 硬件版本
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string HardVersion {
      get { return hardVersion_; }
      set {
        hardVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "SoftVersion" field.</summary>
    public const int SoftVersionFieldNumber = 6;
    private string softVersion_ = "";
    /// <summary>
    /// 软件版本
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SoftVersion {
      get { return softVersion_; }
      set {
        softVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Iccid" field.</summary>
    public const int IccidFieldNumber = 7;
    private string iccid_ = "";
    /// <summary>
    /// SIM卡号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Iccid {
      get { return iccid_; }
      set {
        iccid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AboxDeviceInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AboxDeviceInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order with ordinal string equality, and the first
      // mismatch returns false.
      if (DeviceID != other.DeviceID) return false;
      if (DevName != other.DevName) return false;
      if (DevType != other.DevType) return false;
      if (NetWork != other.NetWork) return false;
      if (HardVersion != other.HardVersion) return false;
      if (SoftVersion != other.SoftVersion) return false;
      if (Iccid != other.Iccid) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped when hashing, which matches WriteTo's treatment of empty strings
      // as absent.
      if (!string.IsNullOrEmpty(deviceID_)) hash ^= deviceID_.GetHashCode();
      if (!string.IsNullOrEmpty(devName_)) hash ^= devName_.GetHashCode();
      if (!string.IsNullOrEmpty(devType_)) hash ^= devType_.GetHashCode();
      if (!string.IsNullOrEmpty(netWork_)) hash ^= netWork_.GetHashCode();
      if (!string.IsNullOrEmpty(hardVersion_)) hash ^= hardVersion_.GetHashCode();
      if (!string.IsNullOrEmpty(softVersion_)) hash ^= softVersion_.GetHashCode();
      if (!string.IsNullOrEmpty(iccid_)) hash ^= iccid_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The tags run 10, 18, 26, 34, 42, 50, 58 for fields 1 to 7, each with wire type 2. Field n
      // gets n × 8 + 2; for example, Iccid is 7 × 8 + 2 = 58. Fields are written in number order.
      if (!string.IsNullOrEmpty(deviceID_)) {
        output.WriteRawTag(10);
        output.WriteString(deviceID_);
      }
      if (!string.IsNullOrEmpty(devName_)) {
        output.WriteRawTag(18);
        output.WriteString(devName_);
      }
      if (!string.IsNullOrEmpty(devType_)) {
        output.WriteRawTag(26);
        output.WriteString(devType_);
      }
      if (!string.IsNullOrEmpty(netWork_)) {
        output.WriteRawTag(34);
        output.WriteString(netWork_);
      }
      if (!string.IsNullOrEmpty(hardVersion_)) {
        output.WriteRawTag(42);
        output.WriteString(hardVersion_);
      }
      if (!string.IsNullOrEmpty(softVersion_)) {
        output.WriteRawTag(50);
        output.WriteString(softVersion_);
      }
      if (!string.IsNullOrEmpty(iccid_)) {
        output.WriteRawTag(58);
        output.WriteString(iccid_);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (!string.IsNullOrEmpty(deviceID_)) {
        // Each non-empty string costs one tag byte, plus its length prefix, plus its UTF-8 bytes.
        // For example, DeviceID "A1" with a 20-digit Iccid gives (1+1+2) + (1+1+20) = 26. A CJK
        // character in DevName counts as three bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(deviceID_);
      }
      if (!string.IsNullOrEmpty(devName_)) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(devName_);
      }
      if (!string.IsNullOrEmpty(devType_)) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(devType_);
      }
      if (!string.IsNullOrEmpty(netWork_)) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(netWork_);
      }
      if (!string.IsNullOrEmpty(hardVersion_)) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(hardVersion_);
      }
      if (!string.IsNullOrEmpty(softVersion_)) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(softVersion_);
      }
      if (!string.IsNullOrEmpty(iccid_)) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(iccid_);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AboxDeviceInfo other) {
      if (other == null) {
        return;
      }
      // Only non-empty strings from other overwrite the fields of this instance. An empty value in
      // other keeps the current value.
      if (!string.IsNullOrEmpty(other.deviceID_)) {
        deviceID_ = other.deviceID_;
      }
      if (!string.IsNullOrEmpty(other.devName_)) {
        devName_ = other.devName_;
      }
      if (!string.IsNullOrEmpty(other.devType_)) {
        devType_ = other.devType_;
      }
      if (!string.IsNullOrEmpty(other.netWork_)) {
        netWork_ = other.netWork_;
      }
      if (!string.IsNullOrEmpty(other.hardVersion_)) {
        hardVersion_ = other.hardVersion_;
      }
      if (!string.IsNullOrEmpty(other.softVersion_)) {
        softVersion_ = other.softVersion_;
      }
      if (!string.IsNullOrEmpty(other.iccid_)) {
        iccid_ = other.iccid_;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop runs until ReadTag returns 0. A field that appears twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags outside 10–58 in steps of 8, and known field numbers sent with a
            // non-length-delimited wire type, are kept as unknown fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            deviceID_ = input.ReadString();
            break;
          }
          case 18: {
            devName_ = input.ReadString();
            break;
          }
          case 26: {
            devType_ = input.ReadString();
            break;
          }
          case 34: {
            netWork_ = input.ReadString();
            break;
          }
          case 42: {
            hardVersion_ = input.ReadString();
            break;
          }
          case 50: {
            softVersion_ = input.ReadString();
            break;
          }
          case 58: {
            iccid_ = input.ReadString();
            break;
          }
        }
      }
    }

  }

  public sealed partial class PasswordCheckParamter : pb::IMessage<PasswordCheckParamter> {
    private static readonly pb::MessageParser<PasswordCheckParamter> _parser = 
        new pb::MessageParser<PasswordCheckParamter>(() => new PasswordCheckParamter());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PasswordCheckParamter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return null; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return null; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PasswordCheckParamter() {

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PasswordCheckParamter(PasswordCheckParamter other): this() {
      // Both strings are shared by reference, and only the unknown-field set is cloned.
      deviceID_ = other.deviceID_;
      password_ = other.password_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PasswordCheckParamter Clone() {
      return new PasswordCheckParamter(this);
    }

    /// <summary>Field number for the "DeviceID" field.</summary>
    public const int DeviceIDFieldNumber = 1;
    private string deviceID_ = "";
    /// <summary>
    /// 设备ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceID {
      get { return deviceID_; }
      set {
        deviceID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Password" field.</summary>
    public const int PasswordFieldNumber = 2;
    /// <summary>
    /// Same rules as DeviceID: the default is "", the setter rejects null, and the value is written
    /// under field 2 only when it is non-empty.
    /// </summary>
    private string password_ = "";
    /// <summary>
    /// 设备密码
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PasswordCheckParamter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PasswordCheckParamter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DeviceID != other.DeviceID) return false;
      // Both fields must match by ordinal value, as must the unknown fields.
      if (Password != other.Password) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-empty fields change the hash, which keeps it consistent with Equals.
      if (!string.IsNullOrEmpty(deviceID_)) hash ^= deviceID_.GetHashCode();
      if (!string.IsNullOrEmpty(password_)) hash ^= password_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (!string.IsNullOrEmpty(deviceID_)) {
        // Tag 10 is field 1 and tag 18 is field 2, both length-delimited, written in field order.
        output.WriteRawTag(10);
        output.WriteString(deviceID_);
      }
      if (!string.IsNullOrEmpty(password_)) {
        output.WriteRawTag(18);
        output.WriteString(password_);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (!string.IsNullOrEmpty(deviceID_)) {
        // For example, DeviceID "A1" with Password "pw" gives (1+1+2) + (1+1+2) = 8 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(deviceID_);
      }
      if (!string.IsNullOrEmpty(password_)) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(password_);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PasswordCheckParamter other) {
      if (other == null) {
        return;
      }
      // A non-empty value in other replaces the current one. An empty value leaves the current one
      // unchanged.
      if (!string.IsNullOrEmpty(other.deviceID_)) {
        deviceID_ = other.deviceID_;
      }
      if (!string.IsNullOrEmpty(other.password_)) {
        password_ = other.password_;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0. For a repeated tag, the last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 10 or 18 is stored as an unknown field and written back by
            // WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            deviceID_ = input.ReadString();
            break;
          }
          case 18: {
            password_ = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
