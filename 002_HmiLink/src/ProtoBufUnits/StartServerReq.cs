/*
 * Stores a protobuf request entirely as an UnknownFieldSet filled while parsing. Parser starts
 * from an empty instance, and MergeFrom moves each field into the set. WriteTo, CalculateSize,
 * Clone, Equals and GetHashCode all rely on that set, so the bytes go out as they came in.
 */
using pb = Google.Protobuf;
using pbr = Google.Protobuf.Reflection;
namespace Hmi.Link.ProtoBufUnits {

  #region Designer generated code

  /// <summary>
  /// A message of TransmissionSetReflection whose fields the first commit does not give (their names stand in
  /// the descriptor list, their types and numbers only in the descriptor): what is read is kept
  /// as unknown fields and written back as it came.
  /// </summary>
  public sealed partial class StartServerReq : pb::IMessage<StartServerReq> {
    private static readonly pb::MessageParser<StartServerReq> _parser = new pb::MessageParser<StartServerReq>(() => new StartServerReq());
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<StartServerReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 4 selects this message from the descriptor's message list and has to match its
      // position.
      get { return global::Hmi.Link.ProtoBufUnits.TransmissionSetReflection.Descriptor.MessageTypes[4]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public StartServerReq() {
    }

    public StartServerReq(StartServerReq other) : this() {
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public StartServerReq Clone() {
      // The clone holds its own copy of the field set, so later merges into either message don't
      // touch the other.
      return new StartServerReq(this);
    }

    public override bool Equals(object other) {
      return Equals(other as StartServerReq);
    }

    public bool Equals(StartServerReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      // A message with no fields hashes to 1; otherwise the hash is that of the field set.
      return _unknownFields != null ? _unknownFields.GetHashCode() : 1;
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      return _unknownFields != null ? _unknownFields.CalculateSize() : 0;
    }

    public void MergeFrom(StartServerReq other) {
      if (other == null) {
        return;
      }
      // Merges the other message's fields into this set, creating it when this message has none.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input to stop the loop, and each field before that is kept
      // by MergeFieldFrom.
      while ((tag = input.ReadTag()) != 0) {
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
      }
    }

  }

  #endregion

}
