/*
 * Serializable record of the creation and current language strings plus a string-to-string
 * dictionary that stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Hmi.Project.Modules
{
    [Serializable]
    public class ProjectLanguager
    {
        //创建的语种
        public string CreateLanguage;
        //当前语种
        public string CurrentLanguage;

        public Dictionary<string, string> LanguageDisplayForLowerComputer;
    }
}
