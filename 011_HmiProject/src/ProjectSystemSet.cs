/*
 * Wraps the project's system settings in one SystemSetUnit, which is created empty along with this
 * object.
 */
using Hmi.Project.Units;
using System;

namespace Hmi.Project
{
    /// <summary>
    /// 工程的系统设置
    /// </summary>
    [Serializable]
    public class ProjectSystemSet
    {
        public SystemSetUnit SystemSetProperty = new SystemSetUnit();
    }
}
