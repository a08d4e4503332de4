using System.Text;

namespace Hmi.Link.V2.Package
{
    /// <summary>
    /// The answer to a command package: payload byte 0 is the result, the rest its message text.
    /// </summary>
    public class LinkCmdRespPackage : LinkPackage
    {
        public int SeqId => SeqID;

        public LinkResultCodeEM CmdResult => Payload != null && Payload.Length > 0 ? (LinkResultCodeEM)Payload[0] : LinkResultCodeEM.Code_NG;

        public string Mesg => Payload != null && Payload.Length > 1 ? Encoding.UTF8.GetString(Payload, 1, Payload.Length - 1) : "";
    }
}
