/*
 * Writes a string to a file and reads a whole file back as a string. Any I/O failure is rethrown
 * as a plain Exception whose message is a localized prefix plus the original message.
 */
using System;
using System.IO;
using Hmi.BaseTool;

namespace Hmi.Project.VerConvert
{
    /// <summary>
    /// 文件操作工具
    /// </summary>
    public class FileTools
    {
        /// <summary>
        /// 保存字符串到文件
        /// </summary>
        public static void SaveFileByString(string json, string path)
        {
            try
            {
                // StreamWriter on a path overwrites any existing file, and the using block closes
                // it before returning.
                using (StreamWriter w = new StreamWriter(path))
                {
                    w.Write(json);
                }
            }
            catch (Exception e)
            {
                // Only the original Message is carried over, not the original exception.
                throw new Exception(LanguageHelper.Ins.GetValueFromText("保存文件异常") + "！\n" + e.Message);
            }
        }

        /// <summary>
        /// 从文件中读出字符串
        /// </summary>
        public static string ReadStringFile(string path)
        {
            try
            {
                String line = "";
                using (StreamReader r = new StreamReader(path))
                {
                    // ReadToEnd returns everything left in the file, so an empty file yields an
                    // empty string.
                    line = r.ReadToEnd();
                }
                return line;
            }
            catch (Exception e)
            {
                throw new Exception(LanguageHelper.Ins.GetValueFromText("读取文件异常") + "！\n" + e.Message);
            }
        }
    }
}
