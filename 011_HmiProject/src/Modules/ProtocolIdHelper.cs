/*
 * Converts between protocol ids kept in configuration and the runtime library paths built from
 * them. Normalize is the shared first step for every other method. As a result, bare ids, Windows
 * or Unix paths, and names with a .so suffix in any case all compare and map alike.
 */
using System;
using System.Collections.Generic;

namespace Hmi.Project.Modules
{
    /// <summary>
    /// 处理协议标识与运行时动态链接库路径之间的转换。
    /// </summary>
    public static class ProtocolIdHelper
    {
        /// <summary>
        /// Lookups are case-insensitive and run on the normalized value, so a path such as
        /// "x/omroneip.so" also matches OmronEIP.
        /// </summary>
        private static readonly HashSet<string> InformationExcludedDeviceProtocols =
            new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                "CodeSys_XS3",
                "CodeSys_XSA",
                "CODESYS_V3_PLCHandler",
                "OPCUA_Client",
                "OPCUA_Server",
                "OmronEIP",
                "Keyence_KV8000",
                "Beckhoff_Ads_Label"
            };

        private const string RuntimePathPrefix = "/app/run/ds/dev/";
        private const string RuntimeLibraryExtension = ".so";
        private const string LocalProtocolId = "Local";

        /// <summary>
        /// 将配置值或运行时路径规范化为协议标识；.so 后缀不区分大小写。
        /// </summary>
        public static string Normalize(string protocolId)
        {
            if (string.IsNullOrWhiteSpace(protocolId))
            {
                return string.Empty;
            }

            // Backslashes become slashes so the last-separator search works for both path styles,
            // e.g. " C:\dev\Foo.SO " becomes "C:/dev/Foo.SO", then "Foo.SO", then "Foo".
            string normalized = protocolId.Trim().Replace('\\', '/');
            int separatorIndex = normalized.LastIndexOf('/');
            // A trailing separator leaves the string untouched, so "dir/" stays "dir/" instead of
            // becoming empty.
            if (separatorIndex >= 0 && separatorIndex < normalized.Length - 1)
            {
                normalized = normalized.Substring(separatorIndex + 1);
            }

            if (normalized.EndsWith(RuntimeLibraryExtension, StringComparison.OrdinalIgnoreCase))
            {
                normalized = normalized.Substring(0, normalized.Length - RuntimeLibraryExtension.Length);
            }

            return normalized;
        }

        /// <summary>
        /// 判断协议是否在信息交互设备排除列表中。
        /// </summary>
        public static bool IsInformationDeviceExcluded(string protocolId)
        {
            return InformationExcludedDeviceProtocols.Contains(Normalize(protocolId));
        }

        /// <summary>
        /// 按协议名语义比较；.so 扩展名和路径差异不影响比较结果。
        /// </summary>
        public static bool Equals(string left, string right)
        {
            // Unlike the exclusion check, the comparison after normalizing is case-sensitive, so
            // "Modbus" and "modbus.so" are unequal.
            return string.Equals(Normalize(left), Normalize(right), StringComparison.Ordinal);
        }

        /// <summary>
        /// 将配置协议值转换为当前 Linux 运行时约定的动态链接库路径。
        /// </summary>
        public static string ToRuntimePath(string protocolId)
        {
            string name = Normalize(protocolId);
            // Empty input and the exact, case-sensitive "Local" id have no library file and come
            // back unchanged; any other name, e.g. "Modbus", becomes "/app/run/ds/dev/Modbus.so".
            if (string.IsNullOrWhiteSpace(name) || name.Equals(LocalProtocolId, StringComparison.Ordinal))
            {
                return name;
            }

            return RuntimePathPrefix + name + RuntimeLibraryExtension;
        }
    }
}
