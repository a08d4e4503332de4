namespace Hmi.Project.Modules
{
    /// <summary>
    /// 关联项目单元
    /// </summary>
    public class AssignPrjDev
    {

        /// <summary>
        /// 主键
        /// </summary> 
        public int ID { get; set; }
        /// <summary>
        /// 关联设备ID
        /// </summary> 
        public int DeviceId { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary> 
        public string DevName { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary> 
        public string DevType { get; set; }
        /// <summary>
        /// 端口号Id区别COM1
        /// </summary> 
        public string PortID { get; set; }
        /// <summary>
        /// 点表类型
        /// </summary> 
        public string PointStyle { get; set; }
        /// <summary>
        /// 设备号
        /// </summary> 
        public short StaNo { get; set; }
        /// <summary>
        /// 协议描述
        /// </summary> 
        public string ProtocolDesc { get; set; }
    }
}
