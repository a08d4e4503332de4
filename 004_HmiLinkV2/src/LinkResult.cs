/*
 * Defines the status values that the link clients return. LinkResult wraps an integer code and an
 * optional message, and it compares by code alone. ActionState pairs a LinkStateEM with optional
 * text for the OnConnected and OnDisConnected callbacks.
 */
namespace Hmi.Link.V2
{
    /// <summary>
    /// Result of a link request. The TCP client reads it as the device's result code (ACK_OK, or
    /// PARAM_NULL when nothing was sent); the MQTT client uses the LinkResult* values, and Msg holds
    /// the device's reply or the text of the failure.
    /// </summary>
    public class LinkResult
    {
        public int Code;
        public MqttMsg Msg;

        /// <summary>
        /// ACK_OK and LinkResultSucceed both use code 0, so under the code-based equality below
        /// they compare equal and both report Result as true.
        /// </summary>
        public static readonly LinkResult ACK_OK = new LinkResult(0, "OK");
        public static readonly LinkResult PARAM_NULL = new LinkResult(-7, "parameter is null");

        public static readonly LinkResult LinkResultSucceed = new LinkResult(0, "OK");
        /// <summary>
        /// Codes 101 to 111 are the MQTT-side failures. Each instance is a shared static with
        /// public fields, so a change to its Code or Msg would be seen by every caller that uses
        /// it.
        /// </summary>
        public static readonly LinkResult LinkResultTopicHeadIsNull = new LinkResult(101, "topic head is null");
        public static readonly LinkResult LinkResultCasekvSubParseFailed = new LinkResult(102, "subscribe failed");
        public static readonly LinkResult LinkResultCasekvUnsubParseFailed = new LinkResult(103, "unsubscribe failed");
        public static readonly LinkResult LinkResultSendPubFailed = new LinkResult(104, "publish failed");
        public static readonly LinkResult LinkResultDataFromTopicFromDevIsNull = new LinkResult(105, "no reply from the device");
        public static readonly LinkResult LinkResultPayloadIsNull = new LinkResult(106, "reply has no payload");
        public static readonly LinkResult LinkResultWhoisFailed = new LinkResult(107, "whois failed");
        public static readonly LinkResult LinkResultMqttWifiConnectFailed = new LinkResult(108, "wifi connect failed");
        public static readonly LinkResult LinkResultMqttWifiConfigFailed = new LinkResult(109, "wifi config failed");
        public static readonly LinkResult LinkResultMqttWifiGetIpFailed = new LinkResult(110, "wifi got no IP");
        public static readonly LinkResult LinkResultMqttBadFromMsg = new LinkResult(111, "bad reply");

        /// <summary>
        /// True for a success code.
        /// </summary>
        public bool Result => Code == 0;

        public static explicit operator LinkResult(int code) => new LinkResult(code);
        public static explicit operator int(LinkResult result) => result.Code;
        /// <summary>
        /// Two nulls compare equal through ReferenceEquals, and one null against an instance is
        /// unequal. Otherwise only Code counts: (LinkResult)104 == LinkResultSendPubFailed is true
        /// even though the cast leaves Msg null.
        /// </summary>
        public static bool operator ==(LinkResult a, LinkResult b) => ReferenceEquals(a, b) || (!(a is null) && !(b is null) && a.Code == b.Code);
        public static bool operator !=(LinkResult a, LinkResult b) => !(a == b);
        public override bool Equals(object obj) => obj is LinkResult other && other.Code == Code;
        /// <summary>
        /// Hashing on Code alone keeps the hash consistent with Equals, so instances that compare
        /// equal land in the same bucket.
        /// </summary>
        public override int GetHashCode() => Code;

        public LinkResult(int code)
        {
            Code = code;
        }
        public LinkResult(int code, string msg)
        {
            Code = code;
            Msg = msg;
        }

        public int GetCode()
        {
            return Code;
        }
    }
    /// <summary>
    /// Mesg stays null when the one-argument constructor is used.
    /// </summary>
    public class ActionState
    {
        public LinkStateEM Code;
        public string Mesg;

        public ActionState(LinkStateEM st)
        {
            Code = st;
        }
        public ActionState(LinkStateEM st, string msg)
        {
            Code = st;
            Mesg = msg;
        }
    }
}
