/*
 * Compresses a byte array to GZIP format in memory and expands GZIP bytes back. The two static
 * methods share no state and each builds its own streams, so Decompress(CompressBytes(x)) returns
 * bytes equal to x.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;

namespace Hmi.Project.Modules.ResourcesConfig
{
    /// <summary>
    /// GZIP压缩/解压
    /// </summary>
    public class GZIPHelper
    {
        #region 压缩
        /// <summary> 
        /// 数据压缩 
        /// </summary> 
        /// <param name="bytes">字节流</param> 
        public static byte[] CompressBytes(byte[] bytes)
        {
            using (MemoryStream sendMemoryStream = new MemoryStream())
            {
                using (GZipStream streamWriter = new GZipStream(sendMemoryStream, CompressionMode.Compress))
                {
                    streamWriter.Write(bytes, 0, bytes.Length);
                    // Disposing the GZip stream before the buffer is read writes its final block
                    // and footer; without this the returned data would be cut short.
                    streamWriter.Dispose();
                }
                sendMemoryStream.Dispose();
                // ToArray still returns the buffer contents after the MemoryStream has been
                // disposed.
                return sendMemoryStream.ToArray();
            }
        }
        #endregion

        #region 解压
        /// <summary> 
        /// 数据解压缩 
        /// </summary> 
        /// <param name="bytes">数据字节流</param> 
        public static byte[] Decompress(byte[] bytes)
        {
            using (MemoryStream sendMemoryStream = new MemoryStream(bytes))
            {
                using (GZipStream streamReader = new GZipStream(sendMemoryStream, CompressionMode.Decompress))
                {
                    using (MemoryStream ms2 = new MemoryStream())
                    {
                        // CopyTo reads until the compressed data ends; input that is not valid
                        // GZIP makes it throw.
                        streamReader.CopyTo(ms2);

                        return ms2.ToArray();
                    }
                }
            }
        }
        #endregion
    }
}
