/*
 * Defines the MQTTConfig protobuf message and builds, once, the file descriptor that describes it
 * together with eleven other message types of the same namespace. The reflection class's static
 * constructor joins a set of strings into Base64 descriptor bytes and registers each CLR message
 * type with its parser and property names. MQTTConfig.Descriptor then reads entry 0 of that
 * result. MQTTConfig holds one bool and four optional sub-messages, and WriteTo, CalculateSize and
 * MergeFrom(CodedInputStream) all agree on field tags 8, 18, 26, 34 and 42. Fields the parser does
 * not recognise are kept in an unknown-field set that is written back out, copied, compared and
 * hashed with the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.V2.Beans {

  /// <summary>Holder for reflection information.</summary>
  public static partial class MQTTConfigReflection {
    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor; the runtime runs that constructor before any member
    /// of this class is used, so the getter never sees it unassigned.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Every read of this property, including the indirect one through MQTTConfig.Descriptor, first
    /// triggers the static constructor, which builds the descriptor.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return descriptor; }
    }
    #endregion

    /// <summary>
    /// Runs once. FromGeneratedCode receives the decoded bytes, an empty array of dependency files
    /// and a GeneratedClrTypeInfo tree. The six Type objects come from handles returned by
    /// MetadataResolver.GetTypeHandle and fill the slot the library uses for top-level enum types.
    /// The twelve message entries that follow pair each class with its Parser and its property
    /// names in field order. MQTTConfig lists five names, one per field below. The entries must
    /// keep the order of the message types in the descriptor, because MQTTConfig.Descriptor finds
    /// itself by index 0. LabelsParam and ALYConfInfo each carry one null nested-type entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static MQTTConfigReflection() {
      // The DecryptPayload results are concatenated in the written order and decoded as one Base64
      // string, so reordering the pieces changes the bytes. If the joined text is not valid
      // Base64, FromBase64String throws, the type initializer fails, and every later use of this
      // class throws TypeInitializationException.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(global::System.Convert.FromBase64String(
          global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(4904) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(5028) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(5152) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(5276) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(5400) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(5524) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(5648) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(5772) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(5896) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(6020) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(6144) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(6268) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(6392) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(6516) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(6640) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(6764) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(6888) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(7012) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(7136) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(7260) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(7384) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(7508) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(7632) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(7756) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(7880) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(8004) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(8128) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(8252) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(8376) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(8500) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(8624) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(8748) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(8872) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(8996) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(9120) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(9244) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(9368) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(9492) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(9616) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(9740) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(9864) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(9988) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(10112) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(10236) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(10360) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(10484) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(10608) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(10732) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(10856) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(10980) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11104) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11228) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11352) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11476) + global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11600)),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new global::System.Type[] {
            global::System.Type.GetTypeFromHandle(global::Metadata2.MetadataResolver.GetTypeHandle(33554491)),
            global::System.Type.GetTypeFromHandle(global::Metadata2.MetadataResolver.GetTypeHandle(33554492)),
            global::System.Type.GetTypeFromHandle(global::Metadata2.MetadataResolver.GetTypeHandle(33554493)),
            global::System.Type.GetTypeFromHandle(global::Metadata2.MetadataResolver.GetTypeHandle(33554494)),
            global::System.Type.GetTypeFromHandle(global::Metadata2.MetadataResolver.GetTypeHandle(33554495)),
            global::System.Type.GetTypeFromHandle(global::Metadata2.MetadataResolver.GetTypeHandle(33554496))
          }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.MQTTConfig), global::Hmi.Link.V2.Beans.MQTTConfig.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11620), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11648), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11670), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11698), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11714) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.LabelsParam), global::Hmi.Link.V2.Beans.LabelsParam.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11740), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11750), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11774) }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.ServerParam), global::Hmi.Link.V2.Beans.ServerParam.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11796), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11816), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11834), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11854) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.BaseVar), global::Hmi.Link.V2.Beans.BaseVar.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11864), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11878), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11892), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11910), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11930), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11944), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11958), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11970), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11996) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.LabelInfoArray), global::Hmi.Link.V2.Beans.LabelInfoArray.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11698) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.LabelInfoArrayAdd), global::Hmi.Link.V2.Beans.LabelInfoArrayAdd.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12020), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12036) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.LabelInfo), global::Hmi.Link.V2.Beans.LabelInfo.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(3872), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12050), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12058), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12068), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12088), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12118), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12148), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12178), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12206), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11910), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12218), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12240) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.PrjDevInfo), global::Hmi.Link.V2.Beans.PrjDevInfo.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11864), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(11996), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(3872), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12256) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.ALYMqttParam), global::Hmi.Link.V2.Beans.ALYMqttParam.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12286), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12320) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.DeviceSecret), global::Hmi.Link.V2.Beans.DeviceSecret.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12344), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12368), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12392) }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.ALYConfInfo), global::Hmi.Link.V2.Beans.ALYConfInfo.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12422), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12452), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12482), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12506), global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12540) }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.V2.Beans.ServerParamExtra), global::Hmi.Link.V2.Beans.ServerParamExtra.Parser, new[]{ global::AssemblyIntegrity.BlobDecryptor.DecryptPayload(12570) }, null, null, null)
          }));
    }

  }
  #region Messages
  public sealed partial class MQTTConfig : pb::IMessage<MQTTConfig> {
    /// <summary>
    /// One parser is shared by all callers and is the same instance the static constructor
    /// registers; its factory lambda yields a fresh empty MQTTConfig that parsing then fills
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<MQTTConfig> _parser = new pb::MessageParser<MQTTConfig>(() => new MQTTConfig());
    /// <summary>
    /// Collects every field whose tag matches no case in MergeFrom(CodedInputStream). It stays null
    /// until the first such field, and each method below either checks for null or passes it to an
    /// UnknownFieldSet helper.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MQTTConfig> Parser { get { return _parser; } }

    /// <summary>
    /// Index 0 must match MQTTConfig's place as the first message type in the descriptor built by
    /// the static constructor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return global::Hmi.Link.V2.Beans.MQTTConfigReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Lets code that only holds an IMessage reach the same static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves the bool false and all four sub-messages null, which is the state that serialises to
    /// zero bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MQTTConfig() {
    }

    /// <summary>
    /// Copies the bool by value and replaces each non-null sub-message with that sub-message's own
    /// Clone, so assigning new values inside the copy's sub-messages does not touch the original's
    /// instances; null sub-messages stay null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MQTTConfig(MQTTConfig other) : this() {
      isEnableMQTT_ = other.isEnableMQTT_;
      serverCnf_ = other.serverCnf_ != null ? other.serverCnf_.Clone() : null;
      aLYMqttConfs_ = other.aLYMqttConfs_ != null ? other.aLYMqttConfs_.Clone() : null;
      labels_ = other.labels_ != null ? other.labels_.Clone() : null;
      serverExtra_ = other.serverExtra_ != null ? other.serverExtra_.Clone() : null;
      // Unknown fields are cloned as well, so the copy writes the same unrecognised bytes as the
      // original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MQTTConfig Clone() {
      return new MQTTConfig(this);
    }

    /// <summary>Field number for the "isEnableMQTT" field.</summary>
    public const int IsEnableMQTTFieldNumber = 1;
    /// <summary>
    /// Field 1 is sent as a varint under tag 8. The default false is never written, so a message
    /// whose only content is false here has size 0 and parses back equal.
    /// </summary>
    private bool isEnableMQTT_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsEnableMQTT {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return isEnableMQTT_; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        isEnableMQTT_ = value;
      }
    }

    /// <summary>Field number for the "serverCnf" field.</summary>
    public const int ServerCnfFieldNumber = 2;
    /// <summary>
    /// Null means field 2 is absent: WriteTo and CalculateSize skip it, Equals treats two nulls as
    /// equal, and both MergeFrom overloads create it on demand.
    /// </summary>
    private global::Hmi.Link.V2.Beans.ServerParam serverCnf_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.ServerParam ServerCnf {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return serverCnf_; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        // No null check, so assigning null clears field 2 from the next serialisation; the same
        // holds for the other three sub-message setters.
        serverCnf_ = value;
      }
    }

    /// <summary>Field number for the "ALYMqttConfs" field.</summary>
    public const int ALYMqttConfsFieldNumber = 3;
    /// <summary>
    /// Field 3, written under tag 26 = (3 &lt;&lt; 3) | 2 as a length-delimited message.
    /// </summary>
    private global::Hmi.Link.V2.Beans.ALYMqttParam aLYMqttConfs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.ALYMqttParam ALYMqttConfs {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return aLYMqttConfs_; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        aLYMqttConfs_ = value;
      }
    }

    /// <summary>Field number for the "Labels" field.</summary>
    public const int LabelsFieldNumber = 4;
    /// <summary>
    /// Field 4, written under tag 34 = (4 &lt;&lt; 3) | 2.
    /// </summary>
    private global::Hmi.Link.V2.Beans.LabelsParam labels_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.LabelsParam Labels {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return labels_; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        labels_ = value;
      }
    }

    /// <summary>Field number for the "serverExtra" field.</summary>
    public const int ServerExtraFieldNumber = 5;
    /// <summary>
    /// Field 5, written under tag 42 = (5 &lt;&lt; 3) | 2.
    /// </summary>
    private global::Hmi.Link.V2.Beans.ServerParamExtra serverExtra_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Hmi.Link.V2.Beans.ServerParamExtra ServerExtra {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return serverExtra_; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        serverExtra_ = value;
      }
    }

    /// <summary>
    /// A non-MQTTConfig argument becomes null through the as cast and so compares unequal.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MQTTConfig);
    }

    /// <summary>
    /// Compares fields in declaration order and returns at the first difference. object.Equals
    /// counts two null sub-messages as equal and a null against a non-null as unequal; otherwise it
    /// defers to the sub-message's own Equals.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MQTTConfig other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsEnableMQTT != other.IsEnableMQTT) return false;
      if (!object.Equals(ServerCnf, other.ServerCnf)) return false;
      if (!object.Equals(ALYMqttConfs, other.ALYMqttConfs)) return false;
      if (!object.Equals(Labels, other.Labels)) return false;
      if (!object.Equals(ServerExtra, other.ServerExtra)) return false;
      // The two-argument call resolves to the static object.Equals, so two null unknown-field sets
      // compare equal. Messages with equal known fields but different unrecognised data are
      // unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that differs from its default, so messages
    /// that Equals treats as equal hash alike. Example: only IsEnableMQTT true gives 1 ^
    /// true.GetHashCode() = 1 ^ 1 = 0. Editing a field after storing the object in a hash-based
    /// collection changes its hash.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (IsEnableMQTT != false) hash ^= IsEnableMQTT.GetHashCode();
      if (serverCnf_ != null) hash ^= ServerCnf.GetHashCode();
      if (aLYMqttConfs_ != null) hash ^= ALYMqttConfs.GetHashCode();
      if (labels_ != null) hash ^= Labels.GetHashCode();
      if (serverExtra_ != null) hash ^= ServerExtra.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON through JsonFormatter.ToDiagnosticString, which walks the
    /// descriptor and so relies on the static constructor having succeeded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes present fields in ascending field-number order, each as a one-byte tag and then its
    /// value. The tag is the field number shifted left three bits ORed with the wire type: 8 = (1
    /// &lt;&lt; 3) | 0 for the varint bool, 18 = (2 &lt;&lt; 3) | 2 for a length-delimited message.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsEnableMQTT != false) {
        // WriteBool then writes true as the single byte 1.
        output.WriteRawTag(8);
        output.WriteBool(IsEnableMQTT);
      }
      if (serverCnf_ != null) {
        output.WriteRawTag(18);
        // WriteMessage writes the sub-message's size as a varint prefix followed by its bytes.
        output.WriteMessage(ServerCnf);
      }
      if (aLYMqttConfs_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ALYMqttConfs);
      }
      if (labels_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Labels);
      }
      if (serverExtra_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(ServerExtra);
      }
      // Unrecognised fields go last, as the bytes they arrived with, so a parse-and-write round
      // trip keeps data this class does not model.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must mirror WriteTo branch for branch, because an enclosing message takes its length prefix
    /// from this result; a field written but not counted would break the framing for every field
    /// after it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsEnableMQTT != false) {
        // One tag byte plus one value byte. With only IsEnableMQTT true the whole message is 2
        // bytes: 8 then 1.
        size += 1 + 1;
      }
      if (serverCnf_ != null) {
        // ComputeMessageSize already counts the sub-message's length prefix; the added 1 is the
        // tag byte, enough because every tag here is below 128.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ServerCnf);
      }
      if (aLYMqttConfs_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ALYMqttConfs);
      }
      if (labels_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Labels);
      }
      if (serverExtra_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ServerExtra);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overlays other onto this message; a null other changes nothing. Present sub-messages are
    /// merged field by field into this message's own instances, creating empty ones first when
    /// missing, so afterwards this message never shares sub-message objects with other.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MQTTConfig other) {
      if (other == null) {
        return;
      }
      // Only a true value is copied, so a merge can switch IsEnableMQTT on but never back to
      // false.
      if (other.IsEnableMQTT != false) {
        IsEnableMQTT = other.IsEnableMQTT;
      }
      if (other.serverCnf_ != null) {
        // Allocating before merging keeps this message's fields owned by it instead of aliasing
        // other.ServerCnf.
        if (serverCnf_ == null) {
          serverCnf_ = new global::Hmi.Link.V2.Beans.ServerParam();
        }
        ServerCnf.MergeFrom(other.ServerCnf);
      }
      if (other.aLYMqttConfs_ != null) {
        if (aLYMqttConfs_ == null) {
          aLYMqttConfs_ = new global::Hmi.Link.V2.Beans.ALYMqttParam();
        }
        ALYMqttConfs.MergeFrom(other.ALYMqttConfs);
      }
      if (other.labels_ != null) {
        if (labels_ == null) {
          labels_ = new global::Hmi.Link.V2.Beans.LabelsParam();
        }
        Labels.MergeFrom(other.Labels);
      }
      if (other.serverExtra_ != null) {
        if (serverExtra_ == null) {
          serverExtra_ = new global::Hmi.Link.V2.Beans.ServerParamExtra();
        }
        ServerExtra.MergeFrom(other.ServerExtra);
      }
      // Combines both unknown-field sets; either side may be null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0 at the end of the input. A sub-message tag seen
    /// twice merges into the instance already present instead of replacing it, and a repeated tag 8
    /// lets the last bool win.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any unmatched tag lands here, including a known field number with an unexpected wire
            // type: tag 16, field 2 as a varint, is stored as unknown. MergeFieldFrom consumes the
            // field's value according to its wire type so the stream stays aligned on the next
            // tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            IsEnableMQTT = input.ReadBool();
            break;
          }
          case 18: {
            // Creating the instance only when absent is what makes repeated occurrences of field 2
            // accumulate.
            if (serverCnf_ == null) {
              serverCnf_ = new global::Hmi.Link.V2.Beans.ServerParam();
            }
            // ReadMessage reads the varint length and merges exactly that many bytes into
            // serverCnf_, leaving the stream at the next tag.
            input.ReadMessage(serverCnf_);
            break;
          }
          case 26: {
            if (aLYMqttConfs_ == null) {
              aLYMqttConfs_ = new global::Hmi.Link.V2.Beans.ALYMqttParam();
            }
            input.ReadMessage(aLYMqttConfs_);
            break;
          }
          case 34: {
            if (labels_ == null) {
              labels_ = new global::Hmi.Link.V2.Beans.LabelsParam();
            }
            input.ReadMessage(labels_);
            break;
          }
          case 42: {
            if (serverExtra_ == null) {
              serverExtra_ = new global::Hmi.Link.V2.Beans.ServerParamExtra();
            }
            input.ReadMessage(serverExtra_);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
