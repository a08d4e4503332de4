/*
 * Debug-only aid that writes the live original-file table and the live resource-item table to two
 * timestamped JSON files, tagged with the kind of command that requested the dump.
 */
using Hmi.Project.Control;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;

namespace Hmi.Project.ResourceCmds
{
    class ResourceDebugHelper
    {
        /// <summary>
        /// 调用备份的命令类型
        /// </summary>
        public enum CallerType
        {
            /// <summary>
            /// Only the member's name is used, and it ends up in the file names.
            /// </summary>
            Add,
            Copy,
            Delete,
            ModifyBmp,
            ModifySvg
        }

        /// <summary>
        /// 输出原始资源与资源引用数
        /// </summary>
        [Conditional("DEBUG")]
        public static void BackUpResource(CallerType callerType)
        {
            // Calls are dropped at compile time unless DEBUG is defined where they are made; any
            // exception here, from I/O or serialization, is caught and ignored, so a failed dump
            // never reaches the caller.
            try
            {
                // The folder is relative to the process's current working directory.
                if (!Directory.Exists(@".\Debug\ResourceBackUp"))
                {
                    Directory.CreateDirectory(@".\Debug\ResourceBackUp");
                }

                var oriDic =
                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles;
                // File names carry the time to the second, so two dumps for the same caller type
                // within one second open the same file, and OpenOrCreate then writes into it from
                // the start.
                using (FileStream fs =
                    new FileStream(
                        @".\Debug\ResourceBackUp\" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + "OriginalFile_" +
                        callerType.ToString() + ".json", FileMode.OpenOrCreate))
                {

                    var json = JsonConvert.SerializeObject(oriDic);
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.Write(json);
                    }
                }
                var resDic =
                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses;
                using (FileStream fs =
                    new FileStream(
                        @".\Debug\ResourceBackUp\" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + "ResourceItems_" +
                        callerType.ToString() + ".json", FileMode.OpenOrCreate))
                {

                    var json = JsonConvert.SerializeObject(resDic);
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.Write(json);
                    }
                }
            }
            catch (Exception)
            {

            }

        }
    }
}
