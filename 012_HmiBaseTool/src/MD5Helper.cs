/*
 * Hashes a file's bytes with MD5 into 32 uppercase hex characters, compares that with a given
 * string, and manages a temp folder named by the hash. CreateTempFolder unpacks the file there
 * unless the folder exists. Unless `flag` is set, it then keeps the folder only if the unpacked
 * config has an Export time of today or later. CloseTempFolder deletes the folder with a given
 * hash, so it needs the value MD5Sum returns for the same file.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Hmi.BaseTool
{
    /// <summary>
    /// 文件MD5校验辅助工具
    /// </summary>
    public class MD5Helper
    {
		/// <summary>
		/// 计算文件的MD5值，文件不存在时返回null
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MD5Sum(string path)
        {
            if (!File.Exists(path)) return null;
            var bytes = File.ReadAllBytes(path);
            // The hex output keeps dashes between bytes, e.g. {0x0A, 0xFF} becomes "0A-FF";
            // removing them gives "0AFF".
            return BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(bytes)).Replace("-", "");
        }

		/// <summary>
		/// 比较文件的MD5值与给定值是否一致
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CmpMD5(string path, string md5Str)
        {
            if (!File.Exists(path)) return false;
            var bytes = File.ReadAllBytes(path);
            var str = BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(bytes)).Replace("-", "");
            // Case-insensitive, so a lowercase hex string matches; a null md5Str throws.
            return md5Str.Equals(str, StringComparison.OrdinalIgnoreCase);
        }

		/// <summary>
		/// 将文件解压到以其MD5值命名的临时目录，返回该目录
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string CreateTempFolder(string path, bool flag = false)
        {
            if (!File.Exists(path)) return null;
            var bytes = File.ReadAllBytes(path);
            string str = BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(bytes)).Replace("-", "");
			try
            {
                var tempPath = FileHelper.GetAbsolutePath(@"temp/" + str);
                var fileName = Path.GetFileName(path);
                // An existing folder is reused without unpacking again, so its contents are not
                // checked against the file.
                if (!Directory.Exists(tempPath))
                {
                    Hmi.BaseTool.ZipHelper.UnZip(path, tempPath);
                }

                if (flag == false)
                {
                    // The config is looked up at the folder root first, then under a
                    // `<fileName>.temp` subfolder.
                    var configPath = $@"{tempPath}/project_dcs_new/hmiconfig.config";
                    if (!File.Exists(configPath))
                        configPath = $@"{tempPath}/{fileName}.temp/project_dcs_new/hmiconfig.config";

                    IniHelper tempIni = new IniHelper(configPath);
                    if (DateTime.TryParse(tempIni.Get("Export", "Time"), out DateTime time))
                    {
                        var today = DateTime.Today;
                        // A time before today's midnight expires the folder: 23:00 yesterday is
                        // removed, while any time today, even 00:01, keeps it.
                        if (today.CompareTo(time) > 0)
                        {
                            Directory.Delete(tempPath, true);
                            return null;
                        }
                    }
                    else
                    {
                        // A missing or unparseable Export time also discards the folder.
                        Directory.Delete(tempPath, true);
                        return null;
                    }
                }

                return tempPath;
            }
            catch
            {
            }

            // Reached when the file exists but the unpack, config read or delete inside the try
            // throws.
            return null;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CloseTempFolder(string md5Str)
        {
            try
            {
                // Nothing happens if the folder is missing; any deletion error is swallowed.
                var tempPath = FileHelper.GetAbsolutePath($@"temp/{md5Str}");
                if (Directory.Exists(tempPath))
                {
                    Directory.Delete(tempPath, true);
                }
            }
            catch
            {
            }
        }
    }
}
