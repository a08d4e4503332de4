namespace Hmi.Link.ProtoBufUnits {

  /// <summary>
  /// An enum of VNCSetReflection; its values stand only in the descriptor, so none is named here.
  /// </summary>
  public enum RemoteLinkStateEnum {
  }

}
