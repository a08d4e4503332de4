/*
 * Drawing-surface control for a macro map, whose settings (size, map id, background color) live in
 * a MacroMapUnit exposed through Property. Rendering goes through HmiRenderHelper, and property
 * editing goes through MacroMapFrm working on a deep clone. The hooks that bring a control into
 * the project (add, copy, paste after cut, cross-process copy) reassign the map id from
 * MacroMapHelper's sorted id list to keep ids distinct. Add and delete also keep MacroMapHelper's
 * static registry in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.Macro
{
    [Serializable]
    [ControlDefConfigAttribute("MacroMapControl", typeof(MacroMapControl), typeof(UnitDefCtrlConfig))]
    public class MacroMapControl: BaseSelectedControl
    {
        /// <summary>
        /// Shared default configuration; the constructor uses its size only when it is non-null and
        /// the given size is empty.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        public override OBVITEC.Core.Comm.BaseProperty Property
        {
            get
            {
                return uintConfig;
            }
            set
            {
                // The as cast leaves the field null when a value of another type is assigned.
                uintConfig = value as MacroMapUnit;
            }
        }

        private MacroMapUnit uintConfig = new MacroMapUnit();

        public MacroMapControl()
        {

        }

        public MacroMapControl(Size size): base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    this.Size = Config.Size;
                }
            }

            // Copies the final size into the unit, so the stored properties match the shape even
            // when Config replaced an empty size.
            uintConfig.Width = this.Size.Width;
            uintConfig.Height = this.Size.Height;
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        public override void Draw(System.Drawing.Graphics g)
        {
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // Edits happen on a deep clone, so cancelling the dialog leaves this control's own
            // unit unchanged.
            MacroMapUnit macroMapUnit = ObjectClone.DeepClone(uintConfig);
            UpdatePropertyDel method = new UpdatePropertyDel(this.DoUpdateProperty);
            using (MacroMapFrm frm = new MacroMapFrm(macroMapUnit, method, isOnCreat))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.UpdateProperty(macroMapUnit,0);
                }
                else
                {
                    macroMapUnit = null;
                    // On cancel the base dialog step is skipped, and false reports that nothing
                    // changed.
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            base.OnSizeChanged(size);
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void OnAdd()
        {
            base.OnAdd();
            List<int> ids = MacroMapHelper.GetMacroMapIds();
            // Renumbers only when this id is already taken. Example: with ids {0,1,3} and MapId 1,
            // the range 0..3 minus ids leaves {2}, so MapId becomes 2; with ids {0,1,2} there is
            // no gap and MapId becomes 3.
            int existedIndex = ids.IndexOf(uintConfig.MapId);
            if (existedIndex >= 0)
            {
                // GetMacroMapIds returns a sorted list, so Last is the largest id; the list is
                // non-empty here because IndexOf found a match.
                var maxId = ids.Last();
                List<int> allIds = Enumerable.Range(0, maxId + 1).ToList();
                var vacancyIds = allIds.Except(ids).ToList();
                if (vacancyIds == null || vacancyIds.Count() == 0)
                {
                    uintConfig.MapId = maxId + 1;
                }
                else
                {
                    uintConfig.MapId = vacancyIds[0];
                }
            }
            // Registering after renumbering means later id lookups see the new id.
            MacroMapHelper.Add(this);
        }

        public override void OnDeleted(bool isRelease = false)
        {
            base.OnDeleted(isRelease);
            // The registry removes by window number and control name rather than by instance.
            MacroMapHelper.Remove(this);
        }

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            MacroMapControl newControl = newshape as MacroMapControl;
            if (newControl != null)
            {
                // A winno of -1 means the copy lands in the current window.
                newControl.WinNo = (winno == -1 ? HMIApp.Ins.CurObvitec.ObvitecId : winno);
                List<int> ids = MacroMapHelper.GetMacroMapIds();
                // Unlike OnAdd, the copy takes the lowest free id, or max plus one, whenever any
                // id exists, even if its copied id were unused; with no ids it keeps the copied
                // id.
                if (ids.Count > 0)
                {
                    var maxId = ids.Last();
                    List<int> allIds = Enumerable.Range(0, maxId + 1).ToList();
                    var vacancyIds = allIds.Except(ids).ToList();
                    if (vacancyIds == null || vacancyIds.Count() == 0)
                    {
                        ((MacroMapUnit)newControl.Property).MapId = maxId + 1;
                    }
                    else
                    {
                        ((MacroMapUnit)newControl.Property).MapId = vacancyIds[0];
                    }
                }
            }
        }

        public override void OnPasteFromCut(ShapeCopyClass shapeCopyClass)
        {
            base.OnPasteFromCut(shapeCopyClass);
            // A cut selection may be a union shape, so each macro map inside it is renumbered in
            // turn.
            UnionShape unionShape = shapeCopyClass.BaseShape as UnionShape;
            if (unionShape != null)
            {
                foreach (var shape in unionShape.shapes)
                {
                    MacroMapControl control = shape as MacroMapControl;
                    if (control != null)
                    {
                        GetMapId(control);
                    }
                }
            }
            else
            {
                MacroMapControl control = shapeCopyClass.BaseShape as MacroMapControl;
                if (control != null)
                {
                    GetMapId(control);
                }
            }
        }

        /// <summary>
        /// Leaves the id alone when no ids exist or the id is not in use; otherwise it picks the
        /// lowest gap below the maximum, or maximum plus one, as OnAdd does.
        /// </summary>
        private void GetMapId(MacroMapControl control)
        {
            int mapId = (control.Property as MacroMapUnit).MapId;
            List<int> ids = MacroMapHelper.GetMacroMapIds();
            if (ids.Count == 0) return;
            int existedIndex = ids.IndexOf(mapId);
            if (existedIndex < 0) return;
            
            var maxId = ids.Last();
            List<int> allIds = Enumerable.Range(0, maxId + 1).ToList();
            var vacancyIds = allIds.Except(ids).ToList();
            if (vacancyIds == null || vacancyIds.Count() == 0)
            {
                ((MacroMapUnit)control.Property).MapId = maxId + 1;
            }
            else
            {
                ((MacroMapUnit)control.Property).MapId = vacancyIds[0];
            }
            
        }

        public override void OnCrossProcessCopyed(ShapeCopyClass shapeCopyClass, int flag = 0)
        {
            // The id is reassigned before the base handler runs.
            var mapControl = shapeCopyClass.BaseShape as MacroMapControl;
            if (mapControl != null)
            {
                GetMapId(mapControl);
            }
            base.OnCrossProcessCopyed(shapeCopyClass, flag);
        }
    }
}
