/*
 * Defines a drawable fan shape whose settings live in one FanUnit, which it exposes both as
 * Property and as its display unit. A shared static Config, when it has been set, supplies a
 * fallback size and default picture resources for the first three Key slots during construction.
 * Drawing runs HmiRenderHelper before the base drawing. Editing works on a deep clone, so
 * cancelling leaves the settings unchanged. Resizing pushes the new size into each picture
 * resource, and copying duplicates the linked data variables.
 */
namespace Hmi.Units.Component.Fan
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Xml.Serialization;
    using Hmi.Core;
    using Hmi.UI;
    using Hmi.OBVITEC.Core.Comm;
    using Hmi.OBVITEC.Core.Tool;
    using Hmi.Frame.Comm;
    using Hmi.UI.Forms;
    using Hmi.Project.Var;
    using Hmi.Project.Control;
    using Hmi.Project.Units.Comm;
    using Hmi.Project.Units.Resource;
    using Hmi.Project.Units.Style;
    using Hmi.Units.ControlStyle;

    [Serializable]
    [ControlDefConfig("FanControl", typeof(FanControl), typeof(UnitDefCtrlConfig))]
    public class FanControl : BaseSelectedControl
    {
        public static UnitDefCtrlConfig Config;
        public override OBVITEC.Core.Comm.BaseProperty Property
        {
            get
            {
                return this.uintConfig;
            }
            set
            {
                // The as-cast stores null when the assigned value is not a FanUnit, and every
                // later read of Property or uintConfig then sees that null.
                this.uintConfig = (value) as FanUnit;
            }
        }
        FanUnit uintConfig = new FanUnit();
        public FanControl() : base()
        {
        }

        /// <summary>
        /// Size.IsEmpty is true only for 0×0, so only a zero size falls back to Config.Size. A Key
        /// slot gets a default picture only when it is still empty and Config lists at least one
        /// picture path.
        /// </summary>
        public FanControl(System.Drawing.Size size) : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty) this.Size = Config.Size;
                if (Config.PicPaths != null && Config.PicPaths.Count > 0 && uintConfig.Key[0].IsEmpty) uintConfig.Key[0] = Config.GetDefaultRes( 0);
                if (Config.PicPaths != null && Config.PicPaths.Count > 0 && uintConfig.Key[1].IsEmpty) uintConfig.Key[1] = Config.GetDefaultRes(1);
                if (Config.PicPaths != null && Config.PicPaths.Count > 0 && uintConfig.Key[2].IsEmpty) uintConfig.Key[2] = Config.GetDefaultRes(2);
            }
            // This is copied after any fallback, so the unit's size matches the control's final
            // size.
            this.uintConfig.Size = this.Size;
        }


        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
           return uintConfig;
        }

        public override void Draw(Graphics g)
        {
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }



        /// <summary>
        /// The form receives a deep clone and the DoUpdateProperty delegate, so uintConfig changes
        /// only through DoUpdateProperty. On OK the edited fan is applied and the base dialog runs.
        /// On cancel the method returns false without calling the base.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            var changeProperty = ObjectClone.DeepClone(uintConfig);
            var f = new UpdatePropertyDel(DoUpdateProperty);
            using (FanForm fm = new FanForm(changeProperty, f, isOnCreat))
            {
                if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DoUpdateProperty(fm.Fan);
                }
                else
                {
                    changeProperty = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }
        protected override void OnSizeChanged(Size size)
        {
            if (uintConfig.Key.Length !=0)
            {
                for (int i = 0; i < uintConfig.Key.Length; i++)
                {
                    // Each non-empty key's Item is cast to BmpProjectResourceItem. Its image size
                    // is set to the new control size and then Invalid is called on it. Empty keys
                    // are skipped.
                    if (!uintConfig.Key[i].IsEmpty)
                    {
                        ((uintConfig.Key[i].Item as BmpProjectResourceItem).ImageConfig.Size) = size;
                        (uintConfig.Key[i].Item as BmpProjectResourceItem).Invalid();
                    }
                }
            }
            base.OnSizeChanged(size);
        }
        public override BaseDefCtrlConfig GetConfig()
        {
            return FanControl.Config; 
        }
        /// <summary>
        /// Rotation, like mirroring below, reaches the base only when its Enable check returns
        /// true; otherwise the call does nothing.
        /// </summary>
        public override void OnRoate()
        {
            if (EnableRoate())
            { 
            base.OnRoate();
            }
        }

        public override void OnMirror()
        {
            if (EnableMirror())
            {
                base.OnMirror();
            }
        }

        public override void OnCopyed(Hmi.OBVITEC.Core.Shape.BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            // The base copy runs first. Then the action trigger and speed variables are copied with
            // the same offset and segment numbers.
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef>() { this.uintConfig.ActTrigVar.VarIdRef, this.uintConfig.SpDataVarId }, offsetNumber, segmentNumber);
        }
    }
}
