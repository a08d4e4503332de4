/*
 * Carries a version string back as a GetVersionResponse message; Creat fills a default-constructed
 * instance, replacing its header.
 */
using Google.Protobuf;
using System;

namespace Hmi.Link.RemoteDownload.Messages
{
    /// <summary>
    /// 应答版本信息请求
    /// </summary>
    public class GetVersionResponse : Units.HmiLinkMessage
    {
        public string Version { get; private set; }
        public static GetVersionResponse Creat(Units.HmiLinkMBAP mbap, string Version)
        {
            // The parameterless constructor gives the base an empty header, which the initializer
            // then replaces; Version stays null unless set here.
            return new GetVersionResponse()
            {
                mbap = mbap,
                MsgType = Units.HmiLinkMessageType.GetVersionResponse,
                Version = Version
            };
        }
        /// <summary>
        /// 获取
        /// </summary>
        public GetVersionResponse() : base(new Units.HmiLinkMBAP(), Units.HmiLinkMessageType.GetVersionResponse)
        {

        }
    }
}
