using FileModule;
using Hmi.Project.Modules;
using Hmi.Project.Units.Resource;
using System.Collections.Generic;

namespace Hmi.Project
{
    /// <summary>
    /// 工程加载器，用于加载一个工程
    /// </summary>
    public interface IProjectManager
    {
        /// <summary>
        /// Set up by InitFileModule, which should run before this is used.
        /// </summary>
        FileModuleHelper FModule { get; }
        /// <summary>
        /// 初始化文件模块
        /// </summary>
        /// <param name="configPath">初始化参数</param>
        /// <param name="maxBackupCount">默认backup最大储存数</param>
        void InitFileModule(List<string> configPath, int maxBackupCount);

        /// <summary>
        /// 设置一个工程Temp文件夹的位置
        /// </summary>
        /// <param name="path">相对与Projects的目录</param>
        void SetTempPath(string path);

        /// <summary>
        /// 检查path目录下，对应的temp中是否有可用项目
        /// </summary>
        /// <param name="path">相对与Projects的目录，空则为最原始的temp文件夹</param>
        /// <returns></returns>
        List<RecoverMessage> CheckRecoverTemp(string path = null);

        /// <summary>
        /// 加载工程
        /// </summary>
        /// <param name="dir">工程目录</param>
        /// <returns></returns>
        HMIProject Load(string dir);

        /// <summary>
        /// 单页面刷新
        /// </summary>
        /// <param name="project">已加载工程</param>
        /// <param name="pageID">页面号</param>
        void LoadSinglePage(HMIProject project, int pageID);

        /// <summary>
        /// 新建一个工程
        /// </summary>
        /// <returns></returns>
        HMIProject NewProject();

        /// <summary>
        /// 保存一个工程，在调用前应根据设置做好文件Backup操作，工程的加载和保存都由ProjectManager工程管理器进行管理，实际的序列化和反序列化操作完全交给相应版本的工程加载器（IProjectLoader）进行
        /// </summary>
        /// <param name="project">工程实体</param>
        /// <param name="path">保存目录</param>
        /// <returns></returns>
        bool Save(object project, string path);

        /// <summary>
        /// 保存单页面
        /// </summary>
        /// <param name="pageID"></param>
        /// <param name="project"></param>
        /// <returns></returns>
        bool SaveSinglePage(int pageID, HMIProject project);

        /// <summary>
        /// 通过路径快速获取外设和PLC的连接
        /// </summary>
        /// <param name="path">工程目录路径</param>
        /// <returns></returns>
        ProjectDevice GetDevices(string path);

        /// <summary>
        /// Reads the project version recorded in projectDir. Compare it with
        /// IProjectLoader.Version.
        /// </summary>
        int ReadVersionFromFile(string projectDir);

        /// <summary>
        /// 返回加载或保存的最后一个异常信息，方便快速定位
        /// </summary>
        /// <returns></returns>
        string GetLastExceptions();

        /// <summary>
        /// 在保存前调用，登记需要保存的页面内容，会在protect.json中进行保存，单页面刷新后需要删掉登记表
        /// </summary>
        /// <param name="winNo">窗口号</param>
        void RegisterChangedPage(int winNo, bool isDelete = false);
        /// <summary>
        /// 当某个页面单页刷新后，应该从列表中删除他
        /// </summary>
        /// <param name="winNo">窗口号，<=100为修改需要进行单页刷新，>100的为子窗口，不需要更新</param>
        void UnRegisterChangedPage(int winNo);
        /// <summary>
        /// 检查某页面是否进行过登记
        /// </summary>
        /// <param name="winNo">窗口号，<=100为修改需要进行单页刷新，>100的为子窗口，不需要更新</param>
        bool CheckChangedPage(int winNo);
        /// <summary>
        /// Window numbers registered through RegisterChangedPage and not yet removed by
        /// UnRegisterChangedPage.
        /// </summary>
        IList<int> GetChangedPages();
    }

}
