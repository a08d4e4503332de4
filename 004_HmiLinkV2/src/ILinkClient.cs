/*
 * Contract for a client that connects with parameters, reports connection changes through settable
 * callbacks, and sends commands with an optional acknowledgment callback.
 */
using System;

namespace Hmi.Link.V2
{
    public interface ILinkClient
    {
       

        Action<ActionState> OnConnected { get; set; }

        Action<ActionState> OnDisConnected { get; set; }

        bool IsConnected { get; }




        bool Connect(ClientParam param);

        bool DisConnect();

        LinkResult Request(ILinkCommand cmd, Action<AckResult> ack = null);
    }
}
