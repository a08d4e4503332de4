using System;
using System.Collections.Generic;

namespace Hmi.Project
{
    /// <summary>
    /// 工程的宏：头文件与宏（名称 -> 宏），以及宏客户端、服务端参数
    /// </summary>
    [Serializable]
    public class ProjectMacros
    {
        public Dictionary<string, PrjMacro> Headers = new Dictionary<string, PrjMacro>();
        public Dictionary<string, PrjMacro> macros = new Dictionary<string, PrjMacro>();
        public List<MacroClientParam> MacroClients = new List<MacroClientParam>();
        public List<MacroClientParam> MacroServers = new List<MacroClientParam>();

        /// <summary>
        /// 所有宏
        /// </summary>
        public Dictionary<string, PrjMacro> GetMacros()
        {
            return macros;
        }

        /// <summary>
        /// 记录控件 (ctrlName, winNo) 使用了宏 macroName
        /// </summary>
        public void AddUsedCtrls(string macroName, string ctrlName, int winNo)
        {
            PrjMacro macro;
            if (macroName == null || !macros.TryGetValue(macroName, out macro)) return;
            var ctrl = new KeyValuePair<string, int>(ctrlName, winNo);
            if (!macro.UsedCtrls.Contains(ctrl))
            {
                macro.UsedCtrls.Add(ctrl);
            }
        }

        public void RemoveUsedCtrls(string ctrlName, int winNo)
        {
            var ctrl = new KeyValuePair<string, int>(ctrlName, winNo);
            foreach (var macro in macros.Values)
            {
                macro.UsedCtrls.Remove(ctrl);
            }
        }

        /// <summary>
        /// 复制的控件使用原控件所用的宏
        /// </summary>
        public void CopyUsedCtrls(string newName, int newWinNo, string oldName, int oldWinNo)
        {
            var oldCtrl = new KeyValuePair<string, int>(oldName, oldWinNo);
            var newCtrl = new KeyValuePair<string, int>(newName, newWinNo);
            foreach (var macro in macros.Values)
            {
                if (macro.UsedCtrls.Contains(oldCtrl) && !macro.UsedCtrls.Contains(newCtrl))
                {
                    macro.UsedCtrls.Add(newCtrl);
                }
            }
        }
    }
}
