/*
 * Editor shape for a print area: it draws a dashed black rectangle over its bounds with a centered
 * localized caption. Its PrintAreaUnit settings are edited through PrintAreaForm on a deep copy,
 * so a cancelled dialog leaves the stored settings untouched.
 */
using Hmi.BaseTool;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hmi.Units.Component.PrintSetting
{
    [Serializable]
    [ControlDefConfigAttribute("PrintAreaControl", typeof(PrintAreaControl), typeof(UnitDefCtrlConfig))]
    public class PrintAreaControl : BaseSelectedControl, IVerifyControlProperty
    {
        private PrintAreaUnit uintConfig = new PrintAreaUnit();

        /// <summary>
        /// The setter casts with as, so assigning a property object of any other type leaves the
        /// field null.
        /// </summary>
        public override Hmi.OBVITEC.Core.Comm.BaseProperty Property { get => uintConfig; set => uintConfig = value as PrintAreaUnit; }

        #region config
        /// <summary>
        /// Static, so one definition config is shared by every instance; GetConfig returns it
        /// unchanged.
        /// </summary>
        public static UnitDefCtrlConfig Config;
        #endregion 
        public PrintAreaControl()
        {
        }
        public PrintAreaControl(Size size)
            : base(size)
        {
        }

        public override Hmi.Project.Units.Comm.BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
  
            base.Draw(hdc);
            if (!IsHide)
            {
                Pen p = new Pen(Color.Black, 1);
                p.DashStyle = DashStyle.Dash;
                Graphics g = Graphics.FromHdc(hdc);
                g.DrawRectangle(p, this.Rect);
                string text = LanguageHelper.Ins.GetValueFromText("打印区域");
                // Tries point sizes 9 down to 2 and draws at the first one whose measured width is
                // under Rect's width; if none fits, the caption is left out.
                for(int i = 9;i >1;i--)
                {
                    Font font = new Font("微软雅黑", i);
                    if(g.MeasureString(text, font).Width < this.Rect.Width)
                    {
                        g.DrawString(text, font,SystemBrushes.WindowText,this.Rect, new StringFormat() { LineAlignment=StringAlignment.Center, Alignment=StringAlignment.Center });
                        break;
                    }
                }
                g.Dispose() ;
            }
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog works on a clone; changes reach uintConfig only through DoUpdateProperty,
            // either on OK below or through the delegate when the dialog applies.
            PrintAreaUnit uintConfigClone = uintConfig.DeepClone();
            UpdatePropertyDel upd = this.DoUpdateProperty;
            using (PrintAreaForm dlg = new PrintAreaForm(uintConfigClone, upd, isOnCreat))
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DoUpdateProperty(dlg.PrintAreaObject, 0);
                }
                else
                {
                    uintConfigClone = null;
                    // Cancel returns false without calling the base method.
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }


        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        /// <summary>
        /// Only resets the OffX and OffY collections; g is not used.
        /// </summary>
        public void VerifyControlProperty(Graphics g)
        {
            uintConfig.OffX.Clear();
            uintConfig.OffY.Clear();
        }
    }
}
