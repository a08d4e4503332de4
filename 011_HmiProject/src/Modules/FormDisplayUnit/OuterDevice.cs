/*
 * Two plain data holders with no logic. OuterDevice describes one device type with its ids,
 * protocol name, summed port-type bits, link type, slave flag, names, description, type and use
 * marker. Devicefacturer pairs a maker id with Chinese and English names.
 */
using System;

namespace Hmi.Project.Modules.FormDisplayUnit
{
    /// <summary>
    /// 外部设备类型与PLC系列类型(版本)共存
    /// </summary>
    public class OuterDevice
    {
        //设备类型ID
        public Int16 Id
        { get; set; }

        //设备类型从设备专属编号(不等于设备类型ID)
        public Int16 FDevId
        { get; set; }

        /// <summary>
        /// 设备类型名称
        /// </summary>
        public string Name
        { get; set; }

        //协议名称
        public string ProtocolId
        { get; set; }

        //端口支持类型--将端口类型枚举值相加，即为端口支持类型
        public Int32 Portbits
        { get; set; }

        /// <summary>
        /// Stored as given with no range check; nothing in this class ties it to Portbits or
        /// ProtocolId.
        /// </summary>
        public int LinkType
        { get; set; }

        //是否从属
        public bool IsSlave
        { get; set; }

        //设备类型描述
        public string Descript
        { get; set; }

        //名称英文
        public string NameEN
        { get; set; }

        //设备类型
        public int DevType
        { get; set; }

        //设备类型是否已经使用
        public int IsUsed
        { get; set; }
    }

    /// <summary>
    /// 表述设备类型的厂家
    /// </summary>
    public class Devicefacturer
    {
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// 厂家中文名称
        /// </summary>
        public string Name_cn
        {
            get;
            set;
        }
        /// <summary>
        /// 厂家英文名称
        /// </summary>
        public string Name_en
        {
            get;
            set;
        }
    }
}
