/*
 * Barcode shape for the HMI designer. It keeps its settings in a BarCodeUnit and draws through the
 * render helper before the base drawing. Settings are edited on a cloned copy in a dialog, and
 * every resize is forced to a square.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.BarCode
{
    [Serializable]
    [ControlDefConfigAttribute("BarCodeControl", typeof(BarCodeControl), typeof(UnitDefCtrlConfig))]
    public class BarCodeControl : BaseSelectedControl
    {

        public static UnitDefCtrlConfig Config;

        /// <summary>
        /// The setter uses an as cast, so assigning anything other than a BarCodeUnit leaves the
        /// settings null.
        /// </summary>
        public override BaseProperty Property { get { return uintConfig; } set { uintConfig = value as BarCodeUnit; } }

        private BarCodeUnit uintConfig = new BarCodeUnit() { IsOnlySquare = 1 };

        public BarCodeControl()
        {
        }


        public BarCodeControl(System.Drawing.Size size)
            : base(size)
        { }

        protected override void SetDefaultConfig()
        {

        }

        /// <summary>
        /// overwrite
        /// </summary>
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
           
            return uintConfig;
        }


        /// <summary>
        /// 绘制
        /// </summary>
        public override void Draw(System.Drawing.Graphics g)
        {
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        /// <summary>
        /// 绘制
        /// </summary>
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }
         /// <summary>
        /// 开启属性页
        /// </summary>
        /// <param name="isOnCreat">是否创建时显示。比如用工具箱创建时就算是true</param>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {

            // Edits a deep copy so that cancelling leaves the live settings unchanged, and hands
            // the form DoUpdateProperty as a delegate.
            BarCodeUnit oldCut = ObjectClone.DeepClone<BarCodeUnit>(uintConfig);
            UpdatePropertyDel del = new UpdatePropertyDel(DoUpdateProperty);
            using (BarCodeForm form = new BarCodeForm(oldCut,del, isOnCreat))
            {
                // On OK, the form's edited BarCode is applied. On cancel, the method returns false
                // and skips the base dialog step.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    DoUpdateProperty(form.BarCode);
                }
                else
                {
                    oldCut = null;
                    return false;
                }
            }




            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(System.Drawing.Size size)
        {
            base.OnSizeChanged(size);
        }

        public override void OnResized(System.Drawing.Rectangle oldrect, System.Drawing.Rectangle newrect)
        {
            // Uses the larger side and keeps the location. For example, a resize to 120x80 becomes
            // 120x120.
            int tem = newrect.Size.Width >= newrect.Size.Height ? newrect.Size.Width : newrect.Size.Height;

            Size newSize = new Size();
            newSize.Width = tem;
            newSize.Height = tem;
            Rectangle rect = newrect;
            rect.Size = newSize;

            base.OnResized(oldrect, rect);
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            // Returns the static Config, which is shared by every instance.
            return Config;
        }
    }
}
