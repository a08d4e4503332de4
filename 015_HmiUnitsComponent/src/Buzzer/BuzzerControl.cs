/*
 * Puts a buzzer placeholder on the design surface and ties it to its BuzzerUnit configuration. The
 * placeholder is drawn as a dashed rectangle with a localized caption. A double-click style
 * property edit works on a deep clone in BuzzerForm, so the live configuration changes only
 * through DoUpdateProperty. When the shape is copied, its trigger variable is copied along with
 * it.
 */
using System.Drawing;
using Hmi.Project.Control;
using System.Windows.Forms;
using Hmi.UI;
using System;
using Hmi.Project.Var;
using System.Collections.Generic;
using Hmi.Project.Var.Trig;
using Hmi.Project.Units.Comm;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using Hmi.BaseTool;

namespace Hmi.Units.Component.Buzzer
{
    /// <summary>
    /// 声音配置控件
    /// </summary>
    [ControlDefConfig( "BuzzerControl", typeof(Units.Component.Buzzer.BuzzerControl), typeof(Hmi.Units.ControlStyle.UnitDefCtrlConfig))]
    [Serializable]
    public class BuzzerControl : BaseSelectedControl
    {
        /// <summary>
        /// Holds the live configuration; Property, GetDisplayPropertyUnit and the dialog all read
        /// and write this one object.
        /// </summary>
        private BuzzerUnit uintConfig = new BuzzerUnit();

        /// <summary>
        /// 属性
        /// </summary>
        public override BaseProperty Property
        {
            get { return uintConfig; }
            // The "as" cast means a value that is not a BuzzerUnit stores null rather than
            // throwing.
            set { uintConfig = value as BuzzerUnit; }
        }

        /// <summary>
        /// Static, so every buzzer control returns the same configuration object from GetConfig.
        /// </summary>
        public static Hmi.Units.ControlStyle.UnitDefCtrlConfig Config;

        public BuzzerControl()
            : base()
        {
        }

        public BuzzerControl(Size size)
            : base(size)
        {
        }

        protected override void SetDefaultConfig()
        {
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        public override void Draw(Graphics g)
        {
            // Hidden controls skip the placeholder, but base.Draw still runs in both cases.
            if (!IsHide)
            {
                DrawRectAndString(g);
            }

            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            if (!IsHide)
            {
                // Graphics wrapped around the device context is disposed straight after drawing so
                // the handle is not held.
                Graphics g = Graphics.FromHdc(hdc);

                DrawRectAndString(g);

                g.Dispose();
            }

            base.Draw(hdc);
        }

        /// <summary>
        /// Draws a 1-pixel black dashed border on Rect and centers the localized caption inside it,
        /// both horizontally and vertically.
        /// </summary>
        private void DrawRectAndString(Graphics g)
        {
            Pen pen = new Pen(Color.Black, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            g.DrawRectangle(pen, Rect);

            var text = LanguageHelper.Ins.GetValueFromText("声音");
            Font font = new Font("宋体", 9);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            g.DrawString(text, font, new SolidBrush(Color.Black), Rect, sf);
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The form edits a deep clone, so Cancel leaves uintConfig untouched; the delegate
            // lets the form's Apply push changes before OK.
            BuzzerUnit clone = ObjectClone.DeepClone<BuzzerUnit>(uintConfig);

            UpdatePropertyDel del = new UpdatePropertyDel(DoUpdateProperty);
            using (var frm = new BuzzerForm(clone, del, isOnCreat))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The form may have swapped in a fresh clone after Apply, so the result is
                    // read from frm.Buzzer rather than from the local clone.
                    DoUpdateProperty(frm.Buzzer);
                }
                else
                {
                    clone = null;
                    // On cancel, base.ShowPropertyDialog is not called and false is returned.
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

        public override void OnCopyed(Hmi.OBVITEC.Core.Shape.BaseShape newshape,
            int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);

            // Only the trigger variable's reference is copied, shifted by the same offset and
            // segment numbers as the shape itself.
            List<DataVarIdRef> vars = new List<DataVarIdRef>() { uintConfig.TrigVar.VarIdRef };

            ProjectControl.Instance.ProjectPortVarControl.
                    CopyDataVar(vars, offsetNumber, segmentNumber, false);
        }
    }
}
