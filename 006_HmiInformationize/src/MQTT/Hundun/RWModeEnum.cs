namespace Hmi.Informationize.MQTT.Hundun
{
    /// <summary>
    /// 读写模式枚举
    /// </summary>
    public enum RWModeEnum
    {
        /// <summary>
        /// RW (3) equals R | W in bits, and 0 is not a mode.
        /// </summary>
        R =1 ,// 只读
        W = 2 ,//只写
        RW = 3 // 读写
    }



}
