namespace Hmi.Informationize.MQTT
{
    /// <summary>
    /// 触发条件绑定实体
    /// </summary>
    public  class TrigConditionBindingData
    {
        /// <summary>
        /// 用于文本显示
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// 触发条件
        /// </summary>
        public Hmi.Link.V2.Beans.TrigConditionEnum TrigCondition { get; set; }
    }
}
