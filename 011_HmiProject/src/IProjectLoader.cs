namespace Hmi.Project
{
    /// <summary>
    /// 工程加载接口
    /// </summary>
    public interface IProjectLoader
    {
        /// <summary>
        /// //版本
        /// </summary>
        int Version { get; }

        /// <summary>
        /// 传入路径，读取为当前版本对象
        /// </summary>
        /// <param name="path">文件目录</param>
        /// <returns></returns>
        object Load(string path);

        /// <summary>
        /// 这个函数就算工程升级也先不做修改，还是返回当前目录的HMIProject
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        HMIProject LoadContext(string path);
        /// <summary>
        /// 传入上一个版本的加载器所返回的对象，保存在path中
        /// </summary>
        /// <param name="obj">当前版本对象</param>
        /// <param name="path">保存的目录</param>
        /// <returns></returns>
        bool Save(object obj, string path);
        /// <summary>
        /// 传入上一个版本的加载器所返回的对象，转换为当前版本对象
        /// </summary>
        /// <param name="lastverobj">上一版本对象</param>
        /// <returns>当前版本对象</returns>
        object Convert(object lastverobj);
        /// <summary>
        /// 构造一个某个版本的工程
        /// </summary>
        /// <returns>版本5之前是HMIProject,在之后是HMISyste</returns>
        object NewProject();
    }
}
