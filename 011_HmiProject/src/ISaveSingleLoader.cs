namespace Hmi.Project
{
    /// <summary>
    /// 提供单页面刷新的方法
    /// </summary>
    public interface ISaveSingleLoader
    {
        /// <summary>
        /// 保存单个页面
        /// </summary>
        /// <param name="project">已加载的完整工程</param>
        /// <param name="winId">需要刷新的页面的窗口号</param>
        void SaveSingle(object project, int winId);
    }
}
