/*
 * Edits the project's alarm configuration through a DAO built from the global window's AlarmLogin.
 * Each member asks the DAO for the configuration again with GetAlarmConfig instead of keeping it,
 * so reads and in-place edits of ConfigInfoLst act on whatever object the DAO returns at that
 * call. Config entries are keyed by AlarmGroupName: a lookup by name returns the first match,
 * while a removal by name drops every match. Attribute writes are handed by name to
 * ControlHelper.SetObjectAttribute.
 */
using Hmi.Project.Modules.Units.Alarm;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hmi.Project.Control
{
    /// <summary>
    ///     报警控制
    /// </summary>
    public class ProjectAlarmControl
    {
        /// <summary>
        ///     报警DAO
        /// </summary>
        private DAO.ProjectAlarmDAO AlarmDAO { get; set; }

        /// <summary>
        ///     初始化控制
        /// </summary>
        /// <param name="hMIProject"></param>
        public ProjectAlarmControl(HMIProject hMIProject)
        {
            // Pages and GlobalWindow must already be non-null here, or the constructor throws a
            // NullReferenceException.
            AlarmDAO = new DAO.ProjectAlarmDAO(hMIProject.Pages.GlobalWindow.AlarmLogin);
        }

        #region API

        #region Alarm

        /// <summary>
        ///     获取报警配置
        /// </summary>
        /// <returns></returns>
        public AlarmConfig GetAlarmConfig()
        {
            return AlarmDAO.GetAlarmConfig();
        }

        /// <summary>
        ///     设置报警配置
        /// </summary>
        /// <param name="alarmConfig"></param>
        public void SetAlarmConfig(AlarmConfig alarmConfig)
        {
            AlarmDAO.SetAlarmConfig(alarmConfig);
        }

        /// <summary>
        ///     设置报警配置属性
        /// </summary>
        /// <param name="attributeName"></param>
        /// <param name="value"></param>
        public void SetAttribute(string attributeName, object value)
        {
            // The attribute is written onto the configuration object the DAO hands back at this
            // call, not onto anything stored in this class.
            ControlHelper.SetObjectAttribute(AlarmDAO.GetAlarmConfig(), attributeName, value);
        }

        #endregion Alarm

        #region AlarmConfigInfo

        /// <summary>
        ///     添加配列信息
        /// </summary>
        /// <param name="configInfo"></param>
        public void AddConfigInfo(ConfigInfo configInfo)
        {
            // No check is made for an existing AlarmGroupName. After adding two entries named "A",
            // GetConfigInfo("A") returns the first one and RemoveConfigInfo("A") removes both.
            AlarmDAO.GetAlarmConfig().ConfigInfoLst.Add(configInfo);
        }

        /// <summary>
        ///     删除配措信息
        /// </summary>
        /// <param name="name"></param>
        public void RemoveConfigInfo(string name)
        {
            // Enumerates a ToList snapshot so that Remove on the live list does not break the
            // enumeration. The == comparison is ordinal and case-sensitive, so "Grp1" does not
            // remove "grp1".
            foreach (var info in AlarmDAO.GetAlarmConfig().ConfigInfoLst.ToList())
            {
                if (info.AlarmGroupName == name)
                {
                    AlarmDAO.GetAlarmConfig().ConfigInfoLst.Remove(info);
                }
            }
        }

        /// <summary>
        ///     删除符合条件的配措信息
        /// </summary>
        /// <param name="predicate"></param>
        public void RemoveConfigInfo(Predicate<ConfigInfo> predicate)
        {
            // Uses the same snapshot pattern and calls the predicate once per entry. A null
            // predicate throws only when the list holds at least one entry.
            foreach (var info in AlarmDAO.GetAlarmConfig().ConfigInfoLst.ToList())
            {
                if (predicate.Invoke(info))
                {
                    AlarmDAO.GetAlarmConfig().ConfigInfoLst.Remove(info);
                }
            }
        }

        /// <summary>
        ///     获取配措信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public ConfigInfo GetConfigInfo(string name)
        {
            // Returns the first entry in list order. Null means no entry has that group name.
            foreach (var info in AlarmDAO.GetAlarmConfig().ConfigInfoLst)
            {
                if (info.AlarmGroupName == name)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        ///     获取指定条件的配置信息集
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public List<ConfigInfo> GetConfigInfo(Predicate<ConfigInfo> predicate)
        {
            // The returned list is new, so adding to it or removing from it leaves the
            // configuration unchanged. The entries it holds are the configuration's own objects,
            // so edits to them do show through.
            return AlarmDAO.GetAlarmConfig().ConfigInfoLst.Where(ConfigInfo => predicate.Invoke(ConfigInfo)).ToList();
        }

        /// <summary>
        ///     设置配置属性
        /// </summary>
        /// <param name="name"></param>
        /// <param name="attributeName"></param>
        /// <param name="value"></param>
        public void SetConfigInfoAttribute(string name, string attributeName, object value)
        {
            // An unknown name is ignored silently. When several entries share the name, only the
            // first one is changed.
            var config = GetConfigInfo(name);
            if (config != null)
            {
                ControlHelper.SetObjectAttribute(config, attributeName, value);
            }
        }

        /// <summary>
        ///     设置配置属性
        /// </summary>
        /// <param name="config"></param>
        /// <param name="attributeName"></param>
        /// <param name="value"></param>
        public void SetConfigInfoAttribute(ConfigInfo config, string attributeName, object value)
        {
            if (config != null)
            {
                ControlHelper.SetObjectAttribute(config, attributeName, value);
            }
        }

        #endregion AlarmConfigInfo

        #endregion API
    }
}
