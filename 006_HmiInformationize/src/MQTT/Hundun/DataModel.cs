/*
 * Four plain holder classes each pair a human-readable display name with one enum value (data
 * type, data format, trigger mode or read/write mode). They hold no logic and share no state, so
 * each instance stands alone.
 */
using Hmi.Link.V2.Beans;

namespace Hmi.Informationize.MQTT.Hundun
{
    public class DataTypeBindingData
    {
        /// <summary>
        /// Unlike the other three classes, this name has no initializer, so it is null until set
        /// rather than empty.
        /// </summary>
        private string _DisplayName;
        /// <summary>
        /// 展示名称
        /// </summary>
        public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; } }
        /// <summary>
        /// Holds the enum's zero value until assigned.
        /// </summary>
        private DataTypeEnum _DataType;
        /// <summary>
        /// 数据类型
        /// </summary>
        public DataTypeEnum DataType { get { return _DataType; } set { _DataType = value; } }
    }

    public class DataFormateBindingData
    {
        /// <summary>
        /// Starts as an empty string; the setter stores any value, null included, without checks.
        /// </summary>
        private string _DisplayName="";
        /// <summary>
        /// 展示名称
        /// </summary>
        public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; } }
        private DataFormateEnum _DataFormate;
        /// <summary>
        /// 数据格式
        /// </summary>
        public DataFormateEnum DataFormate { get { return _DataFormate; } set { _DataFormate = value; } }
    }

    public class TrigModeBindingData
    {
        private string _DisplayName = "";
        /// <summary>
        /// 展示名称
        /// </summary>
        public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; } }
        /// <summary>
        /// As with the other enum fields, holds default(TrigModeEnum) until set.
        /// </summary>
        private TrigModeEnum _TrigMode;
        /// <summary>
        /// 触发模式
        /// </summary>
        public TrigModeEnum TrigMode { get { return _TrigMode; } set { _TrigMode = value; } }
    }

    public class RWModeBindingData
    {
        private string _DisplayName = "";
        /// <summary>
        /// 展示名称
        /// </summary>
        public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; } }
        private RWModeEnum _RWMode;
        /// <summary>
        /// 读写模式
        /// </summary>
        public RWModeEnum RWMode { get { return _RWMode; } set { _RWMode = value; } }
    }
}
