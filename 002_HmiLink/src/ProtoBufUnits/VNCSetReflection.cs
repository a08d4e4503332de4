/*
 * Builds, once, the protocol buffer file descriptor from which the message classes read their
 * Descriptor by index. A static constructor decodes an embedded base64 block into descriptor bytes
 * and passes them, with no dependency files, to FileDescriptor.FromGeneratedCode. Along with the
 * bytes it passes the CLR enum types and, for each listed message class, its parser and property
 * names. The first access to Descriptor triggers this setup, so it finishes before any message
 * class can return its MessageTypes entry.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Hmi.Link.ProtoBufUnits {

  /// <summary>Holder for reflection information generated from VNCSetInfos.proto</summary>
  public static class VNCSetReflection {

    #region Descriptor
    /// <summary>File descriptor for VNCSetInfos.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor and afterwards only read through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first access to any member of this class; if decoding or building
    /// throws, the runtime wraps the error in a TypeInitializationException and the class stays
    /// unusable from then on.
    /// </summary>
    static VNCSetReflection() {
      // String.Concat joins the pieces into one base64 string first, so the pieces must stay in
      // order and unchanged; Convert.FromBase64String throws FormatException on an invalid
      // character or length.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBWTkNTZXRJbmZvcy5wcm90bxIWSG1pLkxpbmsuUHJvdG9CdWZVbml0cyKs",
            "AQobUkZCU2VydmVyQ29uZmlnVXBkYXRlSW5mb1Jlc3ASFAoMc3RhcnRfc2Vy",
            "dmVyGAFlaBISCgpyYXdfcmZiX3czMhgCZWhoEhQKDHJhd19yZmJfaDMyMBgD",
            "ZWhoEhYKDnNoYXJlZF9mbGFnX3cyGAFlaGgSFgoOc2hhcmVkX2ZsYWdfaDIY",
            "AmVoaBIWCg5zaGFyZWRfZmxhZ19pcDN3GAJlaGgSFgoOc2hhcmVkX2ZsYWdf",
            "aXA0aBgDZWhoErcBChpXcml0ZVZOQ29uZmlnUmVzcG9uc2VUb0xpbmsSSwoQ",
            "c2VydmVyQ29uZmlnSW5mbxgBIAEoCzIxLkhtaS5MaW5rLlByb3RvQnVmVW5p",
            "dHMuUkZCU2VydmVyQ29uZmlnVXBkYXRlSW5mb1Jlc3MSUQoUd3JpdGVDb25m",
            "aWdSZXNwQ29kZUluZm8YAiABKAsyMy5IbWkuTGluay5Qcm90b0J1ZlVuaXRz",
            "LldyaXRlVkNPbmZpZ1Jlc3BDb2RlRGF0YSK2AQoZUkZCU2VydmVyQ29uZmln",
            "VXBkYXRlRGF0YRIUCgxzdGFydF9zZXJ2ZXIYAWVoaBISCgpyYXdfcmZiX3cy",
            "GAFlaGgSEgoKcmF3X3JmYl9oMhgCZWhoEhYKDnNoYXJlZF9mbGFnX2lwNHcY",
            "AWVoaBIWCg5zaGFyZWRfZmxhZ19pcDRoGAJlaGgSFAoMc2hhcmVkX2ZsYWdf",
            "dxgBZWhoEhQKDHNoYXJlZF9mbGFnX2gYAmVoaCKuAQobUkZCU2VydmVyQ29u",
            "ZmlnVXBkYXRlSW5mb1JlcRItChVvbGRfUkZCQ29uZmlnVXBkYXRlSW5mbxgB",
            "IAEoCzIOLlJGQkNvbmZpZ0luZm8SLQoVbmV3X1JGQkNvbmZpZ1VwZGF0ZUlu",
            "Zm8YAiABKAsyDi5SRkJDb25maWdJbmZvEikKE3NlcnZlckxhdW5jaGVySW5m",
            "b1JlcRgDIAEoCzIMLkxhdW5jaGVySW5mbyI+ChNSRkJDb25maWdVcGRhdGVJ",
            "bmZvUmVzEhcKD3Jmd19jb25maWdfcmVzdWx0GAFlEgoKAmVyckNvZGUYAiAB",
            "KA0iQgoVV3JpdGVWQ09uZmlnUmVzcENvZGVEYXRhEhcKD1Jmd19jb25maWdf",
            "cmVzdWx0GAFlEgoKAmVyckNvZGUYAiABKA0iOQoSU3RhcnRTZXJ2ZXJSZXNw",
            "b25zZRITCgtTdGFydFJlc3VsdBgBIAEoCBIPCgdNZXNzYWdlGAIgASgJIsMB",
            "ChNSZW1vdGVMaW5rQ29uZmlnUmVxEkoKDkdldFBvcnRzVHlwZUluZm8YASAB",
            "KA4yMi5IbWkuTGluay5Qcm90b0J1ZlVuaXRzLkdldFJlbW90ZVBvcnRUeXBl",
            "RW51bRJNChVyZXF1ZXN0U2VydmVyTGF1bmNoZXIYAiABKA4yLi5IbWkuTGlu",
            "ay5Qcm90b0J1ZlVuaXRzLlNlcnZlckxhdW5jaEVudW0SHQoVcmVxdWVzdFNl",
            "cnZlckxhdW5jaGVyGAIgASgJIloKGlJGQlNlcnZlckNvbmZpZ1VwZGF0ZUtl",
            "eVZhbBISCgpkYXRhX3R5cGUYASABKAkSEQoJZGF0YV9maWVsGAIgASgJEhUK",
            "DWVuZGlhbl90eVRvUlZEGAMgASgJIkwKHlJGQlNlcnZlckNvbmZpZ1VwZGF0",
            "ZUtleVZhbFJlc3ASEwoLZXJyb3JfY291bnQYASABKAUSEwoLc3VjY2Vzc19j",
            "b3VudBgCIAEoBSKCAQoZUkZCQ29uZmlnVXBkYXRlSW5mb1JlcUE0UFJCNBJb",
            "ChpyZndTZXJ2ZXJDb25maWdVcGRhdGVLZXlWYWwYASADKAsyNy5IbWkuTGlu",
            "ay5Qcm90b0J1ZlVuaXRzLlJGQlNlcnZlckNvbmZpZ1VwZGF0ZUtleVZhbCJ7",
            "ChlSZW1vdGVMaW5rQ29uZmlnUmVzcHNUb0xpbmsSXgoaUkZCU2VydmVyQ29u",
            "ZmlnVXBkYXRlSW5mb1JlcxgBIAEoCzI6LkhtaS5MaW5rLlByb3RvQnVmVW5p",
            "dHMuUkZCU2VydmVyQ29uZmlnVXBkYXRlS2V5VmFsUmVzIn0KHFJGQlNlcnZl",
            "JlckNvbmZpZ1VwZGF0ZUtleVZhbFJlcxITCgtkYXRhX3R5cGVzGAEgAygJEhEK",
            "CWRhdGFfZmllbBgCIAMoCRINCgVzdGF0ZRgDIAEoBRITCgtlcnJvckNvZGVz",
            "GAQgAygFIk4KFVNlcnZlckxhdW5jaGVyUmVxSW5mbxIZChFyZXF1ZXN0TGF1",
            "bmNoZXJJcBgBIAEoCRIXCg9yZXF1ZXN0TGF1bmNoZXIYAiABKAki8wMKF1Jl",
            "bW90ZUxpbmtDb25maWdSZXFUb0hNSRJdChpSRkJTZXJ2ZXJDb25maWdVcGRh",
            "dGVLZXlWYWwYASADKAsyOS5IbWkuTGluay5Qcm90b0J1ZlVuaXRzLlJGQlNl",
            "cnZlckNvbmZpZ1VwZGF0ZUluZm8SNgoSVkNTZXJ2ZXJMYXVuY2hJbmZvGAIg",
            "ASgLMhouSG1pLkxpbmsuU3RhcnRQb3J0TWVzc2FnZRI5ChJSZW1vdGVDb250",
            "cm9sSW5mbxgDIAEoCzIdLkhtaS5MaW5rLlJlbW90ZUNvbnRyb2xJbmZvUmVx",
            "EkgKD0dldFBvcnRzVHlwZUluZm8YBCABKA4yLy5IbWkuTGluay5Qcm90b0J1",
            "ZlVuaXRzLkdldFJlbW90ZVBvcnRUeXBlRW51bRJsChhhdXRob3JpemF0aW9u",
            "X3F1ZXJ5SW5mb1Jlc3AYBSABKAsyKi5IbWkuTGluay5Qcm90b0J1ZlVuaXRz",
            "LlBlcm1pc3Npb25RdWVyeUluZm9SZXBsGjYKFlNlcnZlckNvbmZpZ1VwZGF0",
            "ZUluZm8SDwoHZGF0YV90eRgBIAEoCRIMCgRkYXRhGAIgASokChZHZXRSZW1v",
            "dGVQb3J0VHlwZUVudW0SCgoGU3NoUG9ydBAAKtQBChFTZXJ2ZXJMYXVuY2hF",
            "bnVtEhAKDHZNU1RfZ2V0UG9ydBABEhEKDXBoeXNlYl9nZXRQb3J0EAISEwoP",
            "dnNvY2tldF9nZXRQb3J0EAMSDwoLaG1pU29ja0dldFAQBBIXChN2Y19zb2Nr",
            "ZXRfZ2V0X3BvcnQQBRIUChBwZzVfc29ja2V0X2dldFAQBhITCg9WTkNfU09D",
            "S0VUX05FV1AQBxIUChBQR1NfU09DS0VUX0dFVF9QEAgSFAoQUExDX1NPQ0tF",
            "VF9HRVRQEAlCE6oCEEhtaS5MaW5rLlByb3RvQnVmVW5pdHNiBnByb3RvMw=="));
      // The empty array means the descriptor is built without importing any other file descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Hmi.Link.ProtoBufUnits.GetRemotePortTypeEnum), typeof(global::Hmi.Link.ProtoBufUnits.ServerLaunchEnum), typeof(global::Hmi.Link.ProtoBufUnits.RemoteLinkStateEnum), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.VNCSetInfos), global::Hmi.Link.ProtoBufUnits.VNCSetInfos.Parser, new[]{ "DataTypes", "DataFiel", "State", "ErrorCodes" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.WriteVNCConfigResponse), global::Hmi.Link.ProtoBufUnits.WriteVNCConfigResponse.Parser, new[]{ "ServerConfigInfo", "WriteConfigRespCodeInfo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Hmi.Link.ProtoBufUnits.ReadVNCConfigReq), global::Hmi.Link.ProtoBufUnits.ReadVNCConfigReq.Parser, new[]{ "RFBServerConfigUpdateInfoReq" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
