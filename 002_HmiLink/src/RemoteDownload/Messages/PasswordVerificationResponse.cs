/*
 * Carries a one-byte verification result as a PasswordVerificationResponse message; Creat builds a
 * default instance and assigns header, type and result in its initializer.
 */
using Google.Protobuf;

namespace Hmi.Link.RemoteDownload.Messages
{
    /// <summary>
    /// 密码校验应答
    /// </summary>
    public class PasswordVerificationResponse : Units.HmiLinkMessage
    {
        /// <summary>
        /// The byte is stored without range checks; an instance made only with the public
        /// constructor reports 0.
        /// </summary>
        public byte VerificationResult { get; private set; }
        public static PasswordVerificationResponse Creat(Units.HmiLinkMBAP mbap, byte verificationResult)
        {
            return new PasswordVerificationResponse()
            {
                mbap = mbap,
                MsgType = Units.HmiLinkMessageType.PasswordVerificationResponse,
                VerificationResult = verificationResult,
            };
        }
        /// <summary>
        /// 获取
        /// </summary>
        public PasswordVerificationResponse() : base(new Units.HmiLinkMBAP(), Units.HmiLinkMessageType.PasswordVerificationResponse)
        {

        }
    }
}
