using System.Collections.Generic;
using System.Windows.Forms;

namespace Hmi.BaseTool.Services.Project
{
    /// <summary>
    /// 工程编辑服务
    /// </summary>
    public interface IOpenSaveSvc
    {
        /// <summary>
        /// 保存临时工程
        /// </summary>
        /// <param name="abspath"></param>
        /// <returns></returns>
        int TmpSaveProject(string abspath);
        /// <summary>
        /// 保存工程
        /// </summary>
        /// <param name="abspath"></param>
        /// <returns></returns>
        int SaveProject(string abspath);
        /// <summary>
        /// 检查临时恢复 false：不可恢复 true：可恢复
        /// </summary>
        /// <returns></returns>
        bool CheckRecover();
        /// <summary>
        /// 临时恢复
        /// </summary>
        void Recover();
        /// <summary>
        /// 获取最近打开工程列表
        /// </summary>
        /// <returns></returns>
        List<string> GetRecentList();
        /// <summary>
        /// 检查工程文件
        /// </summary>
        /// <param name="abspath"></param>
        /// <returns>0：正常 1：文件加密 2：版本不兼容 3：文件不存在 4：未知文件</returns>
        int CheckProject(string abspath, CheckProjectInfo prjInfo);
        /// <summary>
        /// 打开工程
        /// </summary>
        /// <param name="prj">工程对象</param>
        /// <param name="abspath">绝对路径</param>
        /// <param name="passwd">文件密码</param>
        /// <returns></returns>
        int LoadProject(object prj, string abspath, string passwd = "");
    }
}
