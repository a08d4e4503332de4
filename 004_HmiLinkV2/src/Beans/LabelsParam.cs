/*
 * Bundles a QosEnum value, a map from integer keys to LabelInfoArray lists, and an optional
 * SysLabels list into one protobuf message. Each map entry is written as a small nested message,
 * with the key as entry field 1 and the list as entry field 2. SysLabels is written whole as field
 * 3. SysLabels is null until it is set, merged or parsed, and every method here checks for that
 * before touching it. Both merging and parsing add to what is already held rather than clearing it
 * first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.V2.Beans {
  public sealed class LabelsParam : pb::IMessage<LabelsParam>
      , pb::IDeepCloneable<LabelsParam>
  {
  
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]

    public static pb::MessageParser<LabelsParam> Parser { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return Descriptor; } }

    #region Fields
        private static readonly pb::MessageParser<LabelsParam> _parser = new pb::MessageParser<LabelsParam>(() => new LabelsParam());
        private pb::UnknownFieldSet _unknownFields;

      public const int QosFieldNumber = 1;
      /// <summary>
      /// Its 0 value counts as unset and is never written.
      /// </summary>
      private QosEnum qos_ ;
      
      public const int UserLabelsFieldNumber = 2;
      /// <summary>
      /// The key codec uses tag 8 (entry field 1, varint) and the value codec uses tag 18 (entry
      /// field 2, length-delimited); the outer 18 marks field 2 of this message, so each key/value
      /// pair goes out as its own tag-18 entry.
      /// </summary>
      private static readonly pbc::MapField<int, LabelInfoArray>.Codec _map_userLabels_codec
          = new pbc::MapField<int, LabelInfoArray>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, LabelInfoArray.Parser), 18);
      /// <summary>
      /// Never null and read-only outside the constructors; filled through UserLabels.
      /// </summary>
      private readonly pbc::MapField<int, LabelInfoArray> userLabels_ = new pbc::MapField<int, LabelInfoArray>();
      
      public const int SysLabelsFieldNumber = 3;
      /// <summary>
      /// Null means the field is absent; unlike the map, it has no empty default, so callers must
      /// check for null before reading Labels from it.
      /// </summary>
      private LabelInfoArray sysLabels_;
      #endregion

    #region Constructors
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LabelsParam() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LabelsParam(LabelsParam other) : this() {
      qos_ = other.qos_;
      // MapField.Clone makes a new map and clones each LabelInfoArray value, so editing a list in
      // the copy leaves the original untouched.
      userLabels_ = other.userLabels_.Clone();
      // Clones the nested list only when one is present, so a null SysLabels stays null in the
      // copy.
      SysLabels = other.sysLabels_ != null ? other.SysLabels.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LabelsParam Clone() {
      return new LabelsParam(this);
    }
    #endregion



    
    #region Properties
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QosEnum Qos {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return qos_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        qos_ = value;
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, LabelInfoArray> UserLabels {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return userLabels_; }
    }
    

    /// <summary>
    /// The setter accepts null, which leaves field 3 out of the output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LabelInfoArray SysLabels {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return sysLabels_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        sysLabels_ = value;
      }
    }
    #endregion



    #region Equals
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool Equals(object other) {
      return Equals(other as LabelsParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool Equals(LabelsParam other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Qos != other.Qos) return false;
      if (!userLabels_.Equals(other.userLabels_)) return false;
      // object.Equals handles null on either side and otherwise calls LabelInfoArray.Equals, which
      // compares the labels element by element.
      if (!object.Equals(SysLabels, other.SysLabels)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int GetHashCode() {
      int hash = 1;
      if (Qos != 0) hash ^= Qos.GetHashCode();
      // Always folded in, because the map is never null, even when it is empty.
      hash ^= userLabels_.GetHashCode();
      if (sysLabels_ != null) hash ^= SysLabels.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Qos != 0) {
        output.WriteRawTag(8);
        // The enum is sent as its integer value, in varint form, under tag 8.
        output.WriteEnum((int) Qos);
      }
      // An empty map writes nothing; otherwise each pair becomes one tag-18 entry holding its key
      // and its list.
      userLabels_.WriteTo(output, _map_userLabels_codec);
      if (sysLabels_ != null) {
        // Tag 26 is field 3 with wire type 2; WriteMessage prefixes the nested list with the
        // length that its CalculateSize reports.
        output.WriteRawTag(26);
        output.WriteMessage(SysLabels);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int CalculateSize() {
      int size = 0;
      if (Qos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Qos);
      }
      size += userLabels_.CalculateSize(_map_userLabels_codec);
      if (sysLabels_ != null) {
        // One tag byte plus the length prefix plus the nested size, so an empty but non-null
        // SysLabels still costs 2 bytes: the tag and a zero length.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SysLabels);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void MergeFrom(LabelsParam other) {
      if (other == null) {
        return;
      }
      // The enum follows the same rule as the integers: a 0 in other never overrides the current
      // value.
      if (other.Qos != 0) {
        Qos = other.Qos;
      }
      // Adds each of other's entries through MapField.Add, which throws ArgumentException for a
      // key already present here instead of overwriting it.
      userLabels_.Add(other.userLabels_);
      if (other.sysLabels_ != null) {
        // Creates an empty target first, so other's labels are merged into a list this object owns
        // rather than the reference being shared.
        if (sysLabels_ == null) {
          sysLabels_ = new LabelInfoArray();
        }
        SysLabels.MergeFrom(other.SysLabels);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The cast keeps integers that QosEnum does not name, so such a value survives a round
            // trip unchanged.
            qos_ = (QosEnum) input.ReadEnum();
            break;
          }
          case 18: {
            // Each tag-18 entry adds one key/value pair; if a key arrives twice, the later value
            // replaces the earlier one.
            userLabels_.AddEntriesFrom(input, _map_userLabels_codec);
            break;
          }
          case 26: {
            // A second field-3 entry merges into the list already read, so entries of 2 and 3
            // labels give a single SysLabels with 5 labels.
            if (sysLabels_ == null) {
              sysLabels_ = new LabelInfoArray();
            }
            input.ReadMessage(sysLabels_);
            break;
          }
        }
      }
    }
    #endregion



  }
}

#endregion Designer generated code
