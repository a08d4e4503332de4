/*
 * Defines the DataPublishSet message for Google.Protobuf. It holds a quality-of-service enum, a
 * string-keyed map of LabelInfoCollection values, a hasNext flag and a publish-content-type enum.
 * The static reflection class decodes a base64 block into a file descriptor and links it to the
 * descriptors of the two enum files and of LabelInfoCollection, so reflection and JSON formatting
 * can describe the message. Data leaves through CalculateSize and WriteTo, which test the same
 * conditions and must agree byte for byte. Data enters through Parser or
 * MergeFrom(CodedInputStream), which route each wire tag to its field and keep any tag they don't
 * recognise. Scalar fields at their default value are never written and add nothing to the size or
 * the hash.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.ProtoBufUnits {

  /// <summary>Holder for reflection information generated from Units/Link/ProtoBufUnits/DataPublishSet.proto</summary>
  public static partial class DataPublishSetReflection {

    #region Descriptor
    /// <summary>File descriptor for Units/Link/ProtoBufUnits/DataPublishSet.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return descriptor; }
    }
    /// <summary>
    /// Set once by the static constructor; the Descriptor getter returns it after the type's static
    /// initialisation has run.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DataPublishSetReflection() {
      // The base64 text becomes the serialized file descriptor. FromGeneratedCode then links it to
      // the three dependency descriptors, whose own static constructors run when their Descriptor
      // getters are read here.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cjpocmktc29mdC9IbWkuTGluay5Qcm90b0J1ZlVuaXRzL0RhdGFQdWJsaXNo",
            "U2V0LnByb3RvEhhobWkubGluay5wcm90b2J1ZlVuaXRzGn1Vbml0cy9MaW5r",
            "L1Byb3RvQnVmVW5pdHMvUHJvdG9jb2xDb21tb25FbnVtZXJhdGlvbi9RdWFs",
            "aXR5T2ZTZXJ2aWNlRW51bS5wcm90bxo9VW5pdHMvTGluay9Qcm90b0J1ZlVu",
            "aXRzL1Byb3RvY29sQ29tbW9uRW51bWVyYXRpb24vUHVibGlzaENvbnRlbnRU",
            "eXBlRW51bS5wcm90bxo9VW5pdHMvTGluay9Qcm90b0J1ZlVuaXRzL0xpbmtJ",
            "bnRlcm5hbFVuaXRzL0xhYmVsSW5mb0NvbGxlY3Rpb24ucHJvdG8ikAIKD0Rh",
            "dGFQdWJsaXNoU2V0EjwKA3FvcxgBIAEoDjIvLmhtaS5saW5rLnByb3RvYnVm",
            "VW5pdHMuUHJvdG9jb2xDb21tb25FbnVtLlFvc0VudW0SXwoTUHVibGlzaGVk",
            "TGFiZWxJbmZvGAIgAygLMkIuaG1pLmxpbmsucHJvdG9idWZVbml0cy5EYXRh",
            "UHVibGlzaFNldC5QdWJsaXNoZWRMYWJlbEluZm9FbnRyeRIPCgdoYXNOZXh0",
            "GAMgASgIEmEKE3B1Ymxpc2hDb250ZW50VHlwZRgEIAEoDjJELmhtaS5saW5r",
            "LnByb3RvYnVmVW5pdHMuUHJvdG9jb2xDb21tb25FbnVtLlB1Ymxpc2hDb250",
            "ZW50VHlwZUVudW0aYwoYUHVibGlzaGVkTGFiZWxJbmZvRW50cnkSCwoDa2V5",
            "GAEgASgJEjkKBXZhbHVlGAIgASgLMiouaG1pLmxpbmsucHJvdG9idWZVbml0",
            "cy5MYWJlbEluZm9Db2xsZWN0aW9uOgI4AWIGcHJvdG8z"));
      // The property names, in field-number order, bind descriptor fields 1 to 4 to this class's
      // properties and must match them. The single null nested entry stands for the map entry
      // type, which has no class of its own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Hmi.Link.ProtoBufUnits.ProtocolCommonEnumeration.QualityOfServiceEnumReflection.Descriptor, global::Hmi.Link.ProtoBufUnits.ProtocolCommonEnumeration.PublishContentTypeEnumReflection.Descriptor, global::Hmi.Link.ProtoBufUnits.LabelInfoCollectionReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.DataPublishSet), global::Hmi.Link.ProtoBufUnits.DataPublishSet.Parser, new[]{ "Qos", "PublishedLabelInfo", "HasNext", "PublishContentType" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class DataPublishSet : pb::IMessage<DataPublishSet> {
    /// <summary>
    /// Parser calls this factory for an empty instance and then fills it from the input, so each
    /// parse starts from a fresh object.
    /// </summary>
    private static readonly pb::MessageParser<DataPublishSet> _parser = new pb::MessageParser<DataPublishSet>(() => new DataPublishSet());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<DataPublishSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the message type matched to this class in the reflection class's static
      // constructor.
      get { return global::Hmi.Link.ProtoBufUnits.DataPublishSetReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DataPublishSet() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DataPublishSet(DataPublishSet other) : this() {
      // Copy constructor: the enums and the bool are value copies, and the map is cloned, so the
      // copy owns a separate MapField instead of sharing this one. Unknown fields are cloned too.
      qos_ = other.qos_;
      publishedLabelInfo_ = other.publishedLabelInfo_.Clone();
      hasNext_ = other.hasNext_;
      publishContentType_ = other.publishContentType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DataPublishSet Clone() {
      return new DataPublishSet(this);
    }

    /// <summary>Field number for the "qos" field.</summary>
    public const int QosFieldNumber = 1;
    private global::Hmi.Link.ProtoBufUnits.QosEnum qos_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Hmi.Link.ProtoBufUnits.QosEnum Qos {
      get { return qos_; }
      set {
        qos_ = value;
      }
    }

    /// <summary>Field number for the "PublishedLabelInfo" field.</summary>
    public const int PublishedLabelInfoFieldNumber = 2;
    /// <summary>
    /// Wire layout of each map entry: the key is field 1 with tag 10 (1&lt;&lt;3 | 2,
    /// length-delimited string), the value is field 2 with tag 18, and each entry is itself written
    /// as field 2 of DataPublishSet with tag 18.
    /// </summary>
    private static readonly pbc::MapField<string, global::Hmi.Link.ProtoBufUnits.LabelInfoCollection>.Codec _map_publishedLabelInfo_codec
        = new pbc::MapField<string, global::Hmi.Link.ProtoBufUnits.LabelInfoCollection>.Codec(pb::FieldCodec.ForString(10, ""), pb::FieldCodec.ForMessage(18, global::Hmi.Link.ProtoBufUnits.LabelInfoCollection.Parser), 18);
    /// <summary>
    /// The field is readonly and the property has no setter, so callers can change the map's
    /// contents but cannot replace the map that WriteTo and MergeFrom use.
    /// </summary>
    private readonly pbc::MapField<string, global::Hmi.Link.ProtoBufUnits.LabelInfoCollection> publishedLabelInfo_ = new pbc::MapField<string, global::Hmi.Link.ProtoBufUnits.LabelInfoCollection>();
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::MapField<string, global::Hmi.Link.ProtoBufUnits.LabelInfoCollection> PublishedLabelInfo {
      get { return publishedLabelInfo_; }
    }

    /// <summary>Field number for the "hasNext" field.</summary>
    public const int HasNextFieldNumber = 3;
    private bool hasNext_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool HasNext {
      get { return hasNext_; }
      set {
        hasNext_ = value;
      }
    }

    /// <summary>Field number for the "publishContentType" field.</summary>
    public const int PublishContentTypeFieldNumber = 4;
    private global::Hmi.Link.ProtoBufUnits.PublishContentTypeEnum publishContentType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Hmi.Link.ProtoBufUnits.PublishContentTypeEnum PublishContentType {
      get { return publishContentType_; }
      set {
        publishContentType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as DataPublishSet);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(DataPublishSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Known fields are compared one by one, with the map compared by contents. Unknown fields
      // also take part, so two messages with equal known fields but different unrecognised data
      // are unequal.
      if (Qos != other.Qos) return false;
      if (!PublishedLabelInfo.Equals(other.PublishedLabelInfo)) return false;
      if (HasNext != other.HasNext) return false;
      if (PublishContentType != other.PublishContentType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-default field, so equal messages hash alike whether a
      // field was never set or set to its default.
      int hash = 1;
      if (Qos != 0) hash ^= Qos.GetHashCode();
      hash ^= PublishedLabelInfo.GetHashCode();
      if (HasNext != false) hash ^= HasNext.GetHashCode();
      if (PublishContentType != 0) hash ^= PublishContentType.GetHashCode();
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
      // Tag 8 is field 1 as a varint (1<<3 | 0). A Qos of 0 is skipped and comes back as the
      // default on parse.
      if (Qos != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Qos);
      }
      // Writes each entry as its own tag-18 record through the codec; an empty map writes nothing.
      publishedLabelInfo_.WriteTo(output, _map_publishedLabelInfo_codec);
      if (HasNext != false) {
        // Tag 24 is field 3 as a varint, and only true is written.
        output.WriteRawTag(24);
        output.WriteBool(HasNext);
      }
      if (PublishContentType != 0) {
        // Tag 32 is field 4 as a varint.
        output.WriteRawTag(32);
        output.WriteEnum((int) PublishContentType);
      }
      // Unknown fields captured while parsing are written after the known ones, so data this class
      // doesn't understand survives a read-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (Qos != 0) {
        // Every known tag here fits in one byte, hence the 1 +. For example, Qos = 3 gives 1 + 1 =
        // 2 bytes. These conditions must mirror WriteTo exactly.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Qos);
      }
      size += publishedLabelInfo_.CalculateSize(_map_publishedLabelInfo_codec);
      if (HasNext != false) {
        // One tag byte plus one byte for the encoded bool.
        size += 1 + 1;
      }
      if (PublishContentType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PublishContentType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(DataPublishSet other) {
      if (other == null) {
        return;
      }
      // A field is copied only where other holds a non-default value, so merging can never reset
      // this message's Qos, HasNext or PublishContentType back to 0 or false.
      if (other.Qos != 0) {
        Qos = other.Qos;
      }
      // Entries of other's map are added into this map rather than replacing the map as a whole.
      publishedLabelInfo_.Add(other.publishedLabelInfo_);
      if (other.HasNext != false) {
        HasNext = other.HasNext;
      }
      if (other.PublishContentType != 0) {
        PublishContentType = other.PublishContentType;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Fields are read into the
      // existing instance, so calling MergeFrom twice layers the second input over the first.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are stored instead of dropped, so that WriteTo can emit them
            // again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The int is cast without a range check, so a number that no enum member names is kept
            // as it is.
            Qos = (global::Hmi.Link.ProtoBufUnits.QosEnum) input.ReadEnum();
            break;
          }
          case 18: {
            // Each tag-18 record is one map entry. Under the proto3 map rule, a later entry whose
            // key was already seen replaces the earlier value.
            publishedLabelInfo_.AddEntriesFrom(input, _map_publishedLabelInfo_codec);
            break;
          }
          case 24: {
            HasNext = input.ReadBool();
            break;
          }
          case 32: {
            PublishContentType = (global::Hmi.Link.ProtoBufUnits.PublishContentTypeEnum) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
