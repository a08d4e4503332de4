/*
 * Tracks macro map controls and gathers their map ids across the project. A static list, shared by
 * all callers, holds the controls registered through Add and dropped through Remove or Clear.
 * GetMacroMapIds merges those ids with the ids of every macro map found on the project pages,
 * including members of union shapes. The result is the sorted, duplicate-free list that the
 * controls use to pick free ids.
 */
using Hmi.Project.Control;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hmi.Units.Component.Macro
{
    public class MacroMapHelper
    {
        private static List<MacroMapControl> macroMaps = new List<MacroMapControl>();
        public static void Add(MacroMapControl macroMap)
        {
            macroMaps.Add(macroMap);
        }

        public static void Remove(MacroMapControl macroMap)
        {
            // Only the first entry with the same window number and control name is removed; with
            // no match the list is unchanged.
            int macroMapIndex = macroMaps.FindIndex(
                t => t.WinNo == macroMap.WinNo && t.CtrlName == macroMap.CtrlName
                );
            if (macroMapIndex >= 0)
            {
                macroMaps.RemoveAt(macroMapIndex);
            }
        }

        public static void Clear()
        {
            macroMaps.Clear();
        }

        public static List<BaseShape> GetMacroMaps()
        {
            // Returns top-level page shapes, so a union containing at least one macro map comes
            // back whole rather than as its members.
            return ProjectControl.Instance.ProjectPagesControl.GetBaseShapes(
                shape => {
                    var unionShape = shape as UnionShape;
                    if (unionShape != null)
                    {
                        foreach (var item in unionShape.shapes)
                        {
                            var ctrl = item as MacroMapControl;
                            if (ctrl != null)
                            {
                                return true;
                            }
                        }
                    }
                    else if (shape as MacroMapControl != null){
                        return true;
                    }
                    return false;
                });
        }

        public static List<int> GetMacroMapIds()
        {
            List<int> ids = new List<int>();
            foreach (var baseShape in ProjectControl.Instance.ProjectPagesControl.EnumlateAllShape())
            {
                UnionShape unionShape = baseShape as UnionShape;
                if (unionShape != null)
                {
                    foreach (var shape in unionShape.shapes)
                    {
                        MacroMapControl mapControl = shape as MacroMapControl;
                        if (mapControl != null)
                        {
                            ids.Add((mapControl.Property as MacroMapUnit).MapId);
                        }
                    }
                }
                else
                {
                    var mapControl = baseShape as MacroMapControl;
                    if (mapControl != null)
                    {
                        ids.Add((mapControl.Property as MacroMapUnit).MapId);
                    }
                }

            }
            // Registered controls count even if they are not yet found on a page.
            List<int> macroMapIds = macroMaps.Select(n => (n.Property as MacroMapUnit).MapId).ToList();
            // Union drops duplicates and Sort orders ascending, so callers can take Last as the
            // maximum; for example, page ids {3,0} and registry ids {0,5} give {0,3,5}.
            ids = ids.Union(macroMapIds).ToList();
            ids.Sort();
            return ids;
        }
    }
}
