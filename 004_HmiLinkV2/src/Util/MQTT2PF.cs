using System.Linq;
using Hmi.Link.V2.Beans;

namespace Hmi.Link.V2.Util
{
    /// <summary>
    /// Puts lists read from an MQTT answer into the form of the beans: entries that the JSON left
    /// empty (null) are dropped.
    /// </summary>
    public static class MQTT2PF
    {
        public static SysInfoItem[] FixSyInfoItems(SysInfoItem[] items)
        {
            return Fix(items);
        }

        public static SSIDInfo[] FixSSIDInfos(SSIDInfo[] items)
        {
            return Fix(items);
        }

        public static NetType[] FixNetLists(NetType[] items)
        {
            return Fix(items);
        }

        public static ScanWifiItem[] FixScanWifiInfos(ScanWifiItem[] items)
        {
            return Fix(items);
        }

        private static T[] Fix<T>(T[] items) where T : class
        {
            return (items ?? new T[0]).Where(item => item != null).ToArray();
        }
    }
}
