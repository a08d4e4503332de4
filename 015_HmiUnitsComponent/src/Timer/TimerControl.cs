/*
 * Defines the drawable timer element, which keeps all its settings in one TimerUnit. That unit
 * serves as both the property object and the display unit. Edits go through a modal TimerForm that
 * works on a deep copy, and only OK applies them. Drawing renders the element, adds a dashed
 * outline unless it is hidden, and then calls the base drawing. Copying the element also copies
 * its mark variable with the same offset and segment numbers.
 */
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.Units.ControlStyle;
using Hmi.BaseTool;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.Timer
{
    [Serializable]
    [ControlDefConfig(ControlName: "TimerControl", ToolUI: typeof(TimerControl), ControlConfigType: typeof(UnitDefCtrlConfig))]
    public class TimerControl : BaseSelectedControl
    {
        /// <summary>
        /// Static, so a single definition config is shared by every TimerControl instance;
        /// GetConfig hands out this shared object.
        /// </summary>
        public static UnitDefCtrlConfig Config;
        private TimerUnit uintConfig = new TimerUnit();


        public TimerControl() : base()
        {

        }

        public TimerControl(Size size) : base(size)
        {
        }

        protected override void SetDefaultConfig()
        {
        }

        public override BaseProperty Property
        {
            get
            {
                return this.uintConfig; ;
            }
            set
            {
                // The cast uses "as", so assigning anything that is not a TimerUnit stores null in
                // the field.
                this.uintConfig = value as TimerUnit;
            }
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        public override ControlStyle.BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog edits a deep copy, so a cancelled dialog leaves the current settings
            // untouched.
            TimerUnit unit = ObjectClone.DeepClone(uintConfig);
            UpdatePropertyDel del = new UpdatePropertyDel(this.DoUpdateProperty);
            using (TimerForm timerForm = new TimerForm(unit, del, isOnCreat))
            {
                // Only OK applies the dialog's Timer through DoUpdateProperty and goes on to the
                // base dialog step; any other result returns false at once.
                if (timerForm.ShowDialog() == DialogResult.OK)
                {
                    this.DoUpdateProperty(timerForm.Timer);
                }
                else
                {
                    unit = null;
                    return false;
                }
            }
           
            return base.ShowPropertyDialog(isOnCreat);
        }

        public override void Draw(Graphics g)
        {
            // Order matters: render first, then the outline on top unless hidden, then the base
            // drawing last.
            HmiRenderHelper.Render(g, this);
            if (!IsHide)
            {   
                DrawRectAndString(g);
             }
             
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            if(!IsHide)
            {
                // A Graphics is wrapped around the device context for this call only and disposed
                // right after the outline is drawn.
                Graphics g = Graphics.FromHdc(hdc);
                DrawRectAndString(g);
                g.Dispose();
            }
            
            base.Draw(hdc);
        }

        private void DrawRectAndString(Graphics g)
        {
            // Draws only a 1-pixel black dashed rectangle along Rect; no text is drawn here.
            Pen p = new Pen(Color.Black, 1);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            g.DrawRectangle(p, Rect);
        }
    

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);

            // After the base copy, the mark variable is handed to the project's port-variable copy
            // with the same offset and segment numbers, and false as the last argument.
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef>() {
                uintConfig.MarkVar
            }, offsetNumber, segmentNumber, false);
        }
    }
}
