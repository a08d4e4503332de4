/*
 * Carries a bool flag, HasNext, and a repeated list of LabelInfo messages, Infos. Decoding runs
 * through Parser into MergeFrom(CodedInputStream), which appends list entries as they arrive.
 * Encoding runs through WriteTo, and CalculateSize gives the same byte count ahead of time. False
 * and an empty list are the defaults and produce no bytes. Infos has no setter, so callers change
 * the list in place through the RepeatedField members.
 */
using pb = Google.Protobuf;
using pbc = Google.Protobuf.Collections;
using pbr = Google.Protobuf.Reflection;
using scg = System.Collections.Generic;
namespace Hmi.Link.ProtoBufUnits {

  #region Designer generated code

  /// <summary>
  /// 获取列表信息返回的结构
  /// </summary>
  public sealed partial class ReadInfosResponse : pb::IMessage<ReadInfosResponse> {
    private static readonly pb::MessageParser<ReadInfosResponse> _parser = new pb::MessageParser<ReadInfosResponse>(() => new ReadInfosResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReadInfosResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 8 of LinkSvrProtoReflection's message list; this index must follow that list's
      // order.
      get { return global::Hmi.Link.ProtoBufUnits.LinkSvrProtoReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadInfosResponse() {
      OnConstruction();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadInfosResponse(ReadInfosResponse other) : this() {
      hasNext_ = other.hasNext_;
      // The list field is readonly and belongs to each instance, so the copy takes the result of
      // Clone() instead of sharing the source's reference.
      infos_ = other.infos_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadInfosResponse Clone() {
      return new ReadInfosResponse(this);
    }

    /// <summary>Field number for the "hasNext" field.</summary>
    public const int HasNextFieldNumber = 1;
    private bool hasNext_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasNext {
      get { return hasNext_; }
      set {
        hasNext_ = value;
      }
    }

    /// <summary>Field number for the "infos" field.</summary>
    public const int InfosFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (length-delimited), (2 &lt;&lt; 3) | 2; LabelInfo.Parser
    /// decodes the bytes of each entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Hmi.Link.ProtoBufUnits.LabelInfo> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(18, global::Hmi.Link.ProtoBufUnits.LabelInfo.Parser);
    /// <summary>
    /// Created once and never replaced, so a reference obtained from Infos stays valid for the life
    /// of the message.
    /// </summary>
    private readonly pbc::RepeatedField<global::Hmi.Link.ProtoBufUnits.LabelInfo> infos_ = new pbc::RepeatedField<global::Hmi.Link.ProtoBufUnits.LabelInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Hmi.Link.ProtoBufUnits.LabelInfo> Infos {
      get { return infos_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReadInfosResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReadInfosResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (HasNext != other.HasNext) return false;
      // List equality compares the count and then each element in order, so the same entries in a
      // different order are unequal.
      if(!infos_.Equals(other.infos_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (HasNext != false) hash ^= HasNext.GetHashCode();
      // The list's hash is always mixed in, even when the list is empty.
      hash ^= infos_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HasNext != false) {
        output.WriteRawTag(8);
        output.WriteBool(HasNext);
      }
      // Writes one tagged, length-prefixed record for each LabelInfo, in list order; an empty list
      // writes nothing.
      infos_.WriteTo(output, _repeated_infos_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HasNext != false) {
        // One tag byte plus one byte for true.
        size += 1 + 1;
      }
      size += infos_.CalculateSize(_repeated_infos_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReadInfosResponse other) {
      if (other == null) {
        return;
      }
      // A merge can set HasNext to true but never back to false.
      if (other.HasNext != false) {
        HasNext = other.HasNext;
      }
      // Appends the source's entries after the existing ones instead of replacing them, so merging
      // the same source twice duplicates its entries.
      infos_.Add(other.infos_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            HasNext = input.ReadBool();
            break;
          }
          case 18: {
            // Each occurrence of tag 18 appends one entry, so entries spread through the stream
            // are collected in the order they arrive.
            infos_.AddEntriesFrom(input, _repeated_infos_codec);
            break;
          }
        }
      }
    }

  }

  #endregion Designer generated code

}
