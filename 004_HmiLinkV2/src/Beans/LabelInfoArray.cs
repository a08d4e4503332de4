/*
 * Wraps a single repeated field of LabelInfo messages, field 1, so a list of labels can travel as
 * one protobuf message. The list lives in a read-only RepeatedField that callers fill through
 * Labels. WriteTo, CalculateSize and both MergeFrom overloads all go through one static codec, so
 * each label is encoded as its own length-delimited entry. Unrecognised tags read from input are
 * kept and written back after the labels.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.V2.Beans {
  public sealed class LabelInfoArray : pb::IMessage<LabelInfoArray>
      , pb::IDeepCloneable<LabelInfoArray>
  {
  
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]

    public static pb::MessageParser<LabelInfoArray> Parser { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return Descriptor; } }

    #region Fields
        /// <summary>
        /// Static parser whose factory returns a fresh, empty LabelInfoArray for each parse.
        /// </summary>
        private static readonly pb::MessageParser<LabelInfoArray> _parser = new pb::MessageParser<LabelInfoArray>(() => new LabelInfoArray());
        private pb::UnknownFieldSet _unknownFields;

      public const int LabelsFieldNumber = 1;
      /// <summary>
      /// Codec for tag 10 (field 1, wire type 2) that writes each LabelInfo as a length-prefixed
      /// entry and parses entries with LabelInfo.Parser; writing, sizing and reading share it, so
      /// encoding and decoding agree.
      /// </summary>
      private static readonly pb::FieldCodec<LabelInfo> _repeated_labels_codec
          = pb::FieldCodec.ForMessage(10, LabelInfo.Parser);
      /// <summary>
      /// Read-only outside the constructors, so callers change the contents through Labels but
      /// cannot replace the list; it is never null.
      /// </summary>
      private readonly pbc::RepeatedField<LabelInfo> labels_ = new pbc::RepeatedField<LabelInfo>();
      #endregion

    #region Constructors
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LabelInfoArray() {
    }

    /// <summary>
    /// RepeatedField.Clone gives a new list, so adding or removing labels on the copy leaves the
    /// original's list unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LabelInfoArray(LabelInfoArray other) : this() {
      labels_ = other.labels_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LabelInfoArray Clone() {
      return new LabelInfoArray(this);
    }
    #endregion



    
    #region Properties

    /// <summary>
    /// Getter only; an empty list stands for no labels and produces no bytes on write.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<LabelInfo> Labels {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return labels_; }
    }
    #endregion



    #region Equals
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool Equals(object other) {
      return Equals(other as LabelInfoArray);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool Equals(LabelInfoArray other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the count and then each element in order, so the same
      // labels in a different order are unequal.
      if (!labels_.Equals(other.labels_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int GetHashCode() {
      int hash = 1;
      // Always folded in, even when the list is empty, because the list is never null.
      hash ^= labels_.GetHashCode();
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
      // Writes one tag-10 entry per label, in list order; an empty list writes nothing.
      labels_.WriteTo(output, _repeated_labels_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int CalculateSize() {
      int size = 0;
      // For each label, adds one tag byte, the length prefix and the label's own encoded size.
      size += labels_.CalculateSize(_repeated_labels_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void MergeFrom(LabelInfoArray other) {
      if (other == null) {
        return;
      }
      // Appends other's labels after the current ones, so merging lists of 2 and 3 labels yields 5
      // labels rather than replacing the list.
      labels_.Add(other.labels_);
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
          case 10: {
            // Each tag-10 entry adds one label in arrival order, so entries separated by other
            // tags still build a single list.
            labels_.AddEntriesFrom(input, _repeated_labels_codec);
            break;
          }
        }
      }
    }
    #endregion

  }
}

#endregion Designer generated code
