/*
 * Defines protocol buffer messages for starting a server, requesting remote ports and reporting
 * each port's name and free state. Each class carries its own binary encode, decode, merge, clone
 * and equality logic. Decoding goes through the static Parser, which creates an empty instance and
 * feeds it tags read from a CodedInputStream via MergeFrom; encoding calls CalculateSize for the
 * length and WriteTo for the bytes. Fields holding their default value (false, empty string,
 * VncPort, empty list) are neither written nor counted, so an all-default message encodes to zero
 * bytes. GetRemotePortMessageResponse nests PortMessage entries, and every Descriptor property
 * reads one position in VNCSetReflection.Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.ProtoBufUnits {

  /// <summary>用于服务端信息初始化</summary>
  public sealed class StartServerResponse : pb::IMessage<StartServerResponse> {
    /// <summary>
    /// Shared by every parse; its factory returns a fresh StartServerResponse each time, so each
    /// parse starts from default field values.
    /// </summary>
    private static readonly pb::MessageParser<StartServerResponse> _parser = new pb::MessageParser<StartServerResponse>(() => new StartServerResponse());
    /// <summary>
    /// Collects fields whose tags this class does not recognise during MergeFrom(CodedInputStream);
    /// it stays null until the first such tag arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<StartServerResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Ties this class to the first message type in the file descriptor, so the index must follow
      // the order of messages in that descriptor.
      get { return global::Hmi.Link.ProtoBufUnits.VNCSetReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public StartServerResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public StartServerResponse(StartServerResponse other) : this() {
      // A plain field copy is enough because bool is a value type and strings are immutable, so
      // the clone can't be changed through the original.
      startResult_ = other.startResult_;
      message_ = other.message_;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public StartServerResponse Clone() {
      return new StartServerResponse(this);
    }

    /// <summary>Field number for the "StartResult" field.</summary>
    public const int StartResultFieldNumber = 1;
    private bool startResult_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool StartResult {
      get { return startResult_; }
      set {
        startResult_ = value;
      }
    }

    /// <summary>Field number for the "Message" field.</summary>
    public const int MessageFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in hashing, sizing, writing
    /// and merging need no null test.
    /// </summary>
    private string message_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Message {
      get { return message_; }
      set {
        // Null is rejected with an ArgumentNullException, which keeps the non-null rule that the
        // Length checks below depend on.
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as StartServerResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(StartServerResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field after the cheap reference checks; the string comparison is by
      // value, so two distinct messages with the same StartResult and Message are equal.
      if (StartResult != other.StartResult) return false;
      if (Message != other.Message) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that differs from its default, so a default
      // instance always hashes to 1.
      int hash = 1;
      if (StartResult != false) hash ^= StartResult.GetHashCode();
      if (Message.Length != 0) hash ^= Message.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (StartResult != false) {
        // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint): 1 << 3 | 0 =
        // 8.
        output.WriteRawTag(8);
        output.WriteBool(StartResult);
      }
      if (Message.Length != 0) {
        // Tag 18 is field 2 with wire type 2 (length-delimited): 2 << 3 | 2 = 18; WriteString
        // writes the UTF-8 byte count and then the bytes.
        output.WriteRawTag(18);
        output.WriteString(Message);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (StartResult != false) {
        // One byte for tag 8 and one byte for the bool varint, which is 0 or 1.
        size += 1 + 1;
      }
      if (Message.Length != 0) {
        // One tag byte plus the length prefix and the UTF-8 bytes; for Message "ok" that is 1 + (1
        // + 2) = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(StartServerResponse other) {
      if (other == null) {
        return;
      }
      // Only non-default values from other overwrite this message, so merging cannot reset
      // StartResult to false or Message to empty.
      if (other.StartResult != false) {
        StartResult = other.StartResult;
      }
      if (other.Message.Length != 0) {
        Message = other.Message;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; tags may arrive in any
      // order, and a repeated tag overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 8 or 18, including field 1 or 2 sent with a different wire type,
            // goes into _unknownFields instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            StartResult = input.ReadBool();
            break;
          }
          case 18: {
            Message = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #region Messages
  /// <summary>用于获取客户端可用端口</summary>
  public sealed class GetRemotePortMessageReq : pb::IMessage<GetRemotePortMessageReq> {
    private static readonly pb::MessageParser<GetRemotePortMessageReq> _parser = new pb::MessageParser<GetRemotePortMessageReq>(() => new GetRemotePortMessageReq());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<GetRemotePortMessageReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Hmi.Link.ProtoBufUnits.VNCSetReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public GetRemotePortMessageReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public GetRemotePortMessageReq(GetRemotePortMessageReq other) : this() {
      getPortsType_ = other.getPortsType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public GetRemotePortMessageReq Clone() {
      return new GetRemotePortMessageReq(this);
    }

    /// <summary>Field number for the "GetPortsType" field.</summary>
    public const int GetPortsTypeFieldNumber = 1;
    /// <summary>
    /// Initialised to VncPort, which the rest of the class treats as the default: that value is
    /// left out of hashing, sizing, writing and merging.
    /// </summary>
    private global::Hmi.Link.ProtoBufUnits.GetRemotePortTypeEnum getPortsType_ = global::Hmi.Link.ProtoBufUnits.GetRemotePortTypeEnum.VncPort;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Hmi.Link.ProtoBufUnits.GetRemotePortTypeEnum GetPortsType {
      get { return getPortsType_; }
      set {
        getPortsType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as GetRemotePortMessageReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(GetRemotePortMessageReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GetPortsType != other.GetPortsType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      if (GetPortsType != global::Hmi.Link.ProtoBufUnits.GetRemotePortTypeEnum.VncPort) hash ^= GetPortsType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // Uses the same tag 8 as a bool field because enums also travel as varints; the enum is cast
      // to its integer value before writing.
      if (GetPortsType != global::Hmi.Link.ProtoBufUnits.GetRemotePortTypeEnum.VncPort) {
        output.WriteRawTag(8);
        output.WriteEnum((int) GetPortsType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (GetPortsType != global::Hmi.Link.ProtoBufUnits.GetRemotePortTypeEnum.VncPort) {
        // ComputeEnumSize gives the varint length of the integer value, so a value from 1 to 127
        // takes one byte and the total is 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) GetPortsType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(GetRemotePortMessageReq other) {
      if (other == null) {
        return;
      }
      // A VncPort value in other is treated as unset and leaves this message's GetPortsType
      // unchanged.
      if (other.GetPortsType != global::Hmi.Link.ProtoBufUnits.GetRemotePortTypeEnum.VncPort) {
        GetPortsType = other.GetPortsType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Writes the backing field directly, and the cast accepts any integer read, so a
            // number with no named enum member is kept as it is rather than rejected.
            getPortsType_ = (global::Hmi.Link.ProtoBufUnits.GetRemotePortTypeEnum) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  public sealed class GetRemotePortMessageResponse : pb::IMessage<GetRemotePortMessageResponse> {
    private static readonly pb::MessageParser<GetRemotePortMessageResponse> _parser = new pb::MessageParser<GetRemotePortMessageResponse>(() => new GetRemotePortMessageResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<GetRemotePortMessageResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Hmi.Link.ProtoBufUnits.VNCSetReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public GetRemotePortMessageResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public GetRemotePortMessageResponse(GetRemotePortMessageResponse other) : this() {
      // Clone gives the copy its own list, so adding or removing entries in either message does
      // not change the other.
      portMessages_ = other.portMessages_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public GetRemotePortMessageResponse Clone() {
      return new GetRemotePortMessageResponse(this);
    }

    /// <summary>Field number for the "PortMessages" field.</summary>
    public const int PortMessagesFieldNumber = 1;
    /// <summary>
    /// Codec for field 1 with tag 10 (1 &lt;&lt; 3 | 2, length-delimited); each PortMessage entry
    /// is written and read as its own tag, length and body, using PortMessage.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Hmi.Link.ProtoBufUnits.PortMessage> _repeated_portMessages_codec
        = pb::FieldCodec.ForMessage(10, global::Hmi.Link.ProtoBufUnits.PortMessage.Parser);
    /// <summary>
    /// Readonly and never null; because there is no setter, callers change the list through the
    /// PortMessages getter.
    /// </summary>
    private readonly pbc::RepeatedField<global::Hmi.Link.ProtoBufUnits.PortMessage> portMessages_ = new pbc::RepeatedField<global::Hmi.Link.ProtoBufUnits.PortMessage>();
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::Hmi.Link.ProtoBufUnits.PortMessage> PortMessages {
      get { return portMessages_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as GetRemotePortMessageResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(GetRemotePortMessageResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the count and then each entry in order with
      // PortMessage.Equals, so the same ports in a different order are not equal.
      if(!portMessages_.Equals(other.portMessages_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // The list hash is XORed in without a default check, unlike the scalar fields in the other
      // messages.
      hash ^= portMessages_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes every entry with the codec; an empty list writes nothing.
      portMessages_.WriteTo(output, _repeated_portMessages_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      // Sums, for each entry, one tag byte, the length prefix and the entry's own size; one entry
      // of 4 bytes gives 1 + 1 + 4 = 6.
      size += portMessages_.CalculateSize(_repeated_portMessages_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(GetRemotePortMessageResponse other) {
      if (other == null) {
        return;
      }
      // Appends other's entries after the existing ones rather than replacing them, so merging a
      // response with two ports into one with one port gives three.
      portMessages_.Add(other.portMessages_);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag 10 adds one PortMessage parsed from the following length-delimited bytes,
            // and entries keep the order in which they arrive.
            portMessages_.AddEntriesFrom(input, _repeated_portMessages_codec);
            break;
          }
        }
      }
    }

  }

  public sealed class PortMessage : pb::IMessage<PortMessage> {
    private static readonly pb::MessageParser<PortMessage> _parser = new pb::MessageParser<PortMessage>(() => new PortMessage());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<PortMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Hmi.Link.ProtoBufUnits.VNCSetReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public PortMessage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public PortMessage(PortMessage other) : this() {
      // Both fields are copied by value; the string is immutable, so no deeper copy is needed.
      portName_ = other.portName_;
      isFree_ = other.isFree_;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public PortMessage Clone() {
      return new PortMessage(this);
    }

    /// <summary>Field number for the "PortName" field.</summary>
    public const int PortNameFieldNumber = 1;
    private string portName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string PortName {
      get { return portName_; }
      set {
        // Null throws ArgumentNullException, so the Length tests below never meet a null PortName.
        portName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "IsFree" field.</summary>
    public const int IsFreeFieldNumber = 2;
    private bool isFree_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsFree {
      get { return isFree_; }
      set {
        isFree_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as PortMessage);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(PortMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two ports are equal only when both the name, compared by string value, and the free flag
      // match.
      if (PortName != other.PortName) return false;
      if (IsFree != other.IsFree) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      if (PortName.Length != 0) hash ^= PortName.GetHashCode();
      if (IsFree != false) hash ^= IsFree.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PortName.Length != 0) {
        // Tag 10 is field 1, length-delimited; an empty PortName is left out and decodes back as
        // empty.
        output.WriteRawTag(10);
        output.WriteString(PortName);
      }
      if (IsFree != false) {
        // Tag 16 is field 2 as a varint: 2 << 3 | 0 = 16; a false IsFree is not written.
        output.WriteRawTag(16);
        output.WriteBool(IsFree);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (PortName.Length != 0) {
        // For PortName "p1" this is 1 + (1 + 2) = 4 bytes; with IsFree true, the message totals 4
        // + 2 = 6.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PortName);
      }
      if (IsFree != false) {
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(PortMessage other) {
      if (other == null) {
        return;
      }
      // As in the other messages, an empty name or a false flag in other is treated as absent and
      // does not overwrite this port.
      if (other.PortName.Length != 0) {
        PortName = other.PortName;
      }
      if (other.IsFree != false) {
        IsFree = other.IsFree;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; tags 10 and 16 fill the two fields, and anything else goes
      // to _unknownFields.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            PortName = input.ReadString();
            break;
          }
          case 16: {
            IsFree = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
