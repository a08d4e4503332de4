/*
 * Wraps the settings part of an HMIProject. The constructor builds a ProjectSettingDAO over
 * hMIProject.Setting, and almost every method forwards to it; the exceptions are reflection-based
 * attribute writes and the feature check, which are done here. GetProjectSetting and
 * GetProjectSettingClone come from separate DAO calls, and SetSettingAttribute edits the object
 * that GetSetting returns.
 */
using Hmi.Project.DAO;
using Hmi.Project.Modules.Enums;
using Hmi.Project.Modules.Units.NewPrjModel;
using Hmi.Project.Units;
using Hmi.Project.Units.Tools;
using System;
using System.Linq;

namespace Hmi.Project.Control
{
    public class ProjectSettingControl
    {
        /// <summary>
        ///projectSetting的数据访问对象
        /// </summary>
        ProjectSettingDAO projectSettingDAO;

        /// <summary>
        /// 依赖注入project文件
        /// </summary>
        /// <param name="hMIProject"></param>
        public ProjectSettingControl(HMIProject hMIProject)
        {
            //将绝对的值，传递给数据访问对象，进行逻辑运算
            projectSettingDAO = new ProjectSettingDAO(hMIProject.Setting);
        }

        /// <summary>
        /// 获取projectSetting实体对象
        /// </summary>
        /// <returns></returns>
        public ProjectSetting GetProjectSettingClone()
        {
            return projectSettingDAO.GetSettingClone();
        }

        /// <summary>
        /// Returns the DAO's GetSetting result directly; the clone variant above goes through
        /// GetSettingClone instead.
        /// </summary>
        public ProjectSetting GetProjectSetting()
        {
            return projectSettingDAO.GetSetting();
        }

        /// <summary>
        /// 设置projectSetting对象
        /// </summary>
        /// <param name="projectSetting"></param>
        public void SetProjectSetting(ProjectSetting projectSetting)
        {
            projectSettingDAO.SetSetting(projectSetting);
        }

        /// <summary>
        ///使用反射设置设置信息
        /// </summary>
        /// <param name="attributeName"></param>
        /// <param name="value"></param>
        public void SetSettingAttribute(string attributeName, object value)
        {
            //获取projectSetting实体对象
            var setting = projectSettingDAO.GetSetting();
            //反射set对象
            ControlHelper.SetObjectAttribute(setting, attributeName, value);
        }

        /// <summary>
        /// 设置屏幕旋转模式
        /// </summary>
        /// <param name="dir"></param>
        public void SetDir(int dir)
        {
            // The rotation mode is passed to the DAO as a raw int, with no checks here.
            projectSettingDAO.SetDir(dir);
        }

        /// <summary>
        /// 获取屏幕旋转模式
        /// </summary>
        public int GetDir()
        {
            return projectSettingDAO.GetDir();
        }

        /// <summary>
        /// 获取描述文字
        /// </summary>
        /// <returns></returns>
        public HMIDesc GetDesc()
        {
            return projectSettingDAO.GetDesc();
        }

        /// <summary>
        /// 标注当前工程为编辑模式
        /// </summary>
        public void MarkEditPrj(bool flag = true)
        {
            // flag defaults to true, so a call without an argument marks the project as being
            // edited; any value given is passed straight to the DAO.
            projectSettingDAO.MarkEditPrj(flag);
        }

        /// <summary>
        /// 判断人机是否具有某个功能
        /// </summary>       
        /// <returns></returns>
        public bool ContainFeature(HMIFeature hMIFeature)
        {
            // A null Features list counts as having no feature. Otherwise the result is a plain
            // membership test on that list.
            if (projectSettingDAO.GetSetting().Features == null) return false;
            if ((projectSettingDAO.GetSetting().Features.Contains(hMIFeature)))
                return true;
            return false;
        }

        /// <summary>
        /// 获取人机名称
        /// </summary>
        /// <returns></returns>
        public int CheckHMIName()
        {
            // Forwards the DAO's integer result unchanged; the name text itself comes from
            // GetHMIName.
            return projectSettingDAO.CheckHMIName();
        }

        /// <summary>
        /// 获取人机名称(迷你项目与完整项目获取方式不同)
        /// </summary>
        /// <returns></returns>
        public string GetHMIName()
        {
            return projectSettingDAO.GetHMIName();
        }

        /// <summary>
        /// 获取人机宽度
        /// </summary>
        /// <returns></returns>
        public int GetScreenWidth()
        {
            return projectSettingDAO.GetScreenWidth();
        }

        /// <summary>
        /// 获取屏幕高度
        /// </summary>
        /// <returns></returns>
        public int GetScreenHeight()
        {
            return projectSettingDAO.GetScreenHeight();
        }

        /// <summary>
        /// 获取起始页面编号
        /// </summary>
        /// <returns></returns>
        public int GetStartPageNo()
        {
            // Forwarded as stored. ProjectPagesControl.GetPageType can tell which page type a
            // number belongs to.
            return projectSettingDAO.GetStartPageNo();
        }

        /// <summary>
        /// 设置启动页面编号
        /// </summary>
        /// <param name="pageNo"></param>
        public void SetStartPageNo(int pageNo)
        {
            // The page number is not checked here before it is passed on.
            projectSettingDAO.SetStartPageNo(pageNo);
        }
    }
}
