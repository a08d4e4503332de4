/*
 * Holds the first project format's parts as public fields, each created when the object is
 * constructed, so a new project has every part ready. HMIProject_V2 and HMIProject_V3 derive from
 * this class and add their parts on top.
 */
using Hmi.Project.Modules;
using Hmi.Project.Units.Resource;
using System;

namespace Hmi.Project
{
    /// <summary>
    /// 第一版工程：工程的各个部分。Project_Loader_V1 按字段读入，后续版本在此之上扩展。
    /// </summary>
    [Serializable]
    public class HMIProject_V1
    {
        public ProjectInfo Info = new ProjectInfo();
        public ProjectDataTables DataTables = new ProjectDataTables();
        public ProjectMacros Macros = new ProjectMacros();
        public ProjectSetting Setting = new ProjectSetting();
        public ProjectPortVarsInfo PortVarsInfo = new ProjectPortVarsInfo();
        public ProjectPages Pages = new ProjectPages();
        public ProjectResources Resources = new ProjectResources();
        public ProjectDevice projectDevice = new ProjectDevice();
        public ProjectSystemSet SystemSet = new ProjectSystemSet();
        /// <summary>
        /// NonSerialized keeps this field out of binary serialization, so the cache is not saved
        /// with the project, and a binary load sets nothing in it from the file.
        /// </summary>
        [NonSerialized]
        public CacheResource CacheResource = new CacheResource();
    }
}
