using System;

namespace Hmi.BaseTool
{
    /// <summary>
    /// 版本转换接口
    /// </summary>
    public interface IVerConvert
    {
        /// <summary>
        /// 版本转换核心方法
        /// </summary>
        /// <param name="lastVerObj">内部数据流对象</param>
        /// <returns>等待转换的对象</returns>
        object Convert(object lastVerObj);
        /// <summary>
        /// 获取当前转换的数据版本号
        /// </summary>
        /// <returns>转换为何版本的数据，如1转换为2，该方法应返回2</returns>
        int GetVer();
    }
}
