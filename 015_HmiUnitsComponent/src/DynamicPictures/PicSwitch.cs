/*
 * Picture switch modes and orders. No values are set explicitly, so OneWay and Order are each
 * zero, the enum default.
 */
namespace Hmi.Units.Component.DynamicPictures
{
    /// <summary>
    /// 动态图片的切换方式：单程、往返
    /// </summary>
    public enum PicSwitchMode
    {
        OneWay,
        RoundTrip,
    }

    /// <summary>
    /// 动态图片的切换顺序：顺序、逆序、随机
    /// </summary>
    public enum PicSwitchSeq
    {
        Order,
        Reverse,
        Random,
    }
}
