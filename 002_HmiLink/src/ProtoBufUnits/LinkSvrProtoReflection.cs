using pbr = global::Google.Protobuf.Reflection;
namespace Hmi.Link.ProtoBufUnits {

  /// <summary>
  /// Holder of the file descriptor of LinkSvrProto.proto. The first commit has no descriptor data for
  /// it, so Descriptor stays null and what needs a descriptor fails; serialization does not use it.
  /// </summary>
  public static class LinkSvrProtoReflection {
    public static pbr::FileDescriptor Descriptor {
      get { return null; }
    }
  }
}
