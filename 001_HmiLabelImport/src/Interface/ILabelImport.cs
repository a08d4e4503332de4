using System.Collections.Generic;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.LabelImport.Interface
{
    /// <summary>
    /// 导入标签数据的接口
    /// </summary>
    public interface ILabelImport
    {
        /// <summary>
        /// File dialog filter for the export files this importer accepts.
        /// </summary>
        string Filter { get; }
        /// <summary>
        /// 用于标签的树型导入 第一层为文件夹 第二层为标签
        /// </summary>
        ImportReturn LoadlabelTree(string path, PrjDev prjDev, ref CodeSysVarLabel Vars);
        /// <summary>
        /// 用于标签的列表导入
        /// </summary>
        ImportReturn LoadLabelList(string path, PrjDev prjDev, ref List<DataVarLabel> Vars);

        /// <summary>
        /// 用于OmronEIP标签的列表导入
        /// </summary>
        ImportReturn LoadLabelList(string path, PrjDev prjDev, ref List<OmronEIPLabel> Vars);
        /// <summary>
        /// 用于POU标签的列表导入
        /// </summary>
        ImportReturn LoadLabelList(string path, PrjDev prjDev, ref List<PouLabel> Vars);
    }
}
