/*
 * Carries a server's integer id and three strings, SeverIP, UserName and Pwd, as a protobuf
 * message with field numbers 1 to 4. The strings start out null and can be set only through
 * setters that reject null. Writing and sizing skip a string whenever it is null or empty, so the
 * two stay in step. Parsing fills the private fields straight from the stream, and merging from
 * another instance copies only its non-default values. Unrecognised tags are kept and written back
 * last.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace Hmi.Link.V2.Beans {
  public sealed class ServerParam : pb::IMessage<ServerParam>
      , pb::IDeepCloneable<ServerParam>
  {
  
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]

    public static pb::MessageParser<ServerParam> Parser { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return Descriptor; } }

    #region Fields
        /// <summary>
        /// Static parser whose factory returns a fresh, empty ServerParam for each parse.
        /// </summary>
        private static readonly pb::MessageParser<ServerParam> _parser = new pb::MessageParser<ServerParam>(() => new ServerParam());
        private pb::UnknownFieldSet _unknownFields;

      /// <summary>
      /// Tags follow number * 8 + wire type: 8 for ServerID (varint), then 18, 26 and 34 for the
      /// three strings (wire type 2).
      /// </summary>
      public const int ServerIDFieldNumber = 1;
      private int serverID_ ;
      
      public const int SeverIPFieldNumber = 2;
      /// <summary>
      /// Has no initializer, so this string and the next two read as null on a new instance until
      /// they are set or parsed.
      /// </summary>
      private string severIP_ ;
      
      public const int UserNameFieldNumber = 3;
      private string userName_ ;
      
      public const int PwdFieldNumber = 4;
      private string pwd_ ;
      #endregion

    #region Constructors
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ServerParam() {
    }

    /// <summary>
    /// Copies the id and the three string references; the strings are immutable, so the copy is
    /// independent of the original.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ServerParam(ServerParam other) : this() {
      serverID_ = other.serverID_;
      severIP_ = other.severIP_;
      userName_ = other.userName_;
      pwd_ = other.pwd_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ServerParam Clone() {
      // Produces an independent copy through the copy constructor.
      return new ServerParam(this);
    }
    #endregion



    
    #region Properties
    /// <summary>
    /// Any int is accepted; 0 counts as unset and is left out when writing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ServerID {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return serverID_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        serverID_ = value;
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SeverIP {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return severIP_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        // CheckNotNull throws ArgumentNullException on null; to leave this string out of the
        // output, assign an empty string.
        severIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return userName_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        // Same null check as SeverIP; an empty string is accepted and simply not written.
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Pwd {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return pwd_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        // Same rule as the other strings: null is refused, and an empty value is skipped on write.
        pwd_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    #endregion



    #region Equals
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool Equals(object other) {
      // A non-ServerParam argument becomes null through the as cast and compares unequal.
      return Equals(other as ServerParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool Equals(ServerParam other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings are compared ordinally, so a difference in letter case in any of the three makes
      // the objects unequal.
      if (ServerID != other.ServerID) return false;
      if (SeverIP != other.SeverIP) return false;
      if (UserName != other.UserName) return false;
      if (Pwd != other.Pwd) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each set field, so ServerID 7 with every string empty hashes to 1
      // ^ 7 = 6.
      int hash = 1;
      if (ServerID != 0) hash ^= ServerID.GetHashCode();
      if (!string.IsNullOrEmpty(severIP_)) hash ^= severIP_.GetHashCode();
      if (!string.IsNullOrEmpty(userName_)) hash ^= userName_.GetHashCode();
      if (!string.IsNullOrEmpty(pwd_)) hash ^= pwd_.GetHashCode();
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
      // Fields are written in field order and only when set, so ServerID 0 with empty strings
      // produces no bytes apart from any unknown fields.
      if (ServerID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ServerID);
      }
      if (!string.IsNullOrEmpty(severIP_)) {
        output.WriteRawTag(18);
        // WriteString emits the UTF-8 byte count and then the bytes, so a non-ASCII character
        // takes more than one byte.
        output.WriteString(severIP_);
      }
      if (!string.IsNullOrEmpty(userName_)) {
        output.WriteRawTag(26);
        output.WriteString(userName_);
      }
      if (!string.IsNullOrEmpty(pwd_)) {
        output.WriteRawTag(34);
        output.WriteString(pwd_);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must count exactly the bytes WriteTo emits, using the same skip conditions for each field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int CalculateSize() {
      int size = 0;
      if (ServerID != 0) {
        // One tag byte plus the varint value, so ServerID 1 adds 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerID);
      }
      if (!string.IsNullOrEmpty(severIP_)) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(severIP_);
      }
      if (!string.IsNullOrEmpty(userName_)) {
        // Tag byte, length prefix and UTF-8 bytes: a UserName of "op" adds 1 + 1 + 2 = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(userName_);
      }
      if (!string.IsNullOrEmpty(pwd_)) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(pwd_);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void MergeFrom(ServerParam other) {
      // A null source is ignored, and this object stays as it was.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a zero id or an empty string in other never clears
      // what is already here.
      if (other.ServerID != 0) {
        ServerID = other.ServerID;
      }
      if (!string.IsNullOrEmpty(other.severIP_)) {
        severIP_ = other.severIP_;
      }
      if (!string.IsNullOrEmpty(other.userName_)) {
        userName_ = other.userName_;
      }
      if (!string.IsNullOrEmpty(other.pwd_)) {
        pwd_ = other.pwd_;
      }
      // Combines other's unknown fields with this object's, so both are written back later.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a field that appears twice
      // keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed here, including a known field number with another wire type, are
            // kept as unknown fields rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            serverID_ = input.ReadInt32();
            break;
          }
          case 18: {
            // ReadString decodes a length-prefixed UTF-8 string; an empty string on the wire gives
            // "", not null.
            severIP_ = input.ReadString();
            break;
          }
          case 26: {
            userName_ = input.ReadString();
            break;
          }
          case 34: {
            // Stores the value read for field 4 directly, bypassing the setter's null check, which
            // ReadString never needs.
            pwd_ = input.ReadString();
            break;
          }
        }
      }
    }
    #endregion



  }
}

#endregion Designer generated code
