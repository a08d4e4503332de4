using Hmi.Download.DownLoads;
using Hmi.Download.Manage;

namespace Hmi.Download.Unit
{
    /// <summary>
    /// One request to the panel, as the file handlers take it: the download parameters, plus the
    /// command for a command request and the password of an encrypted upload.
    /// </summary>
    public class UpDownParameter : DownLoadParameter
    {
        /// <summary>
        /// The panel command of a command request.
        /// </summary>
        public CmdEnum Cmd { get; set; }

        /// <summary>
        /// Text sent with a command.
        /// </summary>
        public string Info { get; set; }

        /// <summary>
        /// How the panel unpacks a downloaded file.
        /// </summary>
        public string DecompressMode { get; set; }

        /// <summary>
        /// The encrypted password of an upload.
        /// </summary>
        public string EncryptPwd { get; set; }

        /// <summary>
        /// Receives the cipher of a project encrypted for download.
        /// </summary>
        public byte[] Cipher { get; set; }
    }
}
