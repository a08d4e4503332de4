namespace Hmi.Informationize.MQTT
{
    /// <summary>
    /// 触发方式绑定实体
    /// </summary>
    public class TrigModeBindingData
    {
        /// <summary>
        /// 用于文本显示
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// 触发方式
        /// </summary>
        public Hmi.Link.V2.Beans.TrigModeEnum TrigMode { get; set; }

    }
}
