/*
 * Defines LabelInfoCollection, a message whose only field is a repeated list of LabelInfo items.
 * DataPublishSet uses it as the value type of its map. The static reflection class builds its file
 * descriptor from a base64 block plus the LabelInfo and enum descriptors, and binds the single
 * property name Items. Each item is written as its own length-delimited record with tag 10, and
 * parsing appends each such record. List order therefore survives a write and a parse.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.ProtoBufUnits {

  /// <summary>Holder for reflection information generated from Units/Link/ProtoBufUnits/LabelInfoCollection.proto</summary>
  public static partial class LabelInfoCollectionReflection {

    #region Descriptor
    /// <summary>File descriptor for Units/Link/ProtoBufUnits/LabelInfoCollection.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once by the static constructor and only read through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static LabelInfoCollectionReflection() {
      // The base64 text becomes the serialized file descriptor, linked by FromGeneratedCode to the
      // four dependency descriptors.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjFVbml0cy9MaW5rL1Byb3RvQnVmVW5pdHMvTGFiZWxJbmZvQ29sbGVjdGlv",
            "bi5wcm90bxIYaG1pLmxpbmsucHJvdG9idWZVbml0cxolVW5pdHMvTGluay9Q",
            "cm90b0J1ZlVuaXRzL0xhYmVsSW5mby5wcm90bztJVW5pdHMvTGluay9Qcm90",
            "b0J1ZlVuaXRzL1Byb3RvY29sQ29tbW9uRW51bWVyYXRpb24vVHJpZ01vZGVF",
            "bnVtLnByb3RvQlVVbml0cy9MaW5rL1Byb3RvQnVmVW5pdHMvUHJvdG9jb2xD",
            "b21tb25FbnVtZXJhdGlvbi9UcmlnQ29uZGl0aW9uRW51bS5wcm90bxpNVW5p",
            "dHMvTGluay9Qcm90b0J1ZlVuaXRzL1Byb3RvY29sQ29tbW9uRW51bWVyYXRp",
            "b24vRGF0YUZvcm1hdGVFbnVtLnByb3RvIjoKFkxhYmVsSW5mb0NvbGxlY3Rp",
            "b24SIAoFaXRlbXMYASADKAsyES5obWkubGluay5wcm90b2J1ZlVuaXRzYgZw",
            "cm90bzM="));
      // Items is the one property bound to descriptor field 1; there are no nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Hmi.Link.ProtoBufUnits.LabelInfoReflection.Descriptor, global::Hmi.Link.ProtoBufUnits.ProtocolCommonEnumeration.TrigModeEnumReflection.Descriptor, global::Hmi.Link.ProtoBufUnits.ProtocolCommonEnumeration.TrigConditionEnumReflection.Descriptor, global::Hmi.Link.ProtoBufUnits.ProtocolCommonEnumeration.DataFormateEnumReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.LabelInfoCollection), global::Hmi.Link.ProtoBufUnits.LabelInfoCollection.Parser, new[]{ "Items" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class LabelInfoCollection : pb::IMessage<LabelInfoCollection> {
    /// <summary>
    /// Parser creates an empty collection per parse and then merges the input into it.
    /// </summary>
    private static readonly pb::MessageParser<LabelInfoCollection> _parser = new pb::MessageParser<LabelInfoCollection>(() => new LabelInfoCollection());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<LabelInfoCollection> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the message type matched to this class in the static constructor.
      get { return global::Hmi.Link.ProtoBufUnits.LabelInfoCollectionReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public LabelInfoCollection() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public LabelInfoCollection(LabelInfoCollection other) : this() {
      // The list is cloned, so the copy owns a separate RepeatedField rather than sharing this
      // one.
      items_ = other.items_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public LabelInfoCollection Clone() {
      return new LabelInfoCollection(this);
    }

    /// <summary>Field number for the "items" field.</summary>
    public const int ItemsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is 1&lt;&lt;3 | 2: field 1, length-delimited. Each element is parsed with
    /// LabelInfo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Hmi.Link.ProtoBufUnits.LabelInfo> _repeated_items_codec
        = pb::FieldCodec.ForMessage(10, global::Hmi.Link.ProtoBufUnits.LabelInfo.Parser);
    /// <summary>
    /// Readonly with no setter: callers add, remove and clear items, but the list object itself
    /// never changes.
    /// </summary>
    private readonly pbc::RepeatedField<global::Hmi.Link.ProtoBufUnits.LabelInfo> items_ = new pbc::RepeatedField<global::Hmi.Link.ProtoBufUnits.LabelInfo>();
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::Hmi.Link.ProtoBufUnits.LabelInfo> Items {
      get { return items_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as LabelInfoCollection);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(LabelInfoCollection other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists compare element by element in order, so the same items in a different order are
      // unequal.
      if(!items_.Equals(other.items_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is always mixed in, even when the list is empty, just as Equals always
      // compares the list.
      hash ^= items_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each element becomes a tag-10 record with its length and bytes; an empty list writes
      // nothing.
      items_.WriteTo(output, _repeated_items_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      // Each item costs one tag byte, its length prefix and its body. For example, items of 5 and
      // 7 bytes give (1+1+5) + (1+1+7) = 16.
      size += items_.CalculateSize(_repeated_items_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(LabelInfoCollection other) {
      if (other == null) {
        return;
      }
      // Other's items are appended after this list's items; nothing is replaced or de-duplicated.
      items_.Add(other.items_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are stored so that WriteTo emits them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag-10 record appends one new LabelInfo. Parsing into a non-empty collection
            // therefore keeps the existing items ahead of the new ones.
            items_.AddEntriesFrom(input, _repeated_items_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
