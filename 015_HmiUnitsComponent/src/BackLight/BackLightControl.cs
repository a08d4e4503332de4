/*
 * Defines the drawable backlight control, whose settings live in a BackLightUnit. Drawing renders
 * through HmiRenderHelper, adds a dashed black outline of Rect when the control is not hidden, and
 * then hands off to the base. Editing opens BackLightForm on a deep clone of the unit, so the live
 * unit changes only through DoUpdateProperty. Copying the control also copies the trigger variable
 * reference.
 */
using Hmi.Core;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;

namespace Hmi.Units.Component.BackLight
{

    [Serializable]
    [ControlDefConfigAttribute("BackLightControl", typeof(BackLightControl), typeof(UnitDefCtrlConfig))]
    public class BackLightControl : BaseSelectedControl
    {
        #region mySettings
        /// <summary>
        /// Shared by every BackLightControl; GetConfig returns it, and the attribute above
        /// registers the control with this config type.
        /// </summary>
        public static UnitDefCtrlConfig Config;
        #endregion


        public override BaseProperty Property
        {
            get
            {
                return this.uintConfig;
            }
            set
            {
                // Because of the as cast, any value that is not a BackLightUnit leaves uintConfig
                // null.
                this.uintConfig = value as BackLightUnit;
            }
        }


        BackLightUnit uintConfig = new BackLightUnit();

        #region
        public BackLightControl() : base()
        {
        }


        public BackLightControl(Size size) : base(size)
        {

        }

        #endregion

        #region 
        protected override void SetDefaultConfig()
        {
            if (Config.PicPaths != null && Config.PicPaths.Count > 0)
            {
            }
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return this.uintConfig;
        }
        #endregion

        #region
        public override void Draw(Graphics g)
        {
            HmiRenderHelper.Render(g, this);
            if (!this.IsHide)
            {
                DrawRectAndString(g);
            }
            base.Draw(g);
        }

        /// <summary>
        /// Device-context variant: wraps hdc in a temporary Graphics for the outline and disposes
        /// it before the base draws.
        /// </summary>
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            if (!this.IsHide)
            {
                Graphics g = System.Drawing.Graphics.FromHdc(hdc);
                DrawRectAndString(g);
                g.Dispose();
            }
            base.Draw(hdc);
        }

        private void DrawRectAndString(Graphics g)
        {
            Pen p = new Pen(Color.Black);
            p.Width = 1;
            p.DashStyle = DashStyle.Dash;
            g.DrawRectangle(p, this.Rect);
        }

        #endregion

        #region 
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog edits a clone, so cancelling leaves uintConfig unchanged unless Apply has
            // already pushed values through DoUpdateProperty.
            BackLightUnit unitTemp = ObjectClone.DeepClone<BackLightUnit>(this.uintConfig);
            using (BackLightForm backLightForm = new BackLightForm(unitTemp, new UpdatePropertyDel(this.DoUpdateProperty), isOnCreat))
            {
                if (backLightForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.DoUpdateProperty(backLightForm.BackLight, 0);
                }
                else
                {
                    unitTemp = null;
                    // On cancel this returns false and the base dialog handling is skipped.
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
            return BackLightControl.Config;
        }

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // Keeps the copy's trigger variable in step with the offset and segment numbers used
            // for the shape copy; TrigVar must be non-null here.
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef>() { uintConfig.TrigVar.VarIdRef }, offsetNumber, segmentNumber, false);
        }

        #endregion

    }
}
