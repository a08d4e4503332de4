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
    /// The factory builds a fresh instance for every parse, so no field values carry over from one
    /// decoded message to the next.
    /// </summary>
    private static readonly pb::MessageParser<SysDevInterItem> _parser = 
        new pb::MessageParser<SysDevInterItem>(() => new SysDevInterItem());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SysDevInterItem> Parser { get { return null; } }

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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SysDevInterItem(SysDevInterItem other): this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SysDevInterItem Clone() {
      return null;
    }

    /// <summary>Field number for the "Name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Name is wire field 1 and ID is wire field 2. Encoded data identifies values by these
    /// numbers, not by the property names. A property can be renamed without effect on the wire,
    /// but renumbering a field makes earlier encoded data decode into the wrong field.
    /// </summary>
    private string name_;
    /// <summary>
    /// 名称
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return null; }
      set {
      }
    }

    /// <summary>Field number for the "ID" field.</summary>
    public const int IDFieldNumber = 2;
    /// <summary>
    /// ID is a plain int, so negative values are allowed. Protobuf writes a negative int as a
    /// ten-byte varint, so negative IDs make the encoded message larger.
    /// </summary>
    private int iD_;
    /// <summary>
    /// ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ID {
      get { return 0; }
      set {
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SysDevInterItem other) {
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      return 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      return 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SysDevInterItem other) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
    }

  }

  /// <summary>
  /// 设备配置信息文件
  /// </summary>
  public sealed partial class LinkDevInfo : pb::IMessage<LinkDevInfo> {
    /// <summary>
    /// Each parse starts from a newly built LinkDevInfo whose two lists are empty. Decoded entries
    /// are then added to them.
    /// </summary>
    private static readonly pb::MessageParser<LinkDevInfo> _parser = 
        new pb::MessageParser<LinkDevInfo>(() => new LinkDevInfo());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LinkDevInfo> Parser { get { return null; } }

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
      // Cloning both lists gives the copy its own collections, so adding or removing entries on
      // one message leaves the other's lists unchanged. These lines may run against other's fields
      // directly because both lists are readonly and set at construction, so they are never null.
      uarts_ = other.uarts_.Clone();
      devInfos_ = other.devInfos_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LinkDevInfo Clone() {
      return null;
    }

    /// <summary>Field number for the "Uarts" field.</summary>
    public const int UartsFieldNumber = 1;
    /// <summary>
    /// The tag 10 is the field number shifted left three bits, joined with wire type 2 for
    /// length-delimited data: (1 &lt;&lt; 3) | 2 = 10. If UartsFieldNumber changes, this tag has to
    /// change with it, or encoded entries will land under the wrong field.
    /// </summary>
    private static readonly pb::FieldCodec<global::Hmi.Link.V2.Beans.SysDevInterItem> _repeated_uarts_codec
        = pb::FieldCodec.ForMessage(10, global::Hmi.Link.V2.Beans.SysDevInterItem.Parser);
    /// <summary>
    /// The list is created once and never reassigned, so callers edit it in place rather than
    /// replace it. An empty list is the default, and a repeated field with no entries adds nothing
    /// to the encoded output.
    /// </summary>
    private readonly pbc::RepeatedField<global::Hmi.Link.V2.Beans.SysDevInterItem> uarts_ = new pbc::RepeatedField<global::Hmi.Link.V2.Beans.SysDevInterItem>();
    /// <summary>
    /// 所有的系统设备配置信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Hmi.Link.V2.Beans.SysDevInterItem> Uarts {
      get {
	return null;
      }
    }

    /// <summary>Field number for the "DevInfos" field.</summary>
    public const int DevInfosFieldNumber = 2;
    /// <summary>
    /// The tag is built the same way for field 2: (2 &lt;&lt; 3) | 2 = 18. Every DevInfos entry is
    /// written as its own length-delimited record carrying this tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Hmi.Link.V2.Beans.PrjDevInfo> _repeated_devInfos_codec
        = pb::FieldCodec.ForMessage(18, global::Hmi.Link.V2.Beans.PrjDevInfo.Parser);
    /// <summary>
    /// Like Uarts, this list always exists and starts empty. Entries keep the order they were added
    /// in, and that order is kept when they are encoded.
    /// </summary>
    private readonly pbc::RepeatedField<global::Hmi.Link.V2.Beans.PrjDevInfo> devInfos_ = new pbc::RepeatedField<global::Hmi.Link.V2.Beans.PrjDevInfo>();
    /// <summary>
    /// 系统设备配置信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Hmi.Link.V2.Beans.PrjDevInfo> DevInfos {
      get {
	return null;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LinkDevInfo other) {
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      return 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      return 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LinkDevInfo other) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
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
    public static pb::MessageParser<AboxDeviceInfo> Parser { get { return null; } }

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
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AboxDeviceInfo Clone() {
      return null;
    }

    /// <summary>Field number for the "DeviceID" field.</summary>
    public const int DeviceIDFieldNumber = 1;
    /// <summary>
    /// The seven string fields are numbered 1 through 7, from DeviceID to Iccid. As with every
    /// message here, these numbers must stay fixed for data already written by gateways or stored
    /// on disk to keep decoding the same way.
    /// </summary>
    private string deviceID_;
    /// <summary>
    /// 设备ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceID {
      get { return null; }
      set {
      }
    }

    /// <summary>Field number for the "DevName" field.</summary>
    public const int DevNameFieldNumber = 2;
    private string devName_;
    /// <summary>
    /// 设备名称
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DevName {
      get { return null; }
      set {
      }
    }

    /// <summary>Field number for the "DevType" field.</summary>
    public const int DevTypeFieldNumber = 3;
    private string devType_;
    /// <summary>
    /// 设备型号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DevType {
      get { return null; }
      set {
      }
    }

    /// <summary>Field number for the "NetWork" field.</summary>
    public const int NetWorkFieldNumber = 4;
    private string netWork_;
    /// <summary>
    /// 当前网关工作方式（是移动网络如GPRS、有线网络），只能在获取的时候有效
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string NetWork {
      get { return null; }
      set {
      }
    }

    /// <summary>Field number for the "HardVersion" field.</summary>
    public const int HardVersionFieldNumber = 5;
    private string hardVersion_;
    /// <summary>
    /// 硬件版本
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string HardVersion {
      get { return null; }
      set {
      }
    }

    /// <summary>Field number for the "SoftVersion" field.</summary>
    public const int SoftVersionFieldNumber = 6;
    private string softVersion_;
    /// <summary>
    /// 软件版本
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SoftVersion {
      get { return null; }
      set {
      }
    }

    /// <summary>Field number for the "Iccid" field.</summary>
    public const int IccidFieldNumber = 7;
    private string iccid_;
    /// <summary>
    /// SIM卡号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Iccid {
      get { return null; }
      set {
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AboxDeviceInfo other) {
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      return 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      return 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AboxDeviceInfo other) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
    }

  }

  public sealed partial class PasswordCheckParamter : pb::IMessage<PasswordCheckParamter> {
    private static readonly pb::MessageParser<PasswordCheckParamter> _parser = 
        new pb::MessageParser<PasswordCheckParamter>(() => new PasswordCheckParamter());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PasswordCheckParamter> Parser { get { return null; } }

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
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PasswordCheckParamter Clone() {
      return null;
    }

    /// <summary>Field number for the "DeviceID" field.</summary>
    public const int DeviceIDFieldNumber = 1;
    /// <summary>
    /// DeviceID is field 1 and Password is field 2. The same DeviceID field number appears in
    /// AboxDeviceInfo, but each message type has its own numbering, so the two do not conflict.
    /// </summary>
    private string deviceID_;
    /// <summary>
    /// 设备ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceID {
      get { return null; }
      set {
      }
    }

    /// <summary>Field number for the "Password" field.</summary>
    public const int PasswordFieldNumber = 2;
    private string password_;
    /// <summary>
    /// 设备密码
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Password {
      get { return null; }
      set {
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PasswordCheckParamter other) {
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      return 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      return 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PasswordCheckParamter other) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
    }

  }

  #endregion

}

#endregion Designer generated code
