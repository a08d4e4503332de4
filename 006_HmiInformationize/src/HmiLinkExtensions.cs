using Hmi.Link.V2;
using Hmi.Link.V2.Beans;

namespace Hmi.Informationize
{
    /// <summary>
    /// What the informationize pages ask of 004's link client.
    /// </summary>
    public static class HmiLinkExtensions
    {
        /// <summary>
        /// The adapter the link runs over; a TCP or MQTT link is its own adapter.
        /// </summary>
        public static object GetHmiLinkAdapter(this IReadWriteHmiInfo link)
        {
            return link;
        }

        /// <summary>
        /// Reads the panel's network access now in use (over MQTT from the panel's topic head).
        /// </summary>
        public static bool GetCurrentNetAccess(this IReadWriteHmiInfo link, out NetAccessTypeEnum netAccessType, string topic = null)
        {
            netAccessType = link.NetSetRefresh(topic).FirstNetAccessType;
            return true;
        }

        /// <summary>
        /// Told whether the way to the panel was changed by the user (true) or by code. A TCP link
        /// or MQTT link has one connect mode, so it keeps going as it is.
        /// </summary>
        public static void UpdateConnectMode2(this IReadWriteHmiInfo link, bool byUser)
        {
        }
    }

    /// <summary>
    /// A link to the panel over its USB/serial uart.
    /// </summary>
    public class ZSRLinkAdapter
    {
        public ILinkClient uart { get; set; }
    }
}
