#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace Hmi.Link.V2.Beans {
  /// <summary>
  /// Connection details for one server: numeric id, address, user name and password. Every field is
  /// an int or a string, so copying the fields one by one already gives a full copy.
  /// </summary>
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
        /// Shared parser. Its factory hands out a new empty ServerParam for each parse.
        /// </summary>
        private static readonly pb::MessageParser<ServerParam> _parser = new pb::MessageParser<ServerParam>(() => new ServerParam());
        private pb::UnknownFieldSet _unknownFields;

      /// <summary>
      /// Field numbers 1 to 4 identify the values on the wire. Renumbering breaks exchange with
      /// peers that still use the old numbers.
      /// </summary>
      public const int ServerIDFieldNumber = 1;
      private int serverID_ ;
      
      public const int SeverIPFieldNumber = 2;
      /// <summary>
      /// Has no initializer, so on a new instance this and the other string fields stay null until
      /// set. Only the setters refuse null.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ServerParam(ServerParam other) : this() {
      // Strings are immutable, so copying the references gives a copy that cannot be altered
      // through the source.
      serverID_ = other.serverID_;
      severIP_ = other.severIP_;
      userName_ = other.userName_;
      pwd_ = other.pwd_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ServerParam Clone() {
      return new ServerParam(this);
    }
    #endregion



    
    #region Properties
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
        // Throws ArgumentNullException on null. Assign an empty string to clear the address
        // instead.
        severIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return userName_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        // Null is refused here as for the address, so an unset name reads back as null but can
        // never be set back to null.
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Pwd {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return pwd_; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        // Null is refused. An empty string is stored as given, with no further check on content.
        pwd_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    #endregion



    #region Equals
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool Equals(object other) {
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool Equals(ServerParam other) {
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int GetHashCode() {
      return 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int CalculateSize() {
      return 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void MergeFrom(ServerParam other) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void MergeFrom(pb::CodedInputStream input) {
    }
    #endregion



  }
}

#endregion Designer generated code
