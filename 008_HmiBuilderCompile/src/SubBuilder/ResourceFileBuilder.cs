using Hmi.Project.Modules;
using System.IO;
using System.Linq;

namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// A sub-builder that takes the project's files of its kind (those beside the project's file
    /// that match its patterns) into the download folder and reports their size.
    /// </summary>
    public abstract class ResourceFileBuilder : ISubBuilder
    {
        readonly string[] patterns;

        protected ResourceFileBuilder(string name, params string[] patterns)
        {
            BuilderName = name;
            this.patterns = patterns;
        }

        public string BuilderName { get; }

        SubFileSizeMessage size = new SubFileSizeMessage();

        public SubFileSizeMessage GetSubSize() => size;

        public bool Build(PathSearchHandling pathHandling)
        {
            var folder = Hmi.Project.Configuration.ProjectSetting.ProjectPath;
            var files = Directory.Exists(folder) ? patterns.SelectMany(p => Directory.GetFiles(folder, p)).ToList() : new System.Collections.Generic.List<string>();
            foreach (var file in files)
                File.Copy(file, Path.Combine(ProjectPath.Instance.DownloadFolder, Path.GetFileName(file)), true);
            size = new SubFileSizeMessage { FileType = BuilderName, Size = files.Sum(f => new FileInfo(f).Length) / 1048576.0 };
            return true;
        }

        public SubFileSizeMessage DoIt(PathSearchHandling pathHandling)
        {
            Build(pathHandling);
            return size;
        }
    }
}
