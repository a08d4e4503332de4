using pbr = global::Google.Protobuf.Reflection;
namespace Hmi.Link.ProtoBufUnits.ProtocolCommonEnumeration {

  /// <summary>
  /// Holder of the file descriptor of PublishContentTypeEnum.proto, which the descriptors of other files import.
  /// The first commit has no descriptor data for it, so Descriptor stays null and what needs a
  /// descriptor fails; serialization does not use it.
  /// </summary>
  public static class PublishContentTypeEnumReflection {
    public static pbr::FileDescriptor Descriptor {
      get { return null; }
    }
  }
}
