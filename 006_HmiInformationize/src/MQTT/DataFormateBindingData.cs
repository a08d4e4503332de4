namespace Hmi.Informationize.MQTT
{
    /// <summary>
    /// 数据格式绑定实体
    /// </summary>
    public  class DataFormateBindingData
    {
        /// <summary>
        /// 用于文本显示
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// 数据格式
        /// </summary>
        public Hmi.Link.V2.Beans.DataFormateEnum DataFormate { get; set; }
    }
}
