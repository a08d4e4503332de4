using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens
{
    /// <summary>
    /// 西门子文件反序列化接口
    /// </summary>
    public interface ISiemensDeserializer
    {
        /// <summary>
        /// 反序列化（也可以是提取任务）
        /// </summary>
        List<DbModel> Deserialize(params string[] FilePathes);
    }
}
