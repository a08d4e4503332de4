/*
 * Holds a model byte array as a reply of type GetHmiModelResponse; Creat builds it via the
 * parameterless constructor, then swaps in the caller's header.
 */
using Google.Protobuf;

namespace Hmi.Link.RemoteDownload.Messages
{
    /// <summary>
    /// 应答获取hmi模型请求
    /// </summary>
    public class GetHmiModelResponse : Units.HmiLinkMessage
    {
        /// <summary>
        /// Private setter: stays null unless set through Creat.
        /// </summary>
        public byte[] Model { get; private set; }
        public static GetHmiModelResponse Creat(Units.HmiLinkMBAP mbap, byte[] Model)
        {
            return new GetHmiModelResponse()
            {
                mbap = mbap,
                MsgType = Units.HmiLinkMessageType.GetHmiModelResponse,
                Model = Model
            };
        }
        /// <summary>
        /// 获取
        /// </summary>
        public GetHmiModelResponse() : base(new Units.HmiLinkMBAP(), Units.HmiLinkMessageType.GetHmiModelResponse)
        {

        }
    }
}
