using System.Collections.Generic;
using System.IO;

namespace Hmi.Builder.Compile.CfgFile
{
    /// <summary>
    /// The compiled groups file: one group name a line.
    /// </summary>
    public static class GroupsCfgFile
    {
        public const string Filename = "groups.cfg";

        public static List<string> GetGroupsName(string file)
        {
            List<string> names = new List<string>();
            // A missing file gives an empty list, not an exception.
            if (!File.Exists(file))
                return names;
            foreach (string line in File.ReadAllLines(file))
            {
                // Blank lines are skipped, and names are stored trimmed.
                if (line.Trim().Length > 0)
                    names.Add(line.Trim());
            }
            return names;
        }
    }
}
