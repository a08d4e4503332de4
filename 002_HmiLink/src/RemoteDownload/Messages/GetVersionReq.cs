/*
 * Carries a name string as a GetVersionReq message, built by Creat on top of the parameterless
 * constructor.
 */
using Google.Protobuf;

namespace Hmi.Link.RemoteDownload.Messages
{
    /// <summary>
    /// 获取版本信息请求，需进行md5加密校验
    /// </summary>
    public class GetVersionReq : Units.HmiLinkMessage
    {
        public string Name { get; private set; }
        /// <summary>
        /// Replaces the blank header from the constructor with the given one; Name is stored
        /// unchecked, null included.
        /// </summary>
        public static GetVersionReq Creat(Units.HmiLinkMBAP mbap, string Name)
        {
            return new GetVersionReq()
            {
                mbap = mbap,
                MsgType = Units.HmiLinkMessageType.GetVersionReq,
                Name = Name
            };
        }
        /// <summary>
        /// 获取
        /// </summary>
        public GetVersionReq() : base(new Units.HmiLinkMBAP(), Units.HmiLinkMessageType.GetVersionReq)
        {

        }
    }
}
