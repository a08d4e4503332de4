using Hmi.Link.V2.Protocol;

namespace Hmi.Link.V2
{
    /// <summary>
    /// Gives the clients the protocol of their version.
    /// </summary>
    public class LinkFactory
    {
        private static readonly LinkFactory instance = new LinkFactory();

        public static LinkFactory GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Every version speaks LinkProto, writing through the given client.
        /// </summary>
        public IProto GetProtoV(int version, string uuid, IProtoClient client)
        {
            return new LinkProto(client);
        }
    }
}
