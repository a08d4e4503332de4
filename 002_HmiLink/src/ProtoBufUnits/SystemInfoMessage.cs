/*
 * Holds three string fields as a Protocol Buffers message and converts them to and from the wire
 * format through Google.Protobuf's CodedOutputStream and CodedInputStream. WriteTo and
 * CalculateSize skip every empty string, so empty and absent look the same on the wire, and Equals
 * and GetHashCode treat empty values the same way. Both MergeFrom overloads keep data the message
 * does not recognize in _unknownFields, and WriteTo writes it back after the known fields, so it
 * survives a read-write round trip.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Hmi.Link.ProtoBufUnits {
  public sealed class SystemInfoMessage : pb::IMessage<SystemInfoMessage> {
    /// <summary>
    /// Shared parser. Its factory makes a fresh empty instance for each parse, which the stream
    /// overload of MergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<SystemInfoMessage> _parser = new pb::MessageParser<SystemInfoMessage>(() => new SystemInfoMessage());
    /// <summary>
    /// Stays null until a tag other than 10, 18 or 26 is read or merged in. Every use checks for
    /// null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<SystemInfoMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return null; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SystemInfoMessage() {
    }
    /// <summary>
    /// Strings are immutable, so copying their references still gives an independent copy. Only the
    /// unknown-field set needs cloning.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SystemInfoMessage(SystemInfoMessage other) : this() {
      name_ = other.name_;
      regName_ = other.regName_;
      value_ = other.value_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SystemInfoMessage Clone() {
      return new SystemInfoMessage(this);
    }

    /// <summary>Field number for the "Name" field.</summary>
    public const int NameFieldNumber = 1;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so this field is never null and the
        // Length tests elsewhere cannot throw on it.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "RegName" field.</summary>
    public const int RegNameFieldNumber = 2;
    private string regName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string RegName {
      get { return regName_; }
      set {
        regName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Value" field.</summary>
    public const int ValueFieldNumber = 3;
    private string value_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Value {
      get { return value_; }
      set {
        value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as SystemInfoMessage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(SystemInfoMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      if (RegName != other.RegName) return false;
      if (Value != other.Value) return false;
      // Unknown fields take part in equality, so two messages with the same three strings but
      // different unrecognized data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-empty strings, so a message with all fields empty and no
      // unknown fields hashes to 1. Skipping empty strings keeps the hash in line with Equals.
      int hash = 1;
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (RegName.Length != 0) hash ^= RegName.GetHashCode();
      if (Value.Length != 0) hash ^= Value.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Name.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2. Tags 18 and 26
        // follow the same rule for fields 2 and 3.
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (RegName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RegName);
      }
      if (Value.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Value);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        // Adds one byte for the tag, which fits in one varint byte, plus ComputeStringSize's
        // length prefix and UTF-8 bytes. For Name "abc" this adds 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (RegName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RegName);
      }
      if (Value.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(SystemInfoMessage other) {
      if (other == null) {
        return;
      }
      // An empty string counts as unset, so merging never clears a value this message already has.
      // Non-empty values overwrite it.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.RegName.Length != 0) {
        RegName = other.RegName;
      }
      if (other.Value.Length != 0) {
        Value = other.Value;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears twice
      // keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags are kept rather than dropped, so WriteTo can emit them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Name = input.ReadString();
            break;
          }
          case 18: {
            RegName = input.ReadString();
            break;
          }
          case 26: {
            Value = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
