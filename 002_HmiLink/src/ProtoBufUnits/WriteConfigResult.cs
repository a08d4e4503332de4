namespace Hmi.Link.ProtoBufUnits {

  /// <summary>
  /// An enum of NetSetReflection; its values stand only in the descriptor, so none is named here.
  /// </summary>
  public enum WriteConfigResult {
  }

}
