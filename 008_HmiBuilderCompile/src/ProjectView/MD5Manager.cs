using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Hmi.Project;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Writes the MD5 digest of each download file but the digest list itself.
    /// </summary>
    public static class MD5Manager
    {
        public static void GeneraterMd5Info(string folder, string md5File, FileInfo file)
        {
            if (file.Name == md5File)
                return; // the digest list is in the folder it digests
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var stream = file.OpenRead())
                File.AppendAllText(Path.Combine(folder, md5File), file.Name + "=" + BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "") + Environment.NewLine);
        }
    }
}
