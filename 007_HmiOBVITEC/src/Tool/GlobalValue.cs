/*
 * Reads the version of the assembly that contains this code, fresh on each call.
 */
using System;
using System.Reflection;

namespace Hmi.OBVITEC
{
    public static class GlobalValue
    {
        /// <summary>
        /// 当前软件版本，随复制的图元一起保存
        /// </summary>
        public static Version GetVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }
    }
}
