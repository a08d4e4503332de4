/*
 * Defines three protobuf messages for transfer settings: TransConfig holds an optional
 * SerialTransParamter and an optional NetTransParamter, and SerialTransParamter holds two
 * SerialParamter entries, Com1Port and Com2Port, each with a port name, baud rate, data bits,
 * VerityType, stop bits and a UseCom flag. TransConfigReflection builds one file descriptor from
 * embedded bytes, and each message's Descriptor picks its own entry from it by position. Writing
 * goes through CalculateSize and WriteTo, which leave out fields at their default value. Reading
 * goes through Parser or MergeFrom(CodedInputStream), which switches on wire tags and descends
 * into nested messages. Clone and the copy constructors copy nested messages deeply, so a copy can
 * be changed without touching its source.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.V2.Beans {

  /// <summary>Holder for reflection information generated from TransConfig.proto</summary>
  public static partial class TransConfigReflection {
    #region Descriptor
    /// <summary>File descriptor for TransConfig.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Valid once the static constructor has run, and the runtime runs it before this getter is
      // first reached.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before first use of the class; every message's Descriptor reads through here, so
    /// a failure to parse the embedded bytes shows up as a TypeInitializationException at the first
    /// descriptor access.
    /// </summary>
    static TransConfigReflection() {
      // The pieces are one base64 payload that must be joined unchanged; any altered character
      // changes the serialized descriptor and the parse that follows.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFUcmFuc0NvbmZpZy5wcm90bxIOSG1pLkxpbmsuVjIuQmVhbnMiUAoLVHJh",
            "bnNDb25maWcSOgoLc2VyaWFsX3RyYW5zGAEgASgLMiUuSG1pLkxpbmsuVjIu",
            "QmVhbnMuU2VyaWFsVHJhbnNQYXJhbXRlchI0Cghuc_Mnc190cmFucxgCIAEo",
            "CzIiLkhtaS5MaW5rLlYyLkJlYW5zLk5ldFRyYW5zUGFyYW10ZXIiVAoUU2Vy",
            "aWFsVHJhbnNQYXJhbXRlchIzCgljb20xX3BvcnQYASABKAsyIC5IbWkuTGlu",
            "ay5WMi5CZWFucy5TZXJpYWxQYXJhbXRlchIzCgljb20yX3BvcnQYAiABKAsy",
            "IC5IbWkuTGluay5WMi5CZWFucy5TZXJpYWxQYXJhbXRlciJ1Cg5TZXJpYWxQ",
            "YXJhbXRlchIRCglwb3J0X25hbWUYASABKAkSEAoIYmF1ZF9yYXRlGAIgASgA",
            "EhEKCWRhdGFfYml0cxgDIAEoBRITCgt2ZXJpdHlfdHlwZRgEIAEoBRISCgpz",
            "dG9wX2JpdHMYBSABKAUSEAoIdXNlX2NvbRgGIAEoCGIGcHJvdG8z"));
      // The empty array means the descriptor depends on no other file descriptors. The type infos
      // are matched by position to the messages in the descriptor, and each name array gives the
      // C# property for each field in field order, so reordering either list breaks reflection
      // lookups.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.TransConfig), global::Hmi.Link.V2.Beans.TransConfig.Parser, new[]{ "SerialTrans", "NetTrans" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.SerialTransParamter), global::Hmi.Link.V2.Beans.SerialTransParamter.Parser, new[]{ "Com1Port", "Com2Port" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.SerialParamter), global::Hmi.Link.V2.Beans.SerialParamter.Parser, new[]{ "PortName", "BaudRate", "DataBits", "VerityType", "StopBits", "UseCom" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.NetTransParamter), global::Hmi.Link.V2.Beans.NetTransParamter.Parser, new[]{ "LinkTimeOut", "SingleTimeOut", "AccessType", "UseCom" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed partial class TransConfig : pb::IMessage<TransConfig> {
    /// <summary>
    /// The factory makes a fresh TransConfig for each parse, so Parser returns a new instance every
    /// time rather than reusing one.
    /// </summary>
    private static readonly pb::MessageParser<TransConfig> _parser = new pb::MessageParser<TransConfig>(() => new TransConfig());
    /// <summary>
    /// Collects fields whose tag this class does not recognise; it stays null until the first such
    /// tag is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TransConfig> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches the first entry in the type info list given to FromGeneratedCode.
      get { return global::Hmi.Link.V2.Beans.TransConfigReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransConfig() {
      // A partial method with no implementing declaration is dropped along with this call, so
      // construction costs nothing unless a partial part supplies it.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransConfig(TransConfig other) : this() {
      // Nested messages are cloned rather than shared, and a null field stays null in the copy.
      serialTrans_ = other.serialTrans_ != null ? other.serialTrans_.Clone() : null;
      netTrans_ = other.netTrans_ != null ? other.netTrans_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransConfig Clone() {
      return new TransConfig(this);
    }

    /// <summary>Field number for the "serial_trans" field.</summary>
    public const int SerialTransFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; WriteTo and CalculateSize then skip it entirely.
    /// </summary>
    private global::Hmi.Link.V2.Beans.SerialTransParamter serialTrans_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.SerialTransParamter SerialTrans {
      get { return serialTrans_; }
      set {
        // Unlike SerialParamter.PortName, this setter accepts null, which clears the field.
        serialTrans_ = value;
      }
    }

    public const int NetTransFieldNumber = 2;
    private global::Hmi.Link.V2.Beans.NetTransParamter netTrans_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.NetTransParamter NetTrans {
      get { return netTrans_; }
      set {
        netTrans_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and Equals(TransConfig) returns false for
      // null.
      return Equals(other as TransConfig);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TransConfig other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals counts two nulls as equal and otherwise calls the nested Equals, so
      // comparison is by value all the way down.
      if (!object.Equals(SerialTrans, other.SerialTrans)) return false;
      if (!object.Equals(NetTrans, other.NetTrans)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 0;
      // Absent fields add nothing to the XOR, so two configs that Equals treats as equal also hash
      // the same.
      if (serialTrans_ != null) hash ^= SerialTrans.GetHashCode();
      if (netTrans_ != null) hash ^= NetTrans.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (serialTrans_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10.
        output.WriteRawTag(10);
        output.WriteMessage(SerialTrans);
      }
      if (netTrans_ != null) {
        // Tag 18 is field 2 with wire type 2: (2 << 3) | 2 = 18.
        output.WriteRawTag(18);
        output.WriteMessage(NetTrans);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (serialTrans_ != null) {
        // One byte covers the tag, since field numbers below 16 fit in a single tag byte;
        // ComputeMessageSize already includes the length prefix of the nested message.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SerialTrans);
      }
      if (netTrans_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NetTrans);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TransConfig other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      if (other.serialTrans_ != null) {
        // Creating an empty nested message and then merging means the other side's fields are
        // merged in one by one rather than the whole object being replaced; fields at default in
        // the other leave ours as they are.
        if (serialTrans_ == null) {
          serialTrans_ = new global::Hmi.Link.V2.Beans.SerialTransParamter();
        }
        SerialTrans.MergeFrom(other.SerialTrans);
      }
      if (other.netTrans_ != null) {
        if (netTrans_ == null) {
          netTrans_ = new global::Hmi.Link.V2.Beans.NetTransParamter();
        }
        NetTrans.MergeFrom(other.NetTrans);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
      // length, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag lands here, including a known field number sent with an unexpected
            // wire type, such as tag 8 for field 1; the value is skipped into _unknownFields and
            // parsing continues.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (serialTrans_ == null) {
              serialTrans_ = new global::Hmi.Link.V2.Beans.SerialTransParamter();
            }
            // ReadMessage merges into the existing instance, so if field 1 appears twice in the
            // input, the second occurrence is merged into the first instead of replacing it.
            input.ReadMessage(serialTrans_);
            break;
          }
          case 18: {
            if (netTrans_ == null) {
              netTrans_ = new global::Hmi.Link.V2.Beans.NetTransParamter();
            }
            input.ReadMessage(netTrans_);
            break;
          }
        }
      }
    }

  }

  public sealed partial class SerialTransParamter : pb::IMessage<SerialTransParamter> {
    /// <summary>
    /// Same per-parse factory pattern as TransConfig: one new SerialTransParamter for each parse.
    /// </summary>
    private static readonly pb::MessageParser<SerialTransParamter> _parser = new pb::MessageParser<SerialTransParamter>(() => new SerialTransParamter());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SerialTransParamter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1, the second entry in the type info list.
      get { return global::Hmi.Link.V2.Beans.TransConfigReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SerialTransParamter() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SerialTransParamter(SerialTransParamter other) : this() {
      // Each port's settings are cloned, so editing the copy's Com1Port does not change the
      // source.
      com1Port_ = other.com1Port_ != null ? other.com1Port_.Clone() : null;
      com2Port_ = other.com2Port_ != null ? other.com2Port_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SerialTransParamter Clone() {
      return new SerialTransParamter(this);
    }

    /// <summary>Field number for the "com1_port" field.</summary>
    public const int Com1PortFieldNumber = 1;
    /// <summary>
    /// Settings for the first port; null means nothing is sent for it.
    /// </summary>
    private global::Hmi.Link.V2.Beans.SerialParamter com1Port_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.SerialParamter Com1Port {
      get { return com1Port_; }
      set {
        com1Port_ = value;
      }
    }

    /// <summary>Field number for the "com2_port" field.</summary>
    public const int Com2PortFieldNumber = 2;
    /// <summary>
    /// Settings for the second port; null means nothing is sent for it.
    /// </summary>
    private global::Hmi.Link.V2.Beans.SerialParamter com2Port_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.SerialParamter Com2Port {
      get { return com2Port_; }
      set {
        com2Port_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SerialTransParamter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SerialTransParamter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the port settings by value through SerialParamter.Equals, with two nulls counting
      // as equal.
      if (!object.Equals(Com1Port, other.Com1Port)) return false;
      if (!object.Equals(Com2Port, other.Com2Port)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 0;
      if (com1Port_ != null) hash ^= Com1Port.GetHashCode();
      if (com2Port_ != null) hash ^= Com2Port.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (com1Port_ != null) {
        // Com1Port is field 1, length-delimited, giving tag 10.
        output.WriteRawTag(10);
        output.WriteMessage(Com1Port);
      }
      if (com2Port_ != null) {
        // Com2Port is field 2, length-delimited, giving tag 18.
        output.WriteRawTag(18);
        output.WriteMessage(Com2Port);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (com1Port_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Com1Port);
      }
      if (com2Port_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Com2Port);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SerialTransParamter other) {
      if (other == null) {
        return;
      }
      if (other.com1Port_ != null) {
        if (com1Port_ == null) {
          com1Port_ = new global::Hmi.Link.V2.Beans.SerialParamter();
        }
        // Goes on to SerialParamter.MergeFrom, which copies only the non-default values of the
        // other port.
        Com1Port.MergeFrom(other.Com1Port);
      }
      if (other.com2Port_ != null) {
        if (com2Port_ == null) {
          com2Port_ = new global::Hmi.Link.V2.Beans.SerialParamter();
        }
        Com2Port.MergeFrom(other.Com2Port);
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
            if (com1Port_ == null) {
              com1Port_ = new global::Hmi.Link.V2.Beans.SerialParamter();
            }
            // A repeated com1_port entry in the input merges into the same instance rather than
            // replacing it.
            input.ReadMessage(com1Port_);
            break;
          }
          case 18: {
            if (com2Port_ == null) {
              com2Port_ = new global::Hmi.Link.V2.Beans.SerialParamter();
            }
            input.ReadMessage(com2Port_);
            break;
          }
        }
      }
    }

  }

  public sealed partial class SerialParamter : pb::IMessage<SerialParamter> {
    /// <summary>
    /// Same per-parse factory pattern: one new SerialParamter for each parse.
    /// </summary>
    private static readonly pb::MessageParser<SerialParamter> _parser = new pb::MessageParser<SerialParamter>(() => new SerialParamter());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SerialParamter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2, the third entry in the type info list.
      get { return global::Hmi.Link.V2.Beans.TransConfigReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SerialParamter() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SerialParamter(SerialParamter other) : this() {
      // Plain assignment is enough for a full copy here, because every field is either an
      // immutable string or a value type.
      portName_ = other.portName_;
      baudRate_ = other.baudRate_;
      dataBits_ = other.dataBits_;
      verityType_ = other.verityType_;
      stopBits_ = other.stopBits_;
      useCom_ = other.useCom_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SerialParamter Clone() {
      return new SerialParamter(this);
    }

    /// <summary>Field number for the "port_name" field.</summary>
    public const int PortNameFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string rather than null, so the Length checks in WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom never meet null.
    /// </summary>
    private string portName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PortName {
      get { return portName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps PortName from ever being
        // null.
        portName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "baud_rate" field.</summary>
    public const int BaudRateFieldNumber = 2;
    /// <summary>
    /// Zero is the default and is never written, so a baud rate of 0 reads back the same as one
    /// that was never set.
    /// </summary>
    private int baudRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BaudRate {
      get { return baudRate_; }
      set {
        baudRate_ = value;
      }
    }

    /// <summary>Field number for the "data_bits" field.</summary>
    public const int DataBitsFieldNumber = 3;
    private int dataBits_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DataBits {
      get { return dataBits_; }
      set {
        dataBits_ = value;
      }
    }

    /// <summary>Field number for the "verity_type" field.</summary>
    public const int VerityTypeFieldNumber = 4;
    private int verityType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int VerityType {
      get { return verityType_; }
      set {
        verityType_ = value;
      }
    }

    /// <summary>Field number for the "stop_bits" field.</summary>
    public const int StopBitsFieldNumber = 5;
    private int stopBits_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StopBits {
      get { return stopBits_; }
      set {
        stopBits_ = value;
      }
    }

    /// <summary>Field number for the "use_com" field.</summary>
    public const int UseComFieldNumber = 6;
    /// <summary>
    /// False is the default and is not written, so only true ever reaches the wire.
    /// </summary>
    private bool useCom_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseCom {
      get { return useCom_; }
      set {
        useCom_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SerialParamter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SerialParamter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares content, so two separately built but equal names count as equal.
      if (PortName != other.PortName) return false;
      if (BaudRate != other.BaudRate) return false;
      if (DataBits != other.DataBits) return false;
      if (VerityType != other.VerityType) return false;
      if (StopBits != other.StopBits) return false;
      if (UseCom != other.UseCom) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 0;
      // Only non-default fields are hashed, matching WriteTo, which also leaves defaults out.
      if (PortName.Length != 0) hash ^= PortName.GetHashCode();
      if (BaudRate != 0) hash ^= BaudRate.GetHashCode();
      if (DataBits != 0) hash ^= DataBits.GetHashCode();
      if (VerityType != 0) hash ^= VerityType.GetHashCode();
      if (StopBits != 0) hash ^= StopBits.GetHashCode();
      if (UseCom != false) hash ^= UseCom.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PortName.Length != 0) {
        // Tag 10 is field 1, length-delimited; the name is written as UTF-8 after a length prefix.
        output.WriteRawTag(10);
        output.WriteString(PortName);
      }
      if (BaudRate != 0) {
        // Tag 16 is (2 << 3) | 0, a varint. For example, BaudRate 9600 fits in a two-byte varint
        // (128 ≤ 9600 < 16384), so the field takes three bytes in all.
        output.WriteRawTag(16);
        // A negative value is sign-extended and written as a ten-byte varint.
        output.WriteInt32(BaudRate);
      }
      if (DataBits != 0) {
        // Tag 24 is (3 << 3) | 0, field 3 as a varint.
        output.WriteRawTag(24);
        output.WriteInt32(DataBits);
      }
      if (VerityType != 0) {
        // Tag 32 is (4 << 3) | 0, field 4 as a varint.
        output.WriteRawTag(32);
        output.WriteInt32(VerityType);
      }
      if (StopBits != 0) {
        // Tag 40 is (5 << 3) | 0, field 5 as a varint.
        output.WriteRawTag(40);
        output.WriteInt32(StopBits);
      }
      if (UseCom != false) {
        // Tag 48 is (6 << 3) | 0, field 6 as a varint.
        output.WriteRawTag(48);
        output.WriteBool(UseCom);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PortName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PortName);
      }
      if (BaudRate != 0) {
        // Must match what WriteTo emits. For example, DataBits 8 needs a one-byte varint, so 1 + 1
        // = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BaudRate);
      }
      if (DataBits != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DataBits);
      }
      if (VerityType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VerityType);
      }
      if (StopBits != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StopBits);
      }
      if (UseCom != false) {
        // One tag byte plus one byte for the bool value true.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SerialParamter other) {
      if (other == null) {
        return;
      }
      // Only non-default values are copied, so a merge can never reset a field to "", 0 or false;
      // to clear a field, assign it directly.
      if (other.PortName.Length != 0) {
        PortName = other.PortName;
      }
      if (other.BaudRate != 0) {
        BaudRate = other.BaudRate;
      }
      if (other.DataBits != 0) {
        DataBits = other.DataBits;
      }
      if (other.VerityType != 0) {
        VerityType = other.VerityType;
      }
      if (other.StopBits != 0) {
        StopBits = other.StopBits;
      }
      if (other.UseCom != false) {
        UseCom = other.UseCom;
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
            // If the same scalar field appears more than once in the input, the last value read
            // wins.
            PortName = input.ReadString();
            break;
          }
          case 16: {
            BaudRate = input.ReadInt32();
            break;
          }
          case 24: {
            DataBits = input.ReadInt32();
            break;
          }
          case 32: {
            VerityType = input.ReadInt32();
            break;
          }
          case 40: {
            StopBits = input.ReadInt32();
            break;
          }
          case 48: {
            // ReadBool takes a varint, and any value other than zero reads as true.
            UseCom = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
