/*
 * Holds two option enums for VNC connection settings: whether a password is used, and one of three
 * levels from saving traffic to high performance.
 */
using Hmi.Informationize.VPNFunction;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO.Ports;
using System.Windows.Forms;

namespace Hmi.Informationize.VNC
{
    /// <summary>
    /// VNC连接配置
    /// </summary>
    public class VNCConfig
    {
        public enum EncyptModel
        {
            有密码,
            无密码
        }

        public enum PerformanceModel
        {
            省流量,
            均衡,
            高性能
        }
    }
}
