/*
 * Serializable record of a device's name, its own number and the number of the device it belongs
 * to; a new instance has both numbers at 0.
 */
using System;

namespace Hmi.Project.Var
{
    /// <summary>
    /// 点设备：工程中一个设备在变量表中的编号
    /// </summary>
    [Serializable]
    public class PrjPointDevice
    {
        public string DevName = string.Empty;
        /// <summary>
        /// 设备编号，0 为本地设备
        /// </summary>
        public short DevId;
        /// <summary>
        /// 所属设备的编号
        /// </summary>
        public short FDevId;

        public PrjPointDevice()
        {
        }

        public PrjPointDevice(string name)
        {
            DevName = name;
        }
    }
}
