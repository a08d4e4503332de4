// Stand-in for the CNLink plug-in library's INI access (CNLink_Plugins.BaseFunction.INILib), which
// is not served: SetVar writes the key into a section of one INI file (FilePath, a setting)
// through Hmi.BaseTool.IniFile, and saves the file when asked.
using System;
using System.IO;
using Hmi.BaseTool;

namespace CNLink_Plugins.BaseFunction
{
    public class INILib
    {
        public static INILib ini = new INILib();

        private IniFile file;

        public static string FilePath { get; set; } = AppDomain.CurrentDomain.BaseDirectory + "CNLink.ini";

        public void SetVar(string section, string key, string value, bool save)
        {
            if (file == null)
            {
                file = File.Exists(FilePath) ? new IniFile(FilePath) : new IniFile();
            }
            file.Section(section).Set(key, value);
            if (save)
            {
                file.Save(FilePath);
            }
        }
    }
}
