/*
 * Names and constants for the project's files, folders and object tree. All of them are
 * compile-time constants except the OPC UA template path, which is a static field computed once at
 * run time from the program's base directory.
 */
namespace Hmi.Project
{
    /// <summary>
    /// 工程文件的目录名、文件名与常量
    /// </summary>
    public static class ConstConfig
    {
        /// <summary>
        /// 第二版起的上下文目录与文件，其中的 "Ver" 为工程版本
        /// </summary>
        public const string ContextGroup = "ContextGroup";
        public const string ContextFile = "Context";
        /// <summary>
        /// 第一版工程的上下文文件
        /// </summary>
        public const string TemporyPrjName = "Project";
        public const string SerializeConfigFileName = "SerializeConfig";
        public const string JsonSerializeMode = "Json";
        /// <summary>
        /// Fourteen digits, year to second; FileModuleHelper writes and parses its backup names
        /// with the same pattern, spelled out there.
        /// </summary>
        public const string TempDateTimeFormat = "yyyyMMddHHmmss";
        public const string OSRootNodeName = "Objects";
        public const int OSMaxNodeCount = 1000;
        /// <summary>
        /// Joined by plain concatenation, so it relies on BaseDirectory ending in a path separator.
        /// </summary>
        public static string HmiOpcuaServerTemplePath = System.AppDomain.CurrentDomain.BaseDirectory + "HMI\\Config\\OpcuaServerTemple.xlsx";
    }
}
