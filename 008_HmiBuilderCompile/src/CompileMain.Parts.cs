using Hmi.Project;
using Hmi.Project.Modules.Var;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The members of CompileMain that its other file calls.
    /// </summary>
    public partial class CompileMain
    {
        private readonly string compileVersion = HMIProject.Version.ToString();

        private string FileFormatter => ModulesManager.Prj.Config.ScreenCompileConfig.ScreenFileFormat + this.compileVersion;

        /// <summary>
        /// Numbers the nodes under node depth first, step apart, after id; returns the last id.
        /// </summary>
        private int LoopBuild(OpcuaServerTreeNodeBase node, short step, int id)
        {
            foreach (var child in node.ChildrenNode)
            {
                child.NodeId = id += step;
                if (child.ChildrenNode != null)
                    id = this.LoopBuild(child, step, id);
            }
            return id;
        }

        /// <summary>
        /// Notes that the control with uniqueIndex uses the variable varIndex, under its scope.
        /// </summary>
        private void AddVarBaseToVarMap(Dictionary<int, Dictionary<int, int>> map, int scope, int varIndex, VarIdType idType, int uniqueIndex)
        {
            if (!map.TryGetValue(scope, out var vars))
                map[scope] = vars = new Dictionary<int, int>();
            vars[varIndex] = uniqueIndex;
        }

        /// <summary>
        /// The element count of an Omron array variable; 0 for a single value.
        /// </summary>
        private int CalcOmronCount(Hmi.Project.Var.DataVarInfo info) => info?.GetPathGroup() == null ? 0 : this.CalcCodesysCount(info);

        private string IndexToTagAll(int index) => index == 0 ? "{0}" : "{0}[{1}]";

        /// <summary>
        /// Splits a flat array index into its dimensions (the last one dims wide).
        /// </summary>
        private IEnumerable<int> IndexToTag(int index, int dims) => Enumerable.Range(0, dims).Select(i => i == dims - 1 ? index : 0);

        /// <summary>
        /// Copies the user's zip files beside the project into the download folder.
        /// </summary>
        private void CopyCustomerZipFileToDownLoadDir(HMIProject prj)
        {
            var folder = Hmi.Project.Configuration.ProjectSetting.ProjectPath;
            if (Directory.Exists(folder))
                foreach (var zip in Directory.GetFiles(folder, "*.zip"))
                    File.Copy(zip, Path.Combine(ProjectPath.Instance.DownloadFolder, Path.GetFileName(zip)), true);
        }
    }
}
