using Hmi.Builder.Compile.Enums;
using Hmi.Tool.Service;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Bundles the compiled project (the files the simulator reads, PathService.SimulateSourcePath)
    /// with the publish options: a zip holding each compiled file and publish.json.
    /// </summary>
    public class SimulatorPublish : Ipublish
    {
        private readonly ProPublish publish;
        private readonly PublishInfo info;
        private readonly List<string> files = new List<string>();

        public SimulatorPublish(ProPublish publish, PublishInfo info)
        {
            this.publish = publish;
            this.info = info;
        }

        /// <summary>
        /// Lists the compiled files and removes an old bundle at path.
        /// </summary>
        public void Solve(string path)
        {
            files.Clear();
            if (Directory.Exists(PathService.SimulateSourcePath))
                files.AddRange(Directory.GetFiles(PathService.SimulateSourcePath));
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// FAIL when nothing is compiled (Solve found no file).
        /// </summary>
        public Task<CompileResultCode> ToFile(string path)
        {
            return Task.Run(() =>
            {
                if (files.Count == 0)
                    return CompileResultCode.FAIL;
                using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
                {
                    foreach (string file in files)
                        zip.CreateEntryFromFile(file, Path.GetFileName(file));
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry("publish.json").Open()))
                        writer.Write(JsonConvert.SerializeObject(new { publish, info }));
                }
                return CompileResultCode.OK;
            });
        }
    }
}
