/*
 * Keeps the project's macros by name and records which controls on which screens use each one.
 * AddUsedCtrls, RemoveUsedCtrls and CopyUsedCtrls all edit a macro's UsedCtrls map of screen
 * number to control names. A screen's list is created on first use, and only RemoveUsedCtrls
 * deletes a list once it is empty.
 */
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
            // A null or unknown macro name is ignored, so nothing is recorded for it.
            if (macroName == null || !macros.TryGetValue(macroName, out macro)) return;
            if (!macro.UsedCtrls.TryGetValue(winNo, out var names))
            {
                macro.UsedCtrls.Add(winNo, names = new List<string>());
            }
            // Duplicates are skipped, so recording the same control twice leaves one entry.
            if (!names.Contains(ctrlName))
            {
                names.Add(ctrlName);
            }
        }

        public void RemoveUsedCtrls(string ctrlName, int winNo)
        {
            foreach (var macro in macros.Values)
            {
                // The screen entry is dropped only when this removal empties it: with ["B1"] under
                // screen 3, removing B1 deletes key 3, while ["B1","B2"] keeps key 3 with ["B2"].
                if (macro.UsedCtrls.TryGetValue(winNo, out var names) && names.Remove(ctrlName) && names.Count == 0)
                {
                    macro.UsedCtrls.Remove(winNo);
                }
            }
        }

        /// <summary>
        /// 复制的控件使用原控件所用的宏
        /// </summary>
        public void CopyUsedCtrls(string newName, int newWinNo, string oldName, int oldWinNo)
        {
            foreach (var macro in macros.Values)
            {
                // Only macros the old control used are touched, and the old entry stays, so
                // afterwards both controls are listed.
                if (macro.UsedCtrls.TryGetValue(oldWinNo, out var oldNames) && oldNames.Contains(oldName))
                {
                    if (!macro.UsedCtrls.TryGetValue(newWinNo, out var newNames))
                    {
                        macro.UsedCtrls.Add(newWinNo, newNames = new List<string>());
                    }
                    if (!newNames.Contains(newName))
                    {
                        newNames.Add(newName);
                    }
                }
            }
        }
    }
}
