/*
 * Holds one variable record, made of eight 32-bit integers and a protocol id string, and moves it
 * to and from the protobuf wire format. WriteTo and CalculateSize both skip any integer equal to 0
 * and any null or empty string. MergeFrom(CodedInputStream) reads the same tags back into the
 * private fields. Tags the reader does not recognise are kept in _unknownFields and written again
 * after the known fields, so a parse-and-write round trip keeps them. Equals, GetHashCode and the
 * merge from another instance all walk the same nine fields in field-number order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace Hmi.Link.V2.Beans {
  /// <summary>
  /// Mutable message with no internal locking; use Clone when another holder must not see later
  /// property changes.
  /// </summary>
  public sealed class BaseVar : pb::IMessage<BaseVar>
      , pb::IDeepCloneable<BaseVar>
  {
  
    /// <summary>
    /// Shared entry point for parsing: it builds an empty BaseVar through the factory in _parser
    /// and fills it by calling MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]

    public static pb::MessageParser<BaseVar> Parser { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return Descriptor; } }

    #region Fields
        /// <summary>
        /// One static parser for the whole type; its factory lambda returns a fresh object on every
        /// call, so parsed messages never share state.
        /// </summary>
        private static readonly pb::MessageParser<BaseVar> _parser = new pb::MessageParser<BaseVar>(() => new BaseVar());
        /// <summary>
        /// Stays null until UnknownFieldSet.MergeFieldFrom meets an unrecognised tag during
        /// parsing; WriteTo, CalculateSize and GetHashCode each check for null before using it.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

      /// <summary>
      /// Field numbers set the wire tags used below as number * 8 + wire type, so DevId (field 1,
      /// varint) gets tag 8 and ProtocolId (field 9, length-delimited) gets 9 * 8 + 2 = 74.
      /// </summary>
      public const int DevIdFieldNumber = 1;
      private int devId_ ;
      
      public const int StaNoFieldNumber = 2;
      private int staNo_ ;
      
      public const int RegTypeFieldNumber = 3;
      private int regType_ ;
      
      public const int DataTypeFieldNumber = 4;
      private int dataType_ ;
      
      public const int Addr1FieldNumber = 5;
      private int addr1_ ;
      
      public const int CountFieldNumber = 6;
      private int count_ ;
      
      public const int AddrFieldNumber = 7;
      private int addr_ ;
      
      public const int RegDataTypeFieldNumber = 8;
      private int regDataType_ ;
      
      public const int ProtocolIdFieldNumber = 9;
      /// <summary>
      /// Has no initializer, so a new instance returns null here until a value is set or parsed;
      /// the writer, the size count and the hash treat null the same as an empty string.
      /// </summary>
      private string protocolId_ ;
      #endregion

    #region Constructors
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BaseVar() {
    }

    /// <summary>
    /// Copies the nine field values one by one; sharing the string reference is harmless because
    /// .NET strings are immutable.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BaseVar(BaseVar other) : this() {
      devId_ = other.devId_;
      staNo_ = other.staNo_;
      regType_ = other.regType_;
      dataType_ = other.dataType_;
      addr1_ = other.addr1_;
      count_ = other.count_;
      addr_ = other.addr_;
      regDataType_ = other.regDataType_;
      protocolId_ = other.protocolId_;
    }

    /// <summary>
    /// Copy made through the copy constructor; since every known field is a value type or an
    /// immutable string, later changes to either object do not show in the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BaseVar Clone() {
      return new BaseVar(this);
    }
    #endregion



    
    #region Properties
    /// <summary>
    /// The integer properties take any value, negatives included, with no range check; a value of 0
    /// is never written, so after a round trip it cannot be told apart from a value that was never
    /// set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DevId {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return devId_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        devId_ = value;
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StaNo {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return staNo_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        staNo_ = value;
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RegType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return regType_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        regType_ = value;
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DataType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return dataType_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        dataType_ = value;
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Addr1 {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return addr1_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        addr1_ = value;
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Count {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return count_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        count_ = value;
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Addr {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return addr_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        addr_ = value;
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RegDataType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return regDataType_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        regDataType_ = value;
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ProtocolId {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return protocolId_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException on null; to drop the field
        // from the output, assign an empty string instead.
        protocolId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    #endregion



    #region Equals
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool Equals(object other) {
      // Any argument that is not a BaseVar becomes null through the as cast and therefore compares
      // unequal.
      return Equals(other as BaseVar);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool Equals(BaseVar other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the fields in field-number order and stops at the first difference; strings use
      // the string != operator, which is an ordinal, case-sensitive value comparison.
      if (DevId != other.DevId) return false;
      if (StaNo != other.StaNo) return false;
      if (RegType != other.RegType) return false;
      if (DataType != other.DataType) return false;
      if (Addr1 != other.Addr1) return false;
      if (Count != other.Count) return false;
      if (Addr != other.Addr) return false;
      if (RegDataType != other.RegDataType) return false;
      if (ProtocolId != other.ProtocolId) return false;
      // Unknown fields must match as well; the static object.Equals treats two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so fields left at 0 or empty
      // add nothing. Int32 hashes to its own value, so DevId 5 with StaNo 5 gives 1 ^ 5 ^ 5 = 1,
      // the same as an empty message; that is only a collision, and Equals still tells the two
      // apart.
      int hash = 1;
      if (DevId != 0) hash ^= DevId.GetHashCode();
      if (StaNo != 0) hash ^= StaNo.GetHashCode();
      if (RegType != 0) hash ^= RegType.GetHashCode();
      if (DataType != 0) hash ^= DataType.GetHashCode();
      if (Addr1 != 0) hash ^= Addr1.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      if (Addr != 0) hash ^= Addr.GetHashCode();
      if (RegDataType != 0) hash ^= RegDataType.GetHashCode();
      if (!string.IsNullOrEmpty(protocolId_)) hash ^= protocolId_.GetHashCode();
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
      // Fields are written in ascending field-number order and only when non-zero, so an
      // all-default message writes no bytes apart from any unknown fields.
      if (DevId != 0) {
        // Tag 8 is field 1 with wire type 0 (varint); each following integer field adds 8 to the
        // tag: 16, 24, and so on up to 64.
        output.WriteRawTag(8);
        // WriteInt32 sign-extends negative values, so any negative integer takes ten bytes on the
        // wire, while small positives take one.
        output.WriteInt32(DevId);
      }
      if (StaNo != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(StaNo);
      }
      if (RegType != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RegType);
      }
      if (DataType != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(DataType);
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
      if (RegDataType != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(RegDataType);
      }
      if (!string.IsNullOrEmpty(protocolId_)) {
        // Tag 74 is field 9 with wire type 2; WriteString emits the UTF-8 byte count as a varint,
        // followed by the bytes themselves.
        output.WriteRawTag(74);
        output.WriteString(protocolId_);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after every known field, so their relative order among
        // themselves is kept but not their position among the known fields.
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must count exactly the bytes WriteTo emits; if a skip condition changes in one method, it
    /// has to change in the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int CalculateSize() {
      int size = 0;
      if (DevId != 0) {
        // One byte for the tag, because every field number here is at most 15, plus the varint
        // length of the value: DevId 300 adds 1 + 2 = 3 bytes, and DevId -1 adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DevId);
      }
      if (StaNo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StaNo);
      }
      if (RegType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RegType);
      }
      if (DataType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DataType);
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
      if (RegDataType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RegDataType);
      }
      if (!string.IsNullOrEmpty(protocolId_)) {
        // ComputeStringSize includes the length prefix, so a ProtocolId of "ab" adds 1 + (1 + 2) =
        // 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(protocolId_);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void MergeFrom(BaseVar other) {
      // A null merge source is ignored rather than raising an error.
      if (other == null) {
        return;
      }
      // Only non-zero integers overwrite, so a merge can never reset a field to 0: with DevId 3
      // here and 0 in other, DevId stays 3.
      if (other.DevId != 0) {
        DevId = other.DevId;
      }
      if (other.StaNo != 0) {
        StaNo = other.StaNo;
      }
      if (other.RegType != 0) {
        RegType = other.RegType;
      }
      if (other.DataType != 0) {
        DataType = other.DataType;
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
      if (other.RegDataType != 0) {
        RegDataType = other.RegDataType;
      }
      // A non-empty string from other replaces the current one; an empty or null one leaves it as
      // it is.
      if (!string.IsNullOrEmpty(other.protocolId_)) {
        protocolId_ = other.protocolId_;
      }
      // Combines other's unknown fields with the ones already held, so they are written back along
      // with this object's own.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// ReadTag returns 0 at the end of input, which ends the loop. Fields are applied as they
    /// arrive, so a field that appears twice keeps its last value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not listed, including a known field number that arrives with another wire
          // type, is stored as an unknown field instead of causing a failure.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Reads straight into the backing field; the integer setters hold no extra logic, so
            // skipping them changes nothing.
            devId_ = input.ReadInt32();
            break;
          }
          case 16: {
            staNo_ = input.ReadInt32();
            break;
          }
          case 24: {
            regType_ = input.ReadInt32();
            break;
          }
          case 32: {
            dataType_ = input.ReadInt32();
            break;
          }
          case 40: {
            addr1_ = input.ReadInt32();
            break;
          }
          case 48: {
            count_ = input.ReadInt32();
            break;
          }
          case 56: {
            addr_ = input.ReadInt32();
            break;
          }
          case 64: {
            regDataType_ = input.ReadInt32();
            break;
          }
          case 74: {
            // Reads field 9 as length-delimited UTF-8; an empty string on the wire gives "", not
            // null.
            protocolId_ = input.ReadString();
            break;
          }
        }
      }
    }
    #endregion

  }
}

#endregion Designer generated code
