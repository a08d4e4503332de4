/*
 * Wraps the alarm-login configuration in one AlarmConfig, created with the object so a new project
 * already has one.
 */
using Hmi.Project.Modules.Units.Alarm;
using System;

namespace Hmi.Project.Units
{
    /// <summary>
    /// 报警登录的配置
    /// </summary>
    [Serializable]
    public class ProjectAlarmLogin
    {
        public AlarmConfig AlarmConfigProperty { get; set; } = new AlarmConfig();
    }
}
