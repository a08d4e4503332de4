/*
 * Writes any object to disk as indented JSON through Newtonsoft.Json.
 */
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
    /// Saves compile data as JSON files.
    /// </summary>
    public static class JsonDataHelp
    {
        /// <summary>
        /// Replaces an existing file at the path rather than appending to it.
        /// </summary>
        public static void SaveDataToJsonFile(string path, object data) => File.WriteAllText(path, Newtonsoft.Json.JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented));
    }
}
