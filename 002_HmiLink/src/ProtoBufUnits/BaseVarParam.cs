/*
 * Carries eight scalar values as one protobuf message: six int32 fields and two DataTypeEnum
 * fields. Data comes in through the property setters or through MergeFrom(CodedInputStream), which
 * Parser drives when decoding bytes. It goes out through WriteTo, and CalculateSize predicts that
 * byte count ahead of time. Every field follows the proto3 default rule: a zero int or
 * DataTypeBasenone is not written, is left out of the hash and is not copied by
 * MergeFrom(BaseVarParam), so a default field cannot be told apart from an absent one.
 */
using pb = Google.Protobuf;
using pbc = Google.Protobuf.Collections;
using pbr = Google.Protobuf.Reflection;
using scg = System.Collections.Generic;
namespace Hmi.Link.ProtoBufUnits {

  #region Designer generated code

  /// <summary>
  /// 终端读取RTDB数据的模型
  /// </summary>
  public sealed partial class BaseVarParam : pb::IMessage<BaseVarParam> {
    /// <summary>
    /// One parser shared by all decodes; its factory makes a fresh empty instance, which decoding
    /// then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<BaseVarParam> _parser = new pb::MessageParser<BaseVarParam>(() => new BaseVarParam());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BaseVarParam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this message by its position in LinkSvrProtoReflection's message list, so the index
      // has to stay in step with that list's order; JsonFormatter in ToString reads the fields
      // through this descriptor.
      get { return global::Hmi.Link.ProtoBufUnits.LinkSvrProtoReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Partial hook with no body here; if no other part of the class supplies one, the call in the
    /// constructor compiles away.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseVarParam() {
      OnConstruction();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseVarParam(BaseVarParam other) : this() {
      devid_ = other.devid_;
      stano_ = other.stano_;
      regtype_ = other.regtype_;
      datatype_ = other.datatype_;
      addr1_ = other.addr1_;
      count_ = other.count_;
      addr_ = other.addr_;
      regdatatype_ = other.regdatatype_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseVarParam Clone() {
      return new BaseVarParam(this);
    }

    /// <summary>Field number for the "devid" field.</summary>
    public const int DevidFieldNumber = 1;
    private int devid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Devid {
      get { return devid_; }
      set {
        devid_ = value;
      }
    }

    /// <summary>Field number for the "stano" field.</summary>
    public const int StanoFieldNumber = 2;
    private int stano_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Stano {
      get { return stano_; }
      set {
        stano_ = value;
      }
    }

    /// <summary>Field number for the "regtype" field.</summary>
    public const int RegtypeFieldNumber = 3;
    private int regtype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Regtype {
      get { return regtype_; }
      set {
        regtype_ = value;
      }
    }

    /// <summary>Field number for the "datatype" field.</summary>
    public const int DatatypeFieldNumber = 4;
    /// <summary>
    /// Starts at DataTypeBasenone, which every method below treats as the default and therefore as
    /// absent on the wire.
    /// </summary>
    private global::Hmi.Link.ProtoBufUnits.DataTypeEnum datatype_ = global::Hmi.Link.ProtoBufUnits.DataTypeEnum.DataTypeBasenone;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.ProtoBufUnits.DataTypeEnum Datatype {
      get { return datatype_; }
      set {
        datatype_ = value;
      }
    }

    /// <summary>Field number for the "addr1" field.</summary>
    public const int Addr1FieldNumber = 5;
    private int addr1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Addr1 {
      get { return addr1_; }
      set {
        addr1_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 6;
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "addr" field.</summary>
    public const int AddrFieldNumber = 7;
    private int addr_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Addr {
      get { return addr_; }
      set {
        addr_ = value;
      }
    }

    /// <summary>Field number for the "regdatatype" field.</summary>
    public const int RegdatatypeFieldNumber = 8;
    /// <summary>
    /// Follows the same default rule as datatype_, but for field 8.
    /// </summary>
    private global::Hmi.Link.ProtoBufUnits.DataTypeEnum regdatatype_ = global::Hmi.Link.ProtoBufUnits.DataTypeEnum.DataTypeBasenone;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.ProtoBufUnits.DataTypeEnum Regdatatype {
      get { return regdatatype_; }
      set {
        regdatatype_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BaseVarParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BaseVarParam other) {
      // A null argument, or an object of another type passed in through Equals(object), ends here
      // as false; the same reference returns true before any field is compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Devid != other.Devid) return false;
      if (Stano != other.Stano) return false;
      if (Regtype != other.Regtype) return false;
      if (Datatype != other.Datatype) return false;
      if (Addr1 != other.Addr1) return false;
      if (Count != other.Count) return false;
      if (Addr != other.Addr) return false;
      if (Regdatatype != other.Regdatatype) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so an all-default message hashes to 1 and
      // equal messages hash alike; equal values in two fields cancel, e.g. Devid = 5 and Stano = 5
      // leave the hash at 1.
      int hash = 1;
      if (Devid != 0) hash ^= Devid.GetHashCode();
      if (Stano != 0) hash ^= Stano.GetHashCode();
      if (Regtype != 0) hash ^= Regtype.GetHashCode();
      if (Datatype != global::Hmi.Link.ProtoBufUnits.DataTypeEnum.DataTypeBasenone) hash ^= Datatype.GetHashCode();
      if (Addr1 != 0) hash ^= Addr1.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      if (Addr != 0) hash ^= Addr.GetHashCode();
      if (Regdatatype != global::Hmi.Link.ProtoBufUnits.DataTypeEnum.DataTypeBasenone) hash ^= Regdatatype.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left by 3, with wire type 0 (varint) in the low bits:
      // field 1 gives 8 and field 8 gives 64. Default fields are skipped, so an all-default
      // message writes zero bytes.
      if (Devid != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Devid);
      }
      if (Stano != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Stano);
      }
      if (Regtype != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Regtype);
      }
      if (Datatype != global::Hmi.Link.ProtoBufUnits.DataTypeEnum.DataTypeBasenone) {
        output.WriteRawTag(32);
        // The enum is written as its int value, so a number with no named DataTypeEnum member is
        // still written as that number.
        output.WriteEnum((int) Datatype);
      }
      if (Addr1 != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Addr1);
      }
      if (Count != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Count);
      }
      if (Addr != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Addr);
      }
      if (Regdatatype != global::Hmi.Link.ProtoBufUnits.DataTypeEnum.DataTypeBasenone) {
        output.WriteRawTag(64);
        output.WriteEnum((int) Regdatatype);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Devid != 0) {
        // The 1 counts the tag byte, which is enough because field numbers 1 to 8 fit in a
        // one-byte tag. ComputeInt32Size adds the varint length: Devid = 300 takes 2 bytes, giving
        // 3, and a negative value takes 10. Google.Protobuf sizes its output from this total, so
        // it has to match WriteTo byte for byte.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Devid);
      }
      if (Stano != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stano);
      }
      if (Regtype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Regtype);
      }
      if (Datatype != global::Hmi.Link.ProtoBufUnits.DataTypeEnum.DataTypeBasenone) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Datatype);
      }
      if (Addr1 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Addr1);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (Addr != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Addr);
      }
      if (Regdatatype != global::Hmi.Link.ProtoBufUnits.DataTypeEnum.DataTypeBasenone) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Regdatatype);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BaseVarParam other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so a merge cannot reset a field to 0 or
      // DataTypeBasenone; to clear a field, assign it directly.
      if (other.Devid != 0) {
        Devid = other.Devid;
      }
      if (other.Stano != 0) {
        Stano = other.Stano;
      }
      if (other.Regtype != 0) {
        Regtype = other.Regtype;
      }
      if (other.Datatype != global::Hmi.Link.ProtoBufUnits.DataTypeEnum.DataTypeBasenone) {
        Datatype = other.Datatype;
      }
      if (other.Addr1 != 0) {
        Addr1 = other.Addr1;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      if (other.Addr != 0) {
        Addr = other.Addr;
      }
      if (other.Regdatatype != global::Hmi.Link.ProtoBufUnits.DataTypeEnum.DataTypeBasenone) {
        Regdatatype = other.Regdatatype;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Fields may arrive in any
      // order, and if a tag repeats, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags that match no case here, including a known field number sent with a different
            // wire type, are read past and discarded.
            input.SkipLastField();
            break;
          case 8: {
            Devid = input.ReadInt32();
            break;
          }
          case 16: {
            Stano = input.ReadInt32();
            break;
          }
          case 24: {
            Regtype = input.ReadInt32();
            break;
          }
          case 32: {
            // Sets the backing field directly; the cast keeps any integer, even one with no named
            // DataTypeEnum member.
            datatype_ = (global::Hmi.Link.ProtoBufUnits.DataTypeEnum) input.ReadEnum();
            break;
          }
          case 40: {
            Addr1 = input.ReadInt32();
            break;
          }
          case 48: {
            Count = input.ReadInt32();
            break;
          }
          case 56: {
            Addr = input.ReadInt32();
            break;
          }
          case 64: {
            regdatatype_ = (global::Hmi.Link.ProtoBufUnits.DataTypeEnum) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion Designer generated code

}
