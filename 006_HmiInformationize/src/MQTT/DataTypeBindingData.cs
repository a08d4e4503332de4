namespace Hmi.Informationize.MQTT
{
    /// <summary>
    /// 数据类型绑定实体
    /// </summary>
    public  class DataTypeBindingData
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public Hmi.Link.V2.Beans.DataTypeEnum DataType { get; set; }
    }
}
