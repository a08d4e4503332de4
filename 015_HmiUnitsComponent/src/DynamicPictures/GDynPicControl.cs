/*
 * Canvas control for a dynamic picture whose settings live in a GDynamicPictures unit held in
 * uintConfig. Whenever the control is resized, rotated or mirrored, each entry of the unit's
 * ImageFmtList that has a resource id gets its bitmap redrawn by DynamicPictureForm.DrawBitmap and
 * stored back under that same id, always before the base handler runs. Edits go through a dialog
 * on a deep clone. OnCompile shrinks the image configs of the original images to 1 by 1.
 */
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.ControlInterface;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.DynamicPictures
{
    [Serializable]
    [ControlDefConfig("GDynPicControl", typeof(GDynPicControl), typeof(UnitDefCtrlConfig))]
    public class GDynPicControl : BaseSelectedControl, INeedHandleOnCompile
    {

        /// <summary>
        /// Static and shared; when it is null, the sized constructor only copies the base size into
        /// the unit.
        /// </summary>
        public static UnitDefCtrlConfig Config = null; //控制分类

        GDynamicPictures uintConfig = new GDynamicPictures(); //控件属性encapsulation
        public GDynPicControl()
        {

        }
        public GDynPicControl(Size size) : base(size)
        {

            if (Config != null)
            {
                if (size.IsEmpty)
                {  //通过obj默认项填充控件的大小
                    this.Size = Config.Size;


                }
                if (Config.PicPaths != null && Config.PicPaths.Count > 0)
                {
                }
            }

            // Width and height are copied after any default is applied, so the unit matches the
            // control even when Config is null.
            uintConfig.Width = Size.Width;
            uintConfig.Height = Size.Height;
        }


        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        public override BaseProperty Property
        {
            get => uintConfig;
            // The setter uses as, so a value of another type stores null in uintConfig.
            set => uintConfig = value as GDynamicPictures;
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
        protected override bool ShowPropertyDialog(bool isOnCreat = false)//属性窗口
        {
            // The dialog edits a deep clone; OK applies it through UpdateProperty, while cancel
            // returns false and skips the base handler.
            var unitClone = ObjectClone.DeepClone(uintConfig);
            using (var frm = new DynamicPictureForm(unitClone, isOnCreat))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    UpdateProperty(unitClone);
                }
                else
                {
                    unitClone = null;
                    return false;
                }
            }


            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            if (uintConfig.ImageFmtList.Count > 0)
            {
                for (int i = 0; i < uintConfig.ImageFmtList.Count; i++)
                {
                    if (!uintConfig.ImageFmtList[i].ResIdRef.IsEmpty)
                    {
                        // The bitmap is drawn at the requested size, while the resource config
                        // records OutRect's size as it is before the base handler runs.
                        ResImageConfig config = new ResImageConfig() { Size = this.OutRect.Size };
                        Bitmap bmp = DynamicPictureForm.DrawBitmap(uintConfig, size, i);
                        ProjectControl.Instance.ProjectResourceControl.AddImageRes(bmp, config, uintConfig.ImageFmtList[i].ResIdRef);
                    }
                }
            }
            base.OnSizeChanged(size);
        }

        public override void OnRoate()
        {
            if (uintConfig.ImageFmtList.Count > 0)
            {
                for (int i = 0; i < uintConfig.ImageFmtList.Count; i++)
                {
                    if (!uintConfig.ImageFmtList[i].ResIdRef.IsEmpty)
                    {
                        ResImageConfig config = new ResImageConfig() { Size = this.OutRect.Size };
                        // Rotation redraws each referenced image at OutRect's current size and
                        // re-registers it under its existing id.
                        Bitmap bmp = DynamicPictureForm.DrawBitmap(uintConfig, this.OutRect.Size, i);
                        ProjectControl.Instance.ProjectResourceControl.AddImageRes(bmp, config, uintConfig.ImageFmtList[i].ResIdRef);
                    }
                }
            }
            base.OnRoate();
        }
        public override void OnMirror()
        {
            if (uintConfig.ImageFmtList.Count > 0)
            {
                for (int i = 0; i < uintConfig.ImageFmtList.Count; i++)
                {
                    // Mirroring repeats the same redraw at OutRect's current size.
                    if (!uintConfig.ImageFmtList[i].ResIdRef.IsEmpty)
                    {
                        ResImageConfig config = new ResImageConfig() { Size = this.OutRect.Size };
                        Bitmap bmp = DynamicPictureForm.DrawBitmap(uintConfig, this.OutRect.Size, i);
                        ProjectControl.Instance.ProjectResourceControl.AddImageRes(bmp, config, uintConfig.ImageFmtList[i].ResIdRef);
                    }
                }
            }
            base.OnMirror();
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public void OnCompile()
        {
            foreach (var gid in uintConfig.OriginalImages)
            {
                // Each original image is taken as a bitmap resource; its image config size is set
                // to 1 by 1 and the item is invalidated.
                BmpProjectResourceItem item = gid.Item as BmpProjectResourceItem;
                item.ImageConfig.Size = new Size(1, 1);
                item.Invalid();
            }
        }
    }

}
