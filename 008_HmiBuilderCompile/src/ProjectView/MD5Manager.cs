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
    /// Writes the MD5 digest of each download file but the digest list itself, one line a file.
    /// </summary>
    public static class MD5Manager
    {
        public static void GeneraterMd5Info(string folder, string md5File, FileInfo file)
        {
            if (file.Name == md5File)
                return; // the digest list is in the folder it digests
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var stream = file.OpenRead())
            {
                // One line a file: a later compile replaces the file's line.
                var digestListPath = Path.Combine(folder, md5File);
                var lines = File.Exists(digestListPath) ? File.ReadAllLines(digestListPath).Where(l => !l.StartsWith(file.Name + "=")).ToList() : new List<string>();
                lines.Add(file.Name + "=" + BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", ""));
                File.WriteAllLines(digestListPath, lines);
            }
        }
    }
}
