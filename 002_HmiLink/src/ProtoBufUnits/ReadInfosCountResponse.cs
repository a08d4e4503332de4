/*
 * Wraps a single int32 count, LabelInfosCount, as a protobuf message. It is decoded through Parser
 * and MergeFrom(CodedInputStream), encoded through WriteTo, and CalculateSize gives the encoded
 * length beforehand. A count of 0 is the default: it is not written, not hashed and not copied by
 * MergeFrom(ReadInfosCountResponse), so a zero count and a missing field decode the same way. The
 * encoding is at most 11 bytes: one tag byte plus up to 10 varint bytes for a negative count.
 */
using pb = Google.Protobuf;
using pbc = Google.Protobuf.Collections;
using pbr = Google.Protobuf.Reflection;
using scg = System.Collections.Generic;
namespace Hmi.Link.ProtoBufUnits {

  #region Designer generated code

  /// <summary>
  /// 读取通道信息点数量响应数据
  /// </summary>
  public sealed partial class ReadInfosCountResponse : pb::IMessage<ReadInfosCountResponse> {
    private static readonly pb::MessageParser<ReadInfosCountResponse> _parser = new pb::MessageParser<ReadInfosCountResponse>(() => new ReadInfosCountResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReadInfosCountResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 7 in LinkSvrProtoReflection's message list; this index must stay in step with
      // that list's order.
      get { return global::Hmi.Link.ProtoBufUnits.LinkSvrProtoReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadInfosCountResponse() {
      OnConstruction();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadInfosCountResponse(ReadInfosCountResponse other) : this() {
      // Copies the only field; because it is an int, the copy is independent of the source.
      labelInfosCount_ = other.labelInfosCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadInfosCountResponse Clone() {
      return new ReadInfosCountResponse(this);
    }

    /// <summary>Field number for the "labelInfosCount" field.</summary>
    public const int LabelInfosCountFieldNumber = 1;
    private int labelInfosCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LabelInfosCount {
      get { return labelInfosCount_; }
      set {
        labelInfosCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReadInfosCountResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReadInfosCountResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Once the null and same-reference cases are settled, equality rests on the count alone.
      if (LabelInfosCount != other.LabelInfosCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash is 1 for a zero count and otherwise 1 XOR the count, e.g. a count of 6 gives 7.
      if (LabelInfosCount != 0) hash ^= LabelInfosCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (LabelInfosCount != 0) {
        // Tag 8 is field 1 with the varint wire type, (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteInt32(LabelInfosCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (LabelInfosCount != 0) {
        // A count of 100 needs one varint byte and a count of 200 needs two, giving totals of 2
        // and 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LabelInfosCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReadInfosCountResponse other) {
      if (other == null) {
        return;
      }
      // A zero in the source never overwrites a non-zero count here.
      if (other.LabelInfosCount != 0) {
        LabelInfosCount = other.LabelInfosCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag is skipped, so input that carries extra fields still decodes.
            input.SkipLastField();
            break;
          case 8: {
            // If tag 8 appears more than once, the last value read wins.
            LabelInfosCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion Designer generated code

}
