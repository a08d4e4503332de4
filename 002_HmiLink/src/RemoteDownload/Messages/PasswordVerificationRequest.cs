/*
 * Carries an MD5 string as a PasswordVerificationRequest message; the Creat factory fills a
 * default-constructed instance with the caller's header and that string.
 */
using Google.Protobuf;

namespace Hmi.Link.RemoteDownload.Messages
{
    /// <summary>
    /// 密码校验请求,需进行md5加密校验
    /// </summary>
    public class PasswordVerificationRequest : Units.HmiLinkMessage
    {
        /// <summary>
        /// Holds Creat's Md5 argument; null on instances built only with the public constructor.
        /// </summary>
        public string FileMd5 { get; private set; }
        public static PasswordVerificationRequest Creat(Units.HmiLinkMBAP mbap, string Md5)
        {
            return new PasswordVerificationRequest()
            {
                mbap = mbap,
                MsgType = Units.HmiLinkMessageType.PasswordVerificationRequest,
                FileMd5 = Md5
            };
        }
        /// <summary>
        /// 获取
        /// </summary>
        public PasswordVerificationRequest() : base(new Units.HmiLinkMBAP(), Units.HmiLinkMessageType.PasswordVerificationRequest)
        {

        }
    }
}
