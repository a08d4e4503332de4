/*
 * Defines the LabelInfo message, which has twelve fields. They are a name, a nested BaseVarParam,
 * trigger-mode and trigger-condition enums, minimum and maximum range values kept as raw bytes, an
 * int time span, a units string, a data-format enum, an int data number, a system-label flag and a
 * protocol id string. The static reflection class builds the file descriptor from a base64 block
 * plus the descriptors of three enum files and BaseVarParam, and binds the twelve property names
 * to it. Output goes through CalculateSize and WriteTo, which check identical conditions. Input
 * goes through Parser or MergeFrom(CodedInputStream). Empty strings and byte strings, zero
 * numbers, false and a null Var are never written and are skipped when merging.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.ProtoBufUnits {

  /// <summary>Holder for reflection information generated from Units/Link/ProtoBufUnits/LabelInfo.proto</summary>
  public static partial class LabelInfoReflection {

    #region Descriptor
    /// <summary>File descriptor for Units/Link/ProtoBufUnits/LabelInfo.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once in the static constructor below and only read afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static LabelInfoReflection() {
      // The base64 text becomes the serialized file descriptor, which FromGeneratedCode links to
      // the four dependency descriptors read here.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CilVbml0cy9MaW5rL1Byb3RvQnVmVW5pdHMvTGFiZWxJbmZvLnByb3RvEhho",
            "bWkubGluay5wcm90b2J1ZlVuaXRzGkpVbml0cy9MaW5rL1Byb3RvQnVmVW5p",
            "dHMvUHJvdG9jb2xDb21tb25FbnVtZXJhdGlvbi9UcmlnTW9kZUVudW0ucHJv",
            "dG8aUFVuaXRzL0xpbmsvUHJvdG9CdWZVbml0cy9Qcm90b2NvbENvbW1vbkVu",
            "dW1lcmF0aW9uL1RyaWdDb25kaXRpb25FbnVtLnByb3RvGk5Vbml0cy9MaW5r",
            "L1Byb3RvQnVmVW5pdHMvUHJvdG9jb2xDb21tb25FbnVtZXJhdGlvbi9EYXRh",
            "Rm9ybWF0ZUVudW0ucHJvdG8aJ1VuaXRzL0xpbmsvUHJvdG9CdWZVbml0cy9C",
            "YXNlVmFyUGFyYW0ucHJvdG8iuwIKCUxhYmVsSW5mbxIMCgRuYW1lGAEgASgJ",
            "EjQKA3ZhchgCIAEoCzInLmhtaS5saW5rLnByb3RvYnVmVW5pdHMuQmFzZVZh",
            "clBhcmFtEkMKCnRyaWdNb2RlEgMgASgOMi8uaG1pLmxpbmsucHJvdG9idWZV",
            "bml0cy5Qcm90b2NvbENvbW1vbkVudW0uVHJpZ01vZGVFbnVtEk8KEHRyaWdD",
            "b25kaXRpb24YBCABKA4yNS5obWkubGluay5wcm90b2J1ZlVuaXRzLlByb3Rv",
            "Y29sQ29tbW9uRW51bS5UcmlnQ29uZGl0aW9uRW51bRIYChByYW5nZU1pblZh",
            "bHVlGAUgASgMEhgKEHJhbmdlTWF4VmFsdWUYBiABKAwSEAoIdGltZVNwYW4Y",
            "ByABKAUSDQoFdW5pdHMYCCABKAkSRgoLZGF0YUZvcm1hdGUYCSABKA4yMS5o",
            "bWkubGluay5wcm90b2J1ZlVuaXRzLlByb3RvY29sQ29tbW9uRW51bS5EYXRh",
            "Rm9ybWF0ZUVudW0SFAoMZGF0YU51bWJlchgKIAEoBRIWCg5pc1N5c3RlbUxh",
            "YmVsGAsgASgIEhIKCnByb3RvY29sSWQYDCABKAliBnByb3RvMw=="));
      // The names map descriptor fields 1 to 12, in order, onto this class's properties and must
      // stay in step with them. There are no nested types, so the last argument is null.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Hmi.Link.ProtoBufUnits.ProtocolCommonEnumeration.TrigModeEnumReflection.Descriptor, global::Hmi.Link.ProtoBufUnits.ProtocolCommonEnumeration.TrigConditionEnumReflection.Descriptor, global::Hmi.Link.ProtoBufUnits.ProtocolCommonEnumeration.DataFormateEnumReflection.Descriptor, global::Hmi.Link.ProtoBufUnits.BaseVarParamReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.LabelInfo), global::Hmi.Link.ProtoBufUnits.LabelInfo.Parser, new[]{ "Name", "Var", "TrigMode", "TrigCondition", "RangeMinValue", "RangeMaxValue", "TimeSpan", "Units", "DataFormate", "DataNumber", "IsSystemLabel", "ProtocolId" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class LabelInfo : pb::IMessage<LabelInfo> {
    /// <summary>
    /// Parser creates an empty LabelInfo through this factory for each parse and then merges the
    /// input into it.
    /// </summary>
    private static readonly pb::MessageParser<LabelInfo> _parser = new pb::MessageParser<LabelInfo>(() => new LabelInfo());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<LabelInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the message type matched to this class in the static constructor.
      get { return global::Hmi.Link.ProtoBufUnits.LabelInfoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public LabelInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public LabelInfo(LabelInfo other) : this() {
      name_ = other.name_;
      // Var is copied through its own Clone rather than by reference, and a null Var stays null.
      var_ = other.var_ != null ? other.var_.Clone() : null;
      trigMode_ = other.trigMode_;
      trigCondition_ = other.trigCondition_;
      // ByteString and string values are immutable, so sharing them between the original and the
      // copy cannot let a change in one show in the other.
      rangeMinValue_ = other.rangeMinValue_;
      rangeMaxValue_ = other.rangeMaxValue_;
      timeSpan_ = other.timeSpan_;
      units_ = other.units_;
      dataFormate_ = other.dataFormate_;
      dataNumber_ = other.dataNumber_;
      isSystemLabel_ = other.isSystemLabel_;
      protocolId_ = other.protocolId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public LabelInfo Clone() {
      return new LabelInfo(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Strings start empty and the setter refuses null, so the Name.Length checks in the other
    /// methods need no null test.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. To clear the field, assign an empty
        // string.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "var" field.</summary>
    public const int VarFieldNumber = 2;
    /// <summary>
    /// Null means the nested message is absent. Unlike the string fields it may be set to null, and
    /// WriteTo then omits field 2.
    /// </summary>
    private global::Hmi.Link.ProtoBufUnits.BaseVarParam var_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Hmi.Link.ProtoBufUnits.BaseVarParam Var {
      get { return var_; }
      set {
        var_ = value;
      }
    }

    /// <summary>Field number for the "trigMode" field.</summary>
    public const int TrigModeFieldNumber = 3;
    private global::Hmi.Link.ProtoBufUnits.TrigModeEnum trigMode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Hmi.Link.ProtoBufUnits.TrigModeEnum TrigMode {
      get { return trigMode_; }
      set {
        trigMode_ = value;
      }
    }

    /// <summary>Field number for the "trigCondition" field.</summary>
    public const int TrigConditionFieldNumber = 4;
    private global::Hmi.Link.ProtoBufUnits.TrigConditionEnum trigCondition_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Hmi.Link.ProtoBufUnits.TrigConditionEnum TrigCondition {
      get { return trigCondition_; }
      set {
        trigCondition_ = value;
      }
    }

    /// <summary>Field number for the "rangeMinValue" field.</summary>
    public const int RangeMinValueFieldNumber = 5;
    /// <summary>
    /// Starts as ByteString.Empty and rejects null, so an unset range value is a byte string of
    /// length 0. RangeMaxValue below follows the same rule.
    /// </summary>
    private pb::ByteString rangeMinValue_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pb::ByteString RangeMinValue {
      get { return rangeMinValue_; }
      set {
        rangeMinValue_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "rangeMaxValue" field.</summary>
    public const int RangeMaxValueFieldNumber = 6;
    private pb::ByteString rangeMaxValue_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pb::ByteString RangeMaxValue {
      get { return rangeMaxValue_; }
      set {
        rangeMaxValue_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "timeSpan" field.</summary>
    public const int TimeSpanFieldNumber = 7;
    /// <summary>
    /// A plain int32, so negative values are legal but cost more on the wire; see CalculateSize.
    /// </summary>
    private int timeSpan_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int TimeSpan {
      get { return timeSpan_; }
      set {
        timeSpan_ = value;
      }
    }

    /// <summary>Field number for the "units" field.</summary>
    public const int UnitsFieldNumber = 8;
    private string units_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Units {
      get { return units_; }
      set {
        units_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "dataFormate" field.</summary>
    public const int DataFormateFieldNumber = 9;
    private global::Hmi.Link.ProtoBufUnits.DataFormateEnum dataFormate_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Hmi.Link.ProtoBufUnits.DataFormateEnum DataFormate {
      get { return dataFormate_; }
      set {
        dataFormate_ = value;
      }
    }

    /// <summary>Field number for the "dataNumber" field.</summary>
    public const int DataNumberFieldNumber = 10;
    private int dataNumber_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int DataNumber {
      get { return dataNumber_; }
      set {
        dataNumber_ = value;
      }
    }

    /// <summary>Field number for the "isSystemLabel" field.</summary>
    public const int IsSystemLabelFieldNumber = 11;
    private bool isSystemLabel_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsSystemLabel {
      get { return isSystemLabel_; }
      set {
        isSystemLabel_ = value;
      }
    }

    /// <summary>Field number for the "protocolId" field.</summary>
    public const int ProtocolIdFieldNumber = 12;
    private string protocolId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string ProtocolId {
      get { return protocolId_; }
      set {
        protocolId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as LabelInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(LabelInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String and ByteString comparisons are by content. Var is compared with object.Equals,
      // which treats two nulls as equal and otherwise calls Var's own Equals.
      if (Name != other.Name) return false;
      if (!object.Equals(Var, other.Var)) return false;
      if (TrigMode != other.TrigMode) return false;
      if (TrigCondition != other.TrigCondition) return false;
      if (RangeMinValue != other.RangeMinValue) return false;
      if (RangeMaxValue != other.RangeMaxValue) return false;
      if (TimeSpan != other.TimeSpan) return false;
      if (Units != other.Units) return false;
      if (DataFormate != other.DataFormate) return false;
      if (DataNumber != other.DataNumber) return false;
      if (IsSystemLabel != other.IsSystemLabel) return false;
      if (ProtocolId != other.ProtocolId) return false;
      // Unknown fields take part, so messages that match on all twelve known fields can still be
      // unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields are hashed, which matches Equals treating an unset field and a
      // default one alike. For example, a LabelInfo with only Name set hashes to 1 XOR Name's
      // hash.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (var_ != null) hash ^= Var.GetHashCode();
      if (TrigMode != 0) hash ^= TrigMode.GetHashCode();
      if (TrigCondition != 0) hash ^= TrigCondition.GetHashCode();
      if (RangeMinValue.Length != 0) hash ^= RangeMinValue.GetHashCode();
      if (RangeMaxValue.Length != 0) hash ^= RangeMaxValue.GetHashCode();
      if (TimeSpan != 0) hash ^= TimeSpan.GetHashCode();
      if (Units.Length != 0) hash ^= Units.GetHashCode();
      if (DataFormate != 0) hash ^= DataFormate.GetHashCode();
      if (DataNumber != 0) hash ^= DataNumber.GetHashCode();
      if (IsSystemLabel != false) hash ^= IsSystemLabel.GetHashCode();
      if (ProtocolId.Length != 0) hash ^= ProtocolId.GetHashCode();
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
      if (Name.Length != 0) {
        // Tag 10 is 1<<3 | 2: field 1, length-delimited.
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (var_ != null) {
        // The nested message is written as tag 18, then its length, then its bytes; WriteMessage
        // takes that length from Var's own size calculation.
        output.WriteRawTag(18);
        output.WriteMessage(Var);
      }
      if (TrigMode != 0) {
        // Tags 24 and 32 are fields 3 and 4 as varints.
        output.WriteRawTag(24);
        output.WriteEnum((int) TrigMode);
      }
      if (TrigCondition != 0) {
        output.WriteRawTag(32);
        output.WriteEnum((int) TrigCondition);
      }
      if (RangeMinValue.Length != 0) {
        // Tags 42 and 50 are fields 5 and 6, length-delimited. An empty byte string is skipped, so
        // an empty range value and an unset one look the same on the wire.
        output.WriteRawTag(42);
        output.WriteBytes(RangeMinValue);
      }
      if (RangeMaxValue.Length != 0) {
        output.WriteRawTag(50);
        output.WriteBytes(RangeMaxValue);
      }
      if (TimeSpan != 0) {
        // Tag 56 is field 7 as a varint.
        output.WriteRawTag(56);
        output.WriteInt32(TimeSpan);
      }
      if (Units.Length != 0) {
        // Tag 66 is field 8, length-delimited.
        output.WriteRawTag(66);
        output.WriteString(Units);
      }
      if (DataFormate != 0) {
        // Tags 72, 80 and 88 are fields 9, 10 and 11 as varints.
        output.WriteRawTag(72);
        output.WriteEnum((int) DataFormate);
      }
      if (DataNumber != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(DataNumber);
      }
      if (IsSystemLabel != false) {
        output.WriteRawTag(88);
        output.WriteBool(IsSystemLabel);
      }
      if (ProtocolId.Length != 0) {
        // Tag 98 is 12<<3 | 2, the last field. Every tag in this message is below 128, so each
        // takes one byte.
        output.WriteRawTag(98);
        output.WriteString(ProtocolId);
      }
      if (_unknownFields != null) {
        // Unrecognised data kept from parsing is written last, so it survives a round trip.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        // The 1 + is the single tag byte, and ComputeStringSize adds the length prefix and the
        // UTF-8 bytes. For example, Name "abc" gives 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (var_ != null) {
        // ComputeMessageSize counts Var's length prefix plus Var's own CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Var);
      }
      if (TrigMode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TrigMode);
      }
      if (TrigCondition != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TrigCondition);
      }
      if (RangeMinValue.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(RangeMinValue);
      }
      if (RangeMaxValue.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(RangeMaxValue);
      }
      if (TimeSpan != 0) {
        // TimeSpan = 100 costs 1 + 1 = 2 bytes. A negative value costs 1 + 10, because int32
        // varints are sign-extended to 64 bits. DataNumber below works the same way.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeSpan);
      }
      if (Units.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Units);
      }
      if (DataFormate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DataFormate);
      }
      if (DataNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DataNumber);
      }
      if (IsSystemLabel != false) {
        // One tag byte plus one byte for true.
        size += 1 + 1;
      }
      if (ProtocolId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ProtocolId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(LabelInfo other) {
      if (other == null) {
        return;
      }
      // Strings, bytes, enums, ints and the bool are taken from other only when non-default, so an
      // empty Name in other leaves this Name unchanged.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.var_ != null) {
        // A missing Var is created first so that other's Var is merged into it field by field
        // instead of replacing it.
        if (var_ == null) {
          Var = new global::Hmi.Link.ProtoBufUnits.BaseVarParam();
        }
        Var.MergeFrom(other.Var);
      }
      if (other.TrigMode != 0) {
        TrigMode = other.TrigMode;
      }
      if (other.TrigCondition != 0) {
        TrigCondition = other.TrigCondition;
      }
      if (other.RangeMinValue.Length != 0) {
        RangeMinValue = other.RangeMinValue;
      }
      if (other.RangeMaxValue.Length != 0) {
        RangeMaxValue = other.RangeMaxValue;
      }
      if (other.TimeSpan != 0) {
        TimeSpan = other.TimeSpan;
      }
      if (other.Units.Length != 0) {
        Units = other.Units;
      }
      if (other.DataFormate != 0) {
        DataFormate = other.DataFormate;
      }
      if (other.DataNumber != 0) {
        DataNumber = other.DataNumber;
      }
      if (other.IsSystemLabel != false) {
        IsSystemLabel = other.IsSystemLabel;
      }
      if (other.ProtocolId.Length != 0) {
        ProtocolId = other.ProtocolId;
      }
      // Unknown fields from both messages are combined rather than one set replacing the other.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this class doesn't know are kept, not discarded, so WriteTo can reproduce them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // For strings, bytes, enums, ints and the bool, a field that appears twice in the
            // input keeps the value read last.
            Name = input.ReadString();
            break;
          }
          case 18: {
            // Unlike the other fields, a second field-2 record merges into the existing Var, so
            // two partial Var records combine.
            if (var_ == null) {
              Var = new global::Hmi.Link.ProtoBufUnits.BaseVarParam();
            }
            input.ReadMessage(Var);
            break;
          }
          case 24: {
            // Enum values are cast without checking, so unnamed numbers are kept as raw ints in
            // the enum type.
            TrigMode = (global::Hmi.Link.ProtoBufUnits.TrigModeEnum) input.ReadEnum();
            break;
          }
          case 32: {
            TrigCondition = (global::Hmi.Link.ProtoBufUnits.TrigConditionEnum) input.ReadEnum();
            break;
          }
          case 42: {
            // The range fields arrive as raw bytes with no interpretation here.
            RangeMinValue = input.ReadBytes();
            break;
          }
          case 50: {
            RangeMaxValue = input.ReadBytes();
            break;
          }
          case 56: {
            // ReadInt32 reads the varint and keeps the low 32 bits, which restores negative values
            // written in ten bytes.
            TimeSpan = input.ReadInt32();
            break;
          }
          case 66: {
            Units = input.ReadString();
            break;
          }
          case 72: {
            DataFormate = (global::Hmi.Link.ProtoBufUnits.DataFormateEnum) input.ReadEnum();
            break;
          }
          case 80: {
            DataNumber = input.ReadInt32();
            break;
          }
          case 88: {
            IsSystemLabel = input.ReadBool();
            break;
          }
          case 98: {
            ProtocolId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
