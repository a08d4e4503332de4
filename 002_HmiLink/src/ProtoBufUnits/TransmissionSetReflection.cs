/*
 * Builds the protobuf file descriptor for a group of transmission messages and defines
 * VPNTransmission, a message made of string fields plus two nested SerialPortParamter messages.
 * The static constructor of TransmissionSetReflection turns embedded base64 text into descriptor
 * bytes. It then pairs the descriptor's message types, in order, with CLR types, parsers and
 * property names. VPNTransmission.Descriptor reads entry 0 of that result, so the order of the
 * GeneratedClrTypeInfo list and the order of the descriptor's messages must agree. VPNTransmission
 * writes only non-empty strings and non-null nested messages, and it keeps unrecognized fields so
 * they survive a round trip.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Hmi.Link.ProtoBufUnits {

  /// <summary>Holder for reflection information of the transmission messages</summary>
  public static class TransmissionSetReflection {

    #region Descriptor
    /// <summary>File descriptor of the transmission messages</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor built by the static constructor. Message classes such as
      // VPNTransmission index into its MessageTypes to find their own descriptor.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, before the class is first used, so descriptor is already set
    /// when any property reads it. Any exception thrown here reaches callers as a
    /// TypeInitializationException at that first use.
    /// </summary>
    static TransmissionSetReflection() {
      // Joins the fragments into one base64 string and converts it to the serialized descriptor
      // bytes that FromGeneratedCode parses below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZUcmFuc21pc3Npb24ucHJvdG8iugIKD1ZQTlRyYW5zbWlzc2lvbhIPCgdH",
            "YXRld2F5GAEgASgJEg8KB05ldE1hc2sYAiABKAkSFQoNU2VnbWVudFBhcnQx",
            "GAMgASgJEhYKDkxvY2FsUG9ydE5hbWUYBCABKAkSOwoPTG9jYWxTZXJpYWxQ",
            "b3J0GAUgASgLMiIuSG1pLkxpbmsuUHJvdG9CdWZVbml0cy5TZXJpYWxQb3J0",
            "EhcKD1JlbW90ZVBvcnROYW1lGAYgASgJEj0KEVJlbW90ZVNlcmlhbFBvcnQY",
            "ByABKAsyIi5IbWkuTGluay5Qcm90b0J1ZlVuaXRzLlNlcmlhbFBvcnQSFQoN",
            "U2VnbWVudFBhcnQyGAggASgJIlYKCkdhdGV3YXlVbml0EgwKBEd1aWQYASAB",
            "KAkSCwoDSVBzGAIgAygJEgwKBE5hbWUYAyABKAkSDgoGU2VyaWFsGAQgASgJ",
            "EgwKBEJhcmUYBSABKAkiJwoJU2VyaWFsUG9ydBIKCgJDOBgBIAEoCRINCgVQ",
            "YXJpdBgCIAEoCSKGAQoNU3lzdGVtSW5mb3Jtb",
            "XkSDAoETmFtZRgBIAEoCRIOCgZIb3N0SVAYAiABKAkSDgoGSG9zdE1hYxgD",
            "IAEoCRIQCghTb2Z0d2FyZRgEIAEoCRIOCgZDb3JlSUQYBSABKAkSDQoFTWVt",
            "SUQYBiABKAkixgEKD1BvcnRNZXNzYWdlUmVxEhAKCExpbmtHdWlkGAEgASgJ",
            "EhQKDFBvcnRJbnN0YW5jZRgCIAEoCRIUCgxQb3J0RGF0YUluZm8YAyABKAkS",
            "EAoITWVzc2FnZUlEGAQgASgJEhQKDFBhcmFtYW5ldGVyWBgFIAEoCRIUCgxQ",
            "YXJhbWFuZXRlcll",
            "YGAYgASgJEg8KB1BhcmFtZUEYByABKAkSDwoHUGFyYW1lQhgIIAEoCRIPCgdQ",
            "YXJhbWVDGAkgASgJEhYKDlBhcmFtYW1ldGVyTWFnaWMYCiABKAkSHAoUUGFy",
            "YW1ldGVyUmVzZXJ2ZWQxGAsgASgJIh4KEE9wZXJhdGVQb3J0UmVxEgoKAk9Q",
            "GAEgASgJIukBChJTZXRQYXJhbWV0ZXJQcm9SZXQSEAoIU2V0UmVzdWx0GAEg",
            "ASgFEhEKCVJlc3BSdWxlWDEYAiABKAUSEQoJUmVzcFJ1bGVYMhgDIAEoBRIR",
            "CglSZXNwUnVsZVkxGAQgASgFEhEKCVJlc3BSdWxlWTIYBSABKAUSEQoJUmVz",
            "cFJ1bGVBGAYgASgFEhEKCVJlc3BSdWxlQhgHIAEoBRIRCglSZXNwUnVsZUMY",
            "CCABKAUSGAoQUmVzcFJ1bGVNYWdpY251bRgKIAEoBRIZChFSZXNwUnVsZVJl",
            "c2VydmVkGAsgASgFIiEKE09wZXJhdGVQb3J0UmVzcG9uc2USCgoCT1AYASAB",
            "KAUiQgoYUmVhZFBhcmFtZXRlclByb1Jlc3BvbnNlEhAKCFJlYWRSZXN1bHQY",
            "ASABKAUSEAoIUGFyYW1SZWFkGAIgASgFIiIKFFdyaXRlUGFyYW1lUHJvUmVz",
            "cG9uc2USCgoCT1AYASABKAUiFAoSUmVkYW5kYW1vbml6ZVJlcXVlc3QiGAoW",
            "UmVkYW5kYW9uemllUmVzcG9uc2VkGmYKFFJlZGFuZGFvbnppZVJlc3BvbnNl",
            "b3JyELACISIeChBTZXRDbGllbnRJUFJlc3BvbnNlEgoKAk9QGAEgASgFIsMB",
            "ChdHZXRBbGxQYXJhbWV0ZXJzUmVzcG9uc2USEwoLUGFyYW1Db3VudEEYASAB",
            "KAUSEwoLUGFyYW1Db3VudEIYAiABKAUSEwoLUGFyYW1Db3VudEMYAyABKAUS",
            "IgoaUGFyYW1ldGVyKFgpUmVzZXJ2ZWQxOER3b3JkcxgEIAEoDBIPCgdQYXJh",
            "bUE4GAUgASgMEg8KB1BhcmFtQjgYBiABKAwSDwoHUGFyYW1DOBgHIAEoDCI6",
            "Ch9SZWFkQ2xpZW50SVBDb25maWd1cmF0aW9uUmVxdWVzdBIXCg9DbGllbnRD",
            "b25maWdCeXRlGAEgASgMIkcKIFJlYWRDbGllbnRJUENvbmZpZ3VyYXRpb25S",
            "ZXNwb25zZRIXCg9DbGllbnRDb25maWdCeXRlGAEgASgMIrQNChN3cml0ZVBv",
            "cnRJbmZvTWVzc2FnZRIWCg5Qb3J0SW5zdGFuY2VMZW4YASABKAUSEAoIUG9y",
            "dE5hbWUYAiABKAwSFAoMUG9ydERhdGFJbmZvGAMgASgJEhYKDk1heGltdW1f",
            "UG9ydE51bRgEIAEoBRIVCg1TZWdtZW50Q291bnQYBSABKAUSEQoJUmVzZXJ2",
            "ZWQxGAYgASgFEhUKDU1heGltdW1TbG90TnVtGAcgASgFEhcKD1NsYXZlU2Vy",
            "aWFsTnVtGAggASgFEhcKD01hc3RlclNlcmlhbE51bRgJIAEoBRIXCg9TaWxl",
            "bmNlSW50ZXJ2YWwYCiABKAUSFAoMUG9ydElzTWFzdGVyGAsgASgFEhoKElNs",
            "YXZlU2VyaWFsSW50ZXJ2YWwYDCABKAUSGwoTSW5mb19NYXN0ZXJEZXZpY2VO",
            "dW0YDSABKAUSGAoQTWVzc2FnZVJlY3ZEZWxheRgOIAEoBRIoCCABKAcSHAoU",
            "UGFyYW1ldGVyUmVzZXJ2ZWQxNER3b3JkcxgUIAEoDBIQCghQYXJhbXNFTEEY",
            "FSABKAwSEAoIUGFyYW1zRUxCGBYgASgMEhAKCFBhcmFtc0VMQxgXIAEoDBIc",
            "ChRQYXJhbWV0ZXJSZXNlcnZlZDFFMxgYIAEoDBIbChNQYXJhbWV0ZXJSZXNl",
            "cnZlZDJFMxgZIAEoBRIdChVJbmZvX1F1ZXVlQXZhaWxhYmxlU2l6ZRgaIAEo",
            "BRIfChdJbmZvX1F1ZXVlTGVzc1Rocmtob2xkVmFsGBsgASgFEh8KF0luZm9f",
            "UXVldWVHcmVhdFRocmtob2xkVmFsGBwgASgFEhAKCFByaW9yaXR5GB0gASgF",
            "EhwKFFBhcmFtZXRlclJlc2VydmVkMUYxGB4gASgFEhsKE1BhcmFtZXRlclJl",
            "c2VydmUyRjEYHyABKAUSFwoPQ3lhbkNsaWVudElQTnVtGCAgASgFEhoKElNh",
            "dmVDb25maWdUb0ZsYXNoGCEgASgFEiwKKUNsaWVudEJheW9uZXROZXR3b3Jr",
            "UGFyYW1ldGVyX0NsaWVudElQaDAYIiABKAUSLAooQ2xpZW50QmF5b25ldE5l",
            "dHdvcmtQYXJhbWV0ZXJfQ2xpZW50SVBoMRgjIAEoBRIsCihDbGllbnRCYXlv",
            "bmV0TmV0d29ya1BhcmFtZXRlcl9DbGllbnRJUGgyGCQgASgFEiwKKENsaWVu",
            "dEJheW9uZXROZXR3b3JrUGFyYW1ldGVyX0NsaWVudElQaDMYJSABKAUSLAoo",
            "Q2xpZW50QmF5b25ldE5ldHdvcmtQYXJhbWV0ZXJfU2VydmVySVBoMBgmIAEo",
            "BRIsCihDbGllbnRCYXlvbmV0TmV0d29ya1BhcmFtZXRlcl9TZXJ2ZXJJUGgx",
            "GCcgASgFEiwKKENsaWVudEJheW9uZXROZXR3b3JrUGFyYW1ldGVyX1NlcnZl",
            "cklQaDIYKCABKAUSLAooQ2xpZW50QmF5b25ldE5ldHdvcmtQYXJhbWV0ZXJf",
            "U2VydmVySVBoMxgpIAEoBRIsCihDbGllbnRCYXlvbmV0TmV0d29ya1BhcmFt",
            "ZXRlcl9DbGllbnRTbmgwGCogASgFEiwKKENsaWVudEJheW9uZXROZXR3b3Jr",
            "UGFyYW1ldGVyX0NsaWVudFNuaDEYKyABKAUSLAooQ2xpZW50QmF5b25ldE5l",
            "dHdvcmtQYXJhbWV0ZXJfQ2xpZW50U25oMhgsIAEoBRIsCihDbGllbnRCYXlv",
            "bmV0TmV0d29ya1BhcmFtZXRlcl9DbGllbnRTbmgzGC0gASgFEiwKKENsaWVu",
            "dEJheW9uZXROZXR3b3JrUGFyYW1ldGVyX1NlcnZlclNuaDAYLiABKAUSLAoo",
            "Q2xpZW50QmF5b25ldE5ldHdvcmtQYXJhbWV0ZXJfU2VydmVyU25oMRgvIAEo",
            "BRIsCihDbGllbnRCYXlvbmV0TmV0d29ya1BhcmFtZXRlcl9TZXJ2ZXJTbmgy",
            "GDAgASgFEiwKKENsaWVudEJheW9uZXROZXR3b3JrUGFyYW1ldGVyX1NlcnZl",
            "clNuaDMYMSABKAUSIQoZTW9uaXRvckNvbm5lY3RlZE1vZHVsZU51bRgyIAEo",
            "BRIoCCABKAcSHAoUUGFyYW1ldGVyUmVzZXJ2ZWQyNER3b3JkcxgzIAEoDBIa",
            "ChJWUE5DbGllbnRfQ3VycmVudElQGDQgASgFEhwKFFZQTkNsaWVudF9Qcm90",
            "b2NvbFR5cGUYNSABKAUSIgoaVlBOQ2xpZW50X05vcm1hbERhdGFQb3J0TnVt",
            "GDYgASgFEiUKHVZQTkNsaWVudF9IZWFydGJlYXREYXRhUG9ydE51bRg3IAEo",
            "BRIZChFDbGllbnRSZXNldFJlY29yZHMYOCABKAUSJAocU2VydmVyX05vcm1h",
            "bENvbm5lY3Rpb25jaGFubmVsGDkgASgFEicKH1NlcnZlcl9VbmRlZmluZUNv",
            "bm5lY3Rpb25jaGFubmVsGDogASgFEg8KB0NvbW1fQ0ZHGDsgASgLMh4uSG1p",
            "LkxpbmsuUHJvdG9CdWZVbml0cy5Db21tQ0ZHEjgKEEFsYXJtVGhyZXNob2xk",
            "Q0ZHGDwgASgLMh4uSG1pLkxpbmsuUHJvdG9CdWZVbml0cy5Db21tQ0ZHEhYK",
            "DkFsYXJtVGhyZXNob2xkGD0gASgGIoEBCgtDb21tQ0ZHQ2FsbBIRCglDT05T",
            "X1RJTUUYASABKAgSFgoOTkVWQUxfVkFMVUVfTUQYAiABKAgSFwoPTk9EX1ZB",
            "TFVFX1RJTUUYAyABKAgSFwoPRVJSX1ZBTFVFX1RJTUWO+AcSEwoOU0VORF9Q",
            "UkVTRVJWRRC2gCojChBDb21tQ0ZHVHJhbnNQYXJhbRIPCgtSRUdfU0VMN1ZG",
            "OBEKIrMUCgpDb21tQ0ZHX3QSFgoOQUxBUk1fRU5BQkxFX0DYNxABEhUKCk5P",
            "RFNfU0VMX0BgEgEqEhkKDkFMQVJNX0xPV19WQUxVRUDYVxACEhoKD0FMQVJN",
            "X0xPV19WQUxVRTH0VxADEhoKD0FMQVJNX0xPV19WQUxVRTLQVxAEEhoKD0FM",
            "QVJNX0xPV19WQUxVRTOsVhAFEhsKEEFMQVJNX0xPV19WQUxVRTRM0FYQBhIb",
            "ChBBTEFSTV9MT1dfVkFMVUU1F1YQBxIVCgxEWF9FUFNfQ1VSUkVOVEDsVhAI",
            "EhQKDFBHYWluX0RYX2VjXzCEVxAJEhQKDFBHYWluX0RYX2VjXzH4VhAKEhQK",
            "DFBHYWluX0RYX2VjXzLMVxALEhQKDFBHYWluX0RYX2VjXzOgVxAMEhUKDUlH",
            "YWluX0RYX2VjXzC05xANEhUKDUlHYWluX0RYX2VjXzH85xAOEhUKDUlHYWlu",
            "X0RYX2VjXzLE5xAPEhUKDUlHYWluX0RYX2VjXzO45xAQEhYKDkJyZWFrX1Na",
            "X0VDXzCw7xAREhYKDkJyZWFrX1NLX0VDXzEo7xASEhoKE09ic0dhaW5fUFNL",
            "X0VDXzD46xATEhoKE09ic0dhaW5fUFNLX0VDXzHs6xAUEhoKE09ic0dhaW5f",
            "UFNLX0VDXzK46xAVEhoKE009ic0dhaW5fUFNLX0VDXzOk6xAWEhwKFU1P",
            "X01heExpbWl0X1BTS19FQ18w2NoBEBcSHAoVTU9fTWF4TGltaXRfUFNLX0VD",
            "XzHY2gEQGBIcChVNT19NYXhMaW1pdF9QU0tfRUNfMtjaARAZEhwKFU1PX01h",
            "eExpbWl0X1BTS19FQ18z2NoBEBoSHQoSUHJvdGVjdF9EaXZ0X0VDXzD0xAEQ",
            "GxIdChJQcm90ZWN0X0RpdnRfRUNfMdDBARAcEh0KElByb3RlY3RfRGl2dF9F",
            "Q18y0MEBEB0SHQoSUHJvdGVjdF9EaXZ0X0VDXzPowQEQHhIVCg9SU2VuZF9C",
            "b3RoSW1wZWQQwJYBEh8KGlVETE1JX1RpbWVTeW5jX1N0cnVjdEhlYWQxAA==",
            ""));
      // FromGeneratedCode parses the bytes, resolves them against the dependency descriptors (the
      // empty array means none), and binds each message type to the GeneratedClrTypeInfo at the
      // same position. The first null says there are no file-level enums. In each entry, the name
      // array maps fields in order to C# properties, and the three nulls mean no oneofs, nested
      // enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.VPNTransmission), global::Hmi.Link.ProtoBufUnits.VPNTransmission.Parser, new[]{ "Gateway", "NetMask", "SegmentPart1", "LocalPortName", "LocalSerialPort", "RemotePortName", "RemoteSerialPort", "SegmentPart2" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.SerialPortParamter), global::Hmi.Link.ProtoBufUnits.SerialPortParamter.Parser, new[]{ "C8", "Parit" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.WriteTransMissionSetResponse), global::Hmi.Link.ProtoBufUnits.WriteTransMissionSetResponse.Parser, new[]{ "GateWayIP", "SerialPort" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.ReadTransMissionSetReq), global::Hmi.Link.ProtoBufUnits.ReadTransMissionSetReq.Parser, new[]{ "GateWayIP" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.StartServerReq), global::Hmi.Link.ProtoBufUnits.StartServerReq.Parser, new[]{ "GateWayIP", "NetMask" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.StartServerResponse), global::Hmi.Link.ProtoBufUnits.StartServerResponse.Parser, new[]{ "Guid", "Ips" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.GetRemotePortMessageReq), global::Hmi.Link.ProtoBufUnits.GetRemotePortMessageReq.Parser, new[]{ "Guid" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.GetRemotePortMessageResponse), global::Hmi.Link.ProtoBufUnits.GetRemotePortMessageResponse.Parser, new[]{ "CoreIDs" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.PortMessage), global::Hmi.Link.ProtoBufUnits.PortMessage.Parser, new[]{ "Name", "Num" }, null, null, null)
          }));
    }
    #endregion

  }
    #region Messages

    /// <summary>
    /// Protobuf message with string fields 1 to 4, 6 and 8 and SerialPortParamter messages in
    /// fields 5 and 7. Its descriptor is entry 0 of TransmissionSetReflection's message types.
    /// </summary>
    public sealed class VPNTransmission : pb::IMessage<VPNTransmission> {
      /// <summary>
      /// Creates an empty VPNTransmission for each parse and fills it through the stream overload
      /// of MergeFrom.
      /// </summary>
      private static readonly pb::MessageParser<VPNTransmission> _parser = new pb::MessageParser<VPNTransmission>(() => new VPNTransmission());
      /// <summary>
      /// Stays null until unrecognized data is read or merged in. Every use checks for null first.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<VPNTransmission> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Index 0 ties this class to the first message type in the embedded descriptor. Reordering
        // either the GeneratedClrTypeInfo list or the descriptor's messages would give this class
        // another message's descriptor.
        get { return global::Hmi.Link.ProtoBufUnits.TransmissionSetReflection.Descriptor.MessageTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public VPNTransmission() {
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public VPNTransmission(VPNTransmission other) : this() {
        gateway_ = other.gateway_;
        netMask_ = other.netMask_;
        segmentPart1_ = other.segmentPart1_;
        localPortName_ = other.localPortName_;
        // Nested messages are cloned rather than shared, so changing LocalSerialPort on the copy
        // leaves the original unchanged. Null stays null. Strings are immutable, so they are
        // copied by reference.
        localSerialPort_ = other.localSerialPort_ != null ? other.localSerialPort_.Clone() : null;
        remotePortName_ = other.remotePortName_;
        remoteSerialPort_ = other.remoteSerialPort_ != null ? other.remoteSerialPort_.Clone() : null;
        segmentPart2_ = other.segmentPart2_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      /// <summary>
      /// Deep copy through the copy constructor. Nested messages and unknown fields are duplicated,
      /// so later changes to either object do not reach the other.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public VPNTransmission Clone() {
        return new VPNTransmission(this);
      }

      /// <summary>Field number for the "Gateway" field.</summary>
      public const int GatewayFieldNumber = 1;
      /// <summary>
      /// Defaults to "", the protobuf default for strings, which WriteTo treats as absent.
      /// </summary>
      private string gateway_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string Gateway {
        get { return gateway_; }
        set {
        // CheckNotNull throws ArgumentNullException for null, so string fields never hold null and
        // the Length tests in WriteTo, CalculateSize and GetHashCode cannot throw on them.
        gateway_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
      }

      /// <summary>Field number for the "NetMask" field.</summary>
      public const int NetMaskFieldNumber = 2;
      private string netMask_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string NetMask {
        get { return netMask_; }
        set {
        netMask_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
      }

      /// <summary>Field number for the "SegmentPart1" field.</summary>
      public const int SegmentPart1FieldNumber = 3;
      private string segmentPart1_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string SegmentPart1 {
        get { return segmentPart1_; }
        set {
        segmentPart1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
      }

      /// <summary>Field number for the "LocalPortName" field.</summary>
      public const int LocalPortNameFieldNumber = 4;
      private string localPortName_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string LocalPortName {
        get { return localPortName_; }
        set {
        localPortName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
      }

      /// <summary>Field number for the "LocalSerialPort" field.</summary>
      public const int LocalSerialPortFieldNumber = 5;
      /// <summary>
      /// Null means the field is absent. Unlike the string fields, it has no default instance.
      /// </summary>
      private global::Hmi.Link.ProtoBufUnits.SerialPortParamter localSerialPort_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Hmi.Link.ProtoBufUnits.SerialPortParamter LocalSerialPort {
        get { return localSerialPort_; }
        set {
        // There is no null check here. Assigning null removes the field from serialization,
        // equality and hashing.
        localSerialPort_ = value;
      }
      }

      /// <summary>Field number for the "RemotePortName" field.</summary>
      public const int RemotePortNameFieldNumber = 6;
      private string remotePortName_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string RemotePortName {
        get { return remotePortName_; }
        set {
        remotePortName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
      }

      /// <summary>Field number for the "RemoteSerialPort" field.</summary>
      public const int RemoteSerialPortFieldNumber = 7;
      private global::Hmi.Link.ProtoBufUnits.SerialPortParamter remoteSerialPort_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Hmi.Link.ProtoBufUnits.SerialPortParamter RemoteSerialPort {
        get { return remoteSerialPort_; }
        set {
        remoteSerialPort_ = value;
      }
      }

      /// <summary>Field number for the "SegmentPart2" field.</summary>
      public const int SegmentPart2FieldNumber = 8;
      private string segmentPart2_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string SegmentPart2 {
        get { return segmentPart2_; }
        set {
          segmentPart2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as VPNTransmission);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(VPNTransmission other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (Gateway != other.Gateway) return false;
        if (NetMask != other.NetMask) return false;
        if (SegmentPart1 != other.SegmentPart1) return false;
        if (LocalPortName != other.LocalPortName) return false;
        // object.Equals handles null on either side. Two nulls match, and null against non-null
        // does not. Otherwise the nested message's own Equals compares the contents.
        if (!object.Equals(LocalSerialPort, other.LocalSerialPort)) return false;
        if (RemotePortName != other.RemotePortName) return false;
        if (!object.Equals(RemoteSerialPort, other.RemoteSerialPort)) return false;
        if (SegmentPart2 != other.SegmentPart2) return false;
        // Unknown fields count too, so messages that differ only in unrecognized data are unequal.
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        // Seeds the hash with 1 and XORs in the hash of each set field. Empty strings and null
        // nested messages are skipped, matching how Equals and the wire format treat them as
        // absent.
        int hash = 1;
        if (Gateway.Length != 0) hash ^= Gateway.GetHashCode();
        if (NetMask.Length != 0) hash ^= NetMask.GetHashCode();
        if (SegmentPart1.Length != 0) hash ^= SegmentPart1.GetHashCode();
        if (LocalPortName.Length != 0) hash ^= LocalPortName.GetHashCode();
        if (localSerialPort_ != null) hash ^= LocalSerialPort.GetHashCode();
        if (RemotePortName.Length != 0) hash ^= RemotePortName.GetHashCode();
        if (remoteSerialPort_ != null) hash ^= RemoteSerialPort.GetHashCode();
        if (SegmentPart2.Length != 0) hash ^= SegmentPart2.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override string ToString() {
        // Formats the message as JSON text for diagnostics, using the descriptor from entry 0.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      /// <summary>
      /// Writes the fields in ascending field-number order, then any unknown fields.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void WriteTo(pb::CodedOutputStream output) {
        if (Gateway.Length != 0) {
          // Tag = (field number << 3) | wire type 2 (length-delimited). For Gateway that is (1 <<
          // 3) | 2 = 10, and each later field adds 8, up to 66 for field 8.
          output.WriteRawTag(10);
          output.WriteString(Gateway);
        }
        if (NetMask.Length != 0) {
          output.WriteRawTag(18);
          output.WriteString(NetMask);
        }
        if (SegmentPart1.Length != 0) {
          output.WriteRawTag(26);
          output.WriteString(SegmentPart1);
        }
        if (LocalPortName.Length != 0) {
          output.WriteRawTag(34);
          output.WriteString(LocalPortName);
        }
        // The nested message is written whenever the reference is non-null, even if all its fields
        // are empty. Such a message becomes tag 42 followed by length 0, which is two bytes.
        if (localSerialPort_ != null) {
          output.WriteRawTag(42);
          // WriteMessage writes the nested message's byte length first, then its fields.
          output.WriteMessage(LocalSerialPort);
        }
        if (RemotePortName.Length != 0) {
          output.WriteRawTag(50);
          output.WriteString(RemotePortName);
        }
        if (remoteSerialPort_ != null) {
          output.WriteRawTag(58);
          output.WriteMessage(RemoteSerialPort);
        }
        if (SegmentPart2.Length != 0) {
          output.WriteRawTag(66);
          output.WriteString(SegmentPart2);
        }
        // Unknown fields go last, after the known fields, whatever their field numbers.
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      /// <summary>
      /// Must return exactly the number of bytes WriteTo produces, so its conditions mirror
      /// WriteTo's one for one.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        int size = 0;
        // Adds one byte for the tag (every tag here is below 128, so one varint byte) plus the
        // string's length prefix and UTF-8 bytes. For Gateway "abcd" this gives 1 + 1 + 4 = 6.
        if (Gateway.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Gateway);
        }
        if (NetMask.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(NetMask);
        }
        if (SegmentPart1.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(SegmentPart1);
        }
        if (LocalPortName.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(LocalPortName);
        }
        if (localSerialPort_ != null) {
          // ComputeMessageSize is the nested message's own size plus the varint length prefix in
          // front of it.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(LocalSerialPort);
        }
        if (RemotePortName.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(RemotePortName);
        }
        if (remoteSerialPort_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemoteSerialPort);
        }
        if (SegmentPart2.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(SegmentPart2);
        }
        // Includes the unknown fields so the total matches what WriteTo writes.
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      /// <summary>
      /// Merges field by field, and the other message's set values win. A null argument is ignored.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(VPNTransmission other) {
        if (other == null) {
          return;
        }
        // An empty string counts as unset, so it never overwrites a value already held here.
        if (other.Gateway.Length != 0) {
          Gateway = other.Gateway;
        }
        if (other.NetMask.Length != 0) {
          NetMask = other.NetMask;
        }
        if (other.SegmentPart1.Length != 0) {
          SegmentPart1 = other.SegmentPart1;
        }
        if (other.LocalPortName.Length != 0) {
          LocalPortName = other.LocalPortName;
        }
        // A nested message is merged rather than replaced. An empty instance is created when this
        // side has none, and the other's nested message is then merged into it.
        if (other.localSerialPort_ != null) {
          if (localSerialPort_ == null) {
            localSerialPort_ = new global::Hmi.Link.ProtoBufUnits.SerialPortParamter();
          }
          LocalSerialPort.MergeFrom(other.LocalSerialPort);
        }
        if (other.RemotePortName.Length != 0) {
          RemotePortName = other.RemotePortName;
        }
        if (other.remoteSerialPort_ != null) {
          if (remoteSerialPort_ == null) {
            remoteSerialPort_ = new global::Hmi.Link.ProtoBufUnits.SerialPortParamter();
          }
          RemoteSerialPort.MergeFrom(other.RemoteSerialPort);
        }
        if (other.SegmentPart2.Length != 0) {
          SegmentPart2 = other.SegmentPart2;
        }
        // Adds the other message's unknown fields to this message's own set.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      /// <summary>
      /// Reads tag-value pairs until ReadTag returns 0 at the end of the input. A string field seen
      /// more than once keeps the last value.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              // Unmatched tags are stored in _unknownFields so WriteTo can emit them again. This
              // includes a known field number that arrives with an unexpected wire type.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
              break;
            // The switch matches full tags, wire type included. Only tag 10 reaches Gateway, and
            // field 1 arriving with any other wire type falls to default.
            case 10: {
              Gateway = input.ReadString();
              break;
            }
            case 18: {
              NetMask = input.ReadString();
              break;
            }
            case 26: {
              SegmentPart1 = input.ReadString();
              break;
            }
            case 34: {
              LocalPortName = input.ReadString();
              break;
            }
            case 42: {
              // A repeated field 5 merges into the existing instance instead of replacing it, as
              // protobuf requires for embedded messages.
              if (localSerialPort_ == null) {
                localSerialPort_ = new global::Hmi.Link.ProtoBufUnits.SerialPortParamter();
              }
              // ReadMessage reads the length prefix and limits the nested parse to that many
              // bytes.
              input.ReadMessage(localSerialPort_);
              break;
            }
            case 50: {
              RemotePortName = input.ReadString();
              break;
            }
            case 58: {
              if (remoteSerialPort_ == null) {
                remoteSerialPort_ = new global::Hmi.Link.ProtoBufUnits.SerialPortParamter();
              }
              input.ReadMessage(remoteSerialPort_);
              break;
            }
            // Tag 66 is (8 << 3) | 2, length-delimited field 8.
            case 66: {
              SegmentPart2 = input.ReadString();
              break;
            }
          }
        }
      }
  }

  #endregion


}

#endregion Designer generated code
