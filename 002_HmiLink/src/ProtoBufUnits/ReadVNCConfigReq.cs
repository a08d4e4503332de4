/*
 * Reads and writes a protobuf request that keeps all its content in one UnknownFieldSet. Parser
 * yields an empty message, and MergeFrom(CodedInputStream) stores each incoming field in the set.
 * WriteTo, CalculateSize, Clone, Equals and GetHashCode then depend on that set alone, so output
 * matches the fields that were read.
 */
using pb = Google.Protobuf;
using pbr = Google.Protobuf.Reflection;
namespace Hmi.Link.ProtoBufUnits {

  #region Designer generated code

  /// <summary>
  /// A message of VNCSetReflection whose fields the first commit does not give (their names stand in
  /// the descriptor list, their types and numbers only in the descriptor): what is read is kept
  /// as unknown fields and written back as it came.
  /// </summary>
  public sealed partial class ReadVNCConfigReq : pb::IMessage<ReadVNCConfigReq> {
    private static readonly pb::MessageParser<ReadVNCConfigReq> _parser = new pb::MessageParser<ReadVNCConfigReq>(() => new ReadVNCConfigReq());
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<ReadVNCConfigReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 2 in the descriptor's message list names this message; the number has to follow
      // the order there.
      get { return global::Hmi.Link.ProtoBufUnits.VNCSetReflection.Descriptor.MessageTypes[2]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Forwards the IMessage descriptor to the static Descriptor so both give the same object.
      get { return Descriptor; }
    }

    public ReadVNCConfigReq() {
    }

    public ReadVNCConfigReq(ReadVNCConfigReq other) : this() {
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ReadVNCConfigReq Clone() {
      return new ReadVNCConfigReq(this);
    }

    public override bool Equals(object other) {
      return Equals(other as ReadVNCConfigReq);
    }

    public bool Equals(ReadVNCConfigReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Equal only when both sets are null or hold equal fields; a null argument was already
      // rejected above.
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      return _unknownFields != null ? _unknownFields.GetHashCode() : 1;
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      // Gives 0 for a message with no fields, so WriteTo then writes nothing.
      return _unknownFields != null ? _unknownFields.CalculateSize() : 0;
    }

    public void MergeFrom(ReadVNCConfigReq other) {
      if (other == null) {
        return;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Loops until ReadTag gives 0 at the end of the input, storing each field read in the set
        // via MergeFieldFrom.
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
      }
    }

  }

  #endregion

}
