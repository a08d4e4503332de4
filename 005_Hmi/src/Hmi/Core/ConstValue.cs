/*
 * Builds version strings from the executing assembly's version. AppVersion joins major, minor and
 * build with dots, then appends the compile-date constant without its first two characters, then
 * "A": version 1.2.3 gives "1.2.3." plus the shortened date plus "A".
 */
using System;
using Hmi.BaseTool;
using System.Reflection;

namespace Hmi.Core
{
    public class ConstValue : ConstValueBase
    {

        public static string AppVersion
        {
            get
            {
                Version ver = Assembly.GetExecutingAssembly().GetName().Version;
                return string.Format("{0}.{1}.{2}.", ver.Major, ver.Minor, ver.Build)+HMIComment.CompileDate.Substring(2)+"A";
            }
        }

        public static Version GetVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        public static string GetShowVersion
        {
            get { return SoftVersionHelper.GetShowVersion(GetVersion); }
        }
    }
}
