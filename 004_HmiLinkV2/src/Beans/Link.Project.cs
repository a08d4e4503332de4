/*
 * Defines protobuf message classes for a link project configuration and for a wrapper that adds
 * system and device info, plus the reflection holder that builds their shared file descriptor.
 * LinkProjectReflection's static constructor parses embedded descriptor bytes against five
 * dependency descriptors and maps each message type to its CLR class, parser and property names;
 * each message's Descriptor property picks its entry from that list by position. LinkProject holds
 * four optional configuration sub-messages, and LinkProjectWithHMIInfo nests a LinkProject beside
 * system and device info. Both classes follow one pattern: a null sub-message means the field is
 * absent, Clone deep-copies, WriteTo and CalculateSize cover only present fields, and MergeFrom
 * combines values field by field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.V2.Beans {

  /// <summary>Holder for reflection information generated from LinkProject.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class LinkProjectReflection {

    #region Descriptor
    /// <summary>File descriptor for LinkProject.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once by the static constructor. Every message class reaches it through the
    /// Descriptor getter, so the type initializer has always run before first use.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first access to Descriptor. The dependency descriptors are passed in
    /// so that message references to other proto files inside the embedded bytes can be resolved.
    /// </summary>
    static LinkProjectReflection() {
      // Serialized file descriptor, base64-encoded and split across string literals; its content
      // must stay in step with the type list passed to FromGeneratedCode below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJMaW5rUHJvamVjdC5wcm90bxoQTGlua1N5cy5wcm90bxoRTUtTQ29uZmln",
            "LnByb3RvGhJOZXRDb25maWcucHJvdG8aEVZuY0NvbmZpZy5wcm90bxoQVHJh",
            "bnNDb25maWcucHJvdG8iwgEKC0xpbmtQcm9qZWN0Eh8KB05ldENuZjgBIAEo",
            "CzIOLkxpbmsuTmV0Q29uZmlnEh8KB1ZuY0NuZjgCIAEoCzIOLkxpbmsuVm5j",
            "Q29uZmlnEiUKCFRyYW5zQ25mOAMgASgLMhMuTGluay5UcmFuc0NvbmZpZxIv",
            "Cg1NcXR0Q2VudGVyQ25mOAQgASgLMhguTGluay5NUVRUQ29uZmlnZW5lcmF0",
            "ZWQiwQEKG0xpbmtQcm9qZWN0V2l0aEhNSUluZm9QQkRlZhIhCgdTeXNJbmZv",
            "OAEgASgLMhAuTGluay5MaW5rU3lzSW5mbxIiCgRQcmo4AiABKAsyFC5MaW5r",
            "LkxpbmtQcm9qZWN0EiQKB0RldkluZm84AyABKAsyEy5MaW5rLkxpbmtEZXZJ",
            "bmZvGhMKEUFib3hEZXZpY2VJbmZvUEJEZWYaFAoSUGFzc3dkQ2hhY2tQYXJh",
            "bXRQQkRlZg=="));
      // The position of each GeneratedClrTypeInfo entry matches the MessageTypes index, so
      // LinkProject is index 0 and LinkProjectWithHMIInfo is index 1. Each string array names the
      // C# properties in field order. Reordering one side without the other breaks reflection and
      // JSON formatting.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Hmi.Link.V2.Beans.LinkSysInfoReflection.Descriptor, global::Hmi.Link.V2.Beans.MQTTConfigReflection.Descriptor, global::Hmi.Link.V2.Beans.NetConfigReflection.Descriptor, global::Hmi.Link.V2.Beans.VncConfigReflection.Descriptor, global::Hmi.Link.V2.Beans.TransConfigReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.LinkProject), global::Hmi.Link.V2.Beans.LinkProject.Parser, new[]{ "NetCnf", "VncCnf", "TransCnf", "MqttCnf" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.LinkProjectWithHMIInfo), global::Hmi.Link.V2.Beans.LinkProjectWithHMIInfo.Parser, new[]{ "SysInfo", "Prj", "DevInfo" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.SysDevInterItem), global::Hmi.Link.V2.Beans.SysDevInterItem.Parser, new[]{ "Tolerance", "ConnType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.LinkDevInfo), global::Hmi.Link.V2.Beans.LinkDevInfo.Parser, new[]{ "CurDevId", "Items" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.AboxDeviceInfo), global::Hmi.Link.V2.Beans.AboxDeviceInfo.Parser, new[]{ "ID", "IP", "Port", "Name", "Version", "WifiVersion", "Parameter" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.PasswordCheckParamter), global::Hmi.Link.V2.Beans.PasswordCheckParamter.Parser, new[]{ "ID", "ChackCode" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class LinkProject : pb::IMessage<LinkProject> {
    /// <summary>
    /// Collects fields with tags that MergeFrom(CodedInputStream) does not recognize.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LinkProject> Parser { get { return _parser; } }
    /// <summary>
    /// Shared parser; its factory creates an empty LinkProject, which the parser then fills through
    /// MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<LinkProject> _parser = new pb::MessageParser<LinkProject>(() => new LinkProject());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches the position of LinkProject in the type list registered by
      // LinkProjectReflection.
      get { return global::Hmi.Link.V2.Beans.LinkProjectReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit interface implementation, so that code holding a non-generic IMessage sees the same
    /// static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LinkProject() {
      // Partial method hook; if no other declaration implements it, this call does nothing.
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Deep copy: each present sub-message is cloned, so later edits to the copy never reach the
    /// source, and absent ones stay null. The null check reads the backing fields of other, and the
    /// clone goes through the public getters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LinkProject(LinkProject other) : this() {
      NetCnf = other.netCnf_ != null ? other.NetCnf.Clone() : null;
      VncCnf = other.vncCnf_ != null ? other.VncCnf.Clone() : null;
      TransCnf = other.transCnf_ != null ? other.TransCnf.Clone() : null;
      MqttCnf = other.mqttCnf_ != null ? other.MqttCnf.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LinkProject Clone() {
      return new LinkProject(this);
    }

    /// <summary>Field number for the "NetCnf8" field.</summary>
    public const int NetCnfFieldNumber = 1;
    /// <summary>
    /// Null means field 1 is absent. It is then skipped on write, adds nothing to the size or the
    /// hash, and compares equal only to another null.
    /// </summary>
    private global::Hmi.Link.V2.Beans.NetConfig netCnf_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.NetConfig NetCnf {
      get { return netCnf_; }
      // Stores the reference as given, null included, with no copy, so the caller and this message
      // share the same instance. The other three setters behave the same way.
      set {
        netCnf_ = value;
      }
    }

    /// <summary>Field number for the "VncCnf8" field.</summary>
    public const int VncCnfFieldNumber = 2;
    private global::Hmi.Link.V2.Beans.VncConfig vncCnf_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.VncConfig VncCnf {
      get { return vncCnf_; }
      set {
        vncCnf_ = value;
      }
    }

    /// <summary>Field number for the "TransCnf8" field.</summary>
    public const int TransCnfFieldNumber = 3;
    private global::Hmi.Link.V2.Beans.TransConfig transCnf_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.TransConfig TransCnf {
      get { return transCnf_; }
      set {
        transCnf_ = value;
      }
    }

    /// <summary>Field number for the "MqttCenterCnf8" field.</summary>
    public const int MqttCnfFieldNumber = 4;
    private global::Hmi.Link.V2.Beans.MQTTConfig mqttCnf_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.MQTTConfig MqttCnf {
      get { return mqttCnf_; }
      set {
        mqttCnf_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns a null or non-LinkProject argument into null, and the typed overload
      // returns false for it.
      return Equals(other as LinkProject);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LinkProject other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance returns true before any field is compared.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise calls the sub-message's own Equals,
      // so the comparison is by value, one field at a time.
      if (!object.Equals(NetCnf, other.NetCnf)) return false;
      if (!object.Equals(VncCnf, other.VncCnf)) return false;
      if (!object.Equals(TransCnf, other.TransCnf)) return false;
      if (!object.Equals(MqttCnf, other.MqttCnf)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present sub-message. Absent fields leave it
      // unchanged, so a message with no fields set hashes to 1.
      int hash = 1;
      if (netCnf_ != null) hash ^= NetCnf.GetHashCode();
      if (vncCnf_ != null) hash ^= VncCnf.GetHashCode();
      if (transCnf_ != null) hash ^= TransCnf.GetHashCode();
      if (mqttCnf_ != null) hash ^= MqttCnf.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders diagnostic JSON through the reflection descriptor; the DebuggerDisplay attribute
      // on the class shows this string.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes present fields in field-number order, each as one tag byte followed by the
    /// length-prefixed sub-message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (netCnf_ != null) {
        // Tag 10 = (field 1 << 3) | wire type 2 (length-delimited). Tags 18, 26 and 34 encode
        // fields 2, 3 and 4 the same way.
        output.WriteRawTag(10);
        output.WriteMessage(NetCnf);
      }
      if (vncCnf_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(VncCnf);
      }
      if (transCnf_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(TransCnf);
      }
      if (mqttCnf_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(MqttCnf);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must equal the byte count that WriteTo emits. Each present field costs one tag byte,
      // because every tag here is below 128 and fits in a single varint byte, plus
      // ComputeMessageSize, which already includes the length prefix.
      int size = 0;
      if (netCnf_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NetCnf);
      }
      if (vncCnf_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VncCnf);
      }
      if (transCnf_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TransCnf);
      }
      if (mqttCnf_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MqttCnf);
      }
      return size;
    }

    /// <summary>
    /// Merges rather than replaces. A null other is ignored, fields absent in other keep their
    /// current value, and present fields are merged recursively into this message's own
    /// sub-message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LinkProject other) {
      if (other == null) {
        return;
      }
      if (other.netCnf_ != null) {
        // Creates an empty target first, so a field present in other is still merged when it is
        // absent here; the instance from other is never shared.
        if (netCnf_ == null) {
          netCnf_ = new global::Hmi.Link.V2.Beans.NetConfig();
        }
        NetCnf.MergeFrom(other.NetCnf);
      }
      if (other.vncCnf_ != null) {
        if (vncCnf_ == null) {
          vncCnf_ = new global::Hmi.Link.V2.Beans.VncConfig();
        }
        VncCnf.MergeFrom(other.VncCnf);
      }
      if (other.transCnf_ != null) {
        if (transCnf_ == null) {
          transCnf_ = new global::Hmi.Link.V2.Beans.TransConfig();
        }
        TransCnf.MergeFrom(other.TransCnf);
      }
      if (other.mqttCnf_ != null) {
        if (mqttCnf_ == null) {
          mqttCnf_ = new global::Hmi.Link.V2.Beans.MQTTConfig();
        }
        MqttCnf.MergeFrom(other.MqttCnf);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0, which happens at the end of the input or at the length
      // limit of the enclosing nested message.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed below, including a known field number with an unexpected wire
            // type, is kept in _unknownFields, and parsing continues.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // An existing sub-message is reused, so a field that appears more than once in the
            // input is merged into one instance and not replaced by its last occurrence.
            if (netCnf_ == null) {
              netCnf_ = new global::Hmi.Link.V2.Beans.NetConfig();
            }
            input.ReadMessage(netCnf_);
            break;
          }
          case 18: {
            if (vncCnf_ == null) {
              vncCnf_ = new global::Hmi.Link.V2.Beans.VncConfig();
            }
            input.ReadMessage(vncCnf_);
            break;
          }
          case 26: {
            if (transCnf_ == null) {
              transCnf_ = new global::Hmi.Link.V2.Beans.TransConfig();
            }
            input.ReadMessage(transCnf_);
            break;
          }
          case 34: {
            if (mqttCnf_ == null) {
              mqttCnf_ = new global::Hmi.Link.V2.Beans.MQTTConfig();
            }
            input.ReadMessage(mqttCnf_);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class LinkProjectWithHMIInfo : pb::IMessage<LinkProjectWithHMIInfo> {
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LinkProjectWithHMIInfo> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<LinkProjectWithHMIInfo> _parser = new pb::MessageParser<LinkProjectWithHMIInfo>(() => new LinkProjectWithHMIInfo());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1, the second entry in the type list of LinkProjectReflection.
      get { return global::Hmi.Link.V2.Beans.LinkProjectReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LinkProjectWithHMIInfo() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LinkProjectWithHMIInfo(LinkProjectWithHMIInfo other) : this() {
      // Deep copy, as in LinkProject; Prj.Clone in turn clones its four configuration
      // sub-messages.
      SysInfo = other.sysInfo_ != null ? other.SysInfo.Clone() : null;
      Prj = other.prj_ != null ? other.Prj.Clone() : null;
      DevInfo = other.devInfo_ != null ? other.DevInfo.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LinkProjectWithHMIInfo Clone() {
      return new LinkProjectWithHMIInfo(this);
    }

    /// <summary>Field number for the "SysInfo" field.</summary>
    public const int SysInfoFieldNumber = 1;
    private global::Hmi.Link.V2.Beans.LinkSysInfo sysInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.LinkSysInfo SysInfo {
      get { return sysInfo_; }
      set {
        sysInfo_ = value;
      }
    }

    /// <summary>Field number for the "Prj8" field.</summary>
    public const int PrjFieldNumber = 2;
    /// <summary>
    /// Nested LinkProject carried as field 2; it is written as a length-prefixed embedded message.
    /// </summary>
    private global::Hmi.Link.V2.Beans.LinkProject prj_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.LinkProject Prj {
      get { return prj_; }
      set {
        prj_ = value;
      }
    }

    /// <summary>Field number for the "DevInfo" field.</summary>
    public const int DevInfoFieldNumber = 3;
    private global::Hmi.Link.V2.Beans.LinkDevInfo devInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.LinkDevInfo DevInfo {
      get { return devInfo_; }
      set {
        devInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LinkProjectWithHMIInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LinkProjectWithHMIInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(SysInfo, other.SysInfo)) return false;
      if (!object.Equals(Prj, other.Prj)) return false;
      if (!object.Equals(DevInfo, other.DevInfo)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same XOR scheme as LinkProject.GetHashCode; Prj contributes its own XOR of its sub-message
      // hashes.
      int hash = 1;
      if (sysInfo_ != null) hash ^= SysInfo.GetHashCode();
      if (prj_ != null) hash ^= Prj.GetHashCode();
      if (devInfo_ != null) hash ^= DevInfo.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (sysInfo_ != null) {
        // Tags 10, 18 and 26 encode fields 1 to 3 with the length-delimited wire type.
        output.WriteRawTag(10);
        output.WriteMessage(SysInfo);
      }
      if (prj_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Prj);
      }
      if (devInfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(DevInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (sysInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SysInfo);
      }
      if (prj_ != null) {
        // ComputeMessageSize on Prj relies on LinkProject.CalculateSize, so the size and write
        // methods of both classes must agree.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Prj);
      }
      if (devInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DevInfo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LinkProjectWithHMIInfo other) {
      if (other == null) {
        return;
      }
      if (other.sysInfo_ != null) {
        if (sysInfo_ == null) {
          sysInfo_ = new global::Hmi.Link.V2.Beans.LinkSysInfo();
        }
        SysInfo.MergeFrom(other.SysInfo);
      }
      if (other.prj_ != null) {
        if (prj_ == null) {
          prj_ = new global::Hmi.Link.V2.Beans.LinkProject();
        }
        // Recurses into LinkProject.MergeFrom, which merges each of its four configuration fields
        // in turn.
        Prj.MergeFrom(other.Prj);
      }
      if (other.devInfo_ != null) {
        if (devInfo_ == null) {
          devInfo_ = new global::Hmi.Link.V2.Beans.LinkDevInfo();
        }
        DevInfo.MergeFrom(other.DevInfo);
      }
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
            if (sysInfo_ == null) {
              sysInfo_ = new global::Hmi.Link.V2.Beans.LinkSysInfo();
            }
            input.ReadMessage(sysInfo_);
            break;
          }
          case 18: {
            if (prj_ == null) {
              prj_ = new global::Hmi.Link.V2.Beans.LinkProject();
            }
            // ReadMessage parses the nested bytes with LinkProject.MergeFrom(CodedInputStream)
            // under a length limit, so that tag loop stops at the boundary of the nested message.
            input.ReadMessage(prj_);
            break;
          }
          case 26: {
            if (devInfo_ == null) {
              devInfo_ = new global::Hmi.Link.V2.Beans.LinkDevInfo();
            }
            input.ReadMessage(devInfo_);
            break;
          }
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code
