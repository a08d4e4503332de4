/*
 * Editor control that shows a picture resource, or a dashed placeholder with a prompt when no
 * picture is set. The Graphics overload renders through HmiRenderHelper. The native HDC overload
 * applies rotation and mirroring, then draws the resource's first frame from ResourceCache under
 * the key "hash|First". That frame is built by GetImg from the original file bytes. Resizing,
 * compiling and loading old items all rebuild the resource item through
 * PartHelper.SetGifResourceItem, using the format that GetFormat derives from GifPath. Deletion
 * evicts the cached frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


using System.Drawing;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.Shape;

using Hmi.UI;

using Hmi.Units.ControlStyle;
using System.Drawing.Imaging;
using Hmi.Project.Units.Resource;
using Hmi.BaseTool;
using Hmi.Units.Component.Graphic.GraphicGifPic;
using Hmi.Project.Units.Comm;
using Hmi.Project.ControlInterface;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Hmi.Project.Modules.Units.Resource;
using Hmi.Units.Component.Graphic;
using Hmi.Project.Control;

namespace Hmi.Units.Component.GraphicGifPic
{
    /// <summary>
    /// 小GIF图片部件----------------------私有数据
    /// </summary>
    [Serializable, ControlDefConfig("GGifPicControl", typeof(GGifPicControl), typeof(UnitDefCtrlConfig))]
    public class GGifPicControl : BaseSelectedControl, INeedHandleOnCompile
    {

        /// <summary>
        /// One static config is shared by every instance and may be null. The size constructor
        /// checks for null before using it.
        /// </summary>
        public static UnitDefCtrlConfig Config = null;
        public override BaseDefCtrlConfig GetConfig()
        {
            return GGifPicControl.Config;
        }
        /// <summary>
        /// 小GIF图片部件配置单元
        /// </summary>
        private GGifPicUnit uintConfig = new GGifPicUnit();
        [NonSerialized]
        private BufferedGraphics bg;

        /// <summary>
        /// Holds the hash of the last resource loaded by GetImg.
        /// </summary>
        private string currentHash = null;

        public override BaseProperty Property
        {
            get { return uintConfig; }
            set { uintConfig = value as GGifPicUnit; }
        }

        /// <summary>
        /// 小GIF图片部件的构造函数
        /// </summary>
        /// <param name="size">部件的尺寸</param>
        public GGifPicControl() { }
        /// <summary>
        /// An empty size is replaced by the default size from Config, when one is set. The
        /// resulting size is then copied into the unit's Width and Height.
        /// </summary>
        public GGifPicControl(Size size)
            : base(size)
        {
            if (GGifPicControl.Config != null)
            {
                if (size.IsEmpty)
                {
                    this.Size = GGifPicControl.Config.Size;
                }
            }
            uintConfig.Width = this.Size.Width;
            uintConfig.Height = this.Size.Height;
        }
        #region 接口GetDisplayPropertyUint方法实现
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }
        #endregion 接口GetDisplayPropertyUint方法实现
        #region 接口Draw方法实现
        /// <summary>
        /// 绘制小GIF图片部件
        /// 根据Property显示GIF\选择框与大小
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            HmiRenderHelper.Render(g, this);
            // The placeholder is drawn only when there is neither a path nor a resource reference.
            if (String.IsNullOrEmpty(uintConfig.GifPath) && this.uintConfig.ResIdRefs.Count == 0)
            {
                DrawRectAndString(g);
            }
            base.Draw(g);
        }
        /// <summary>
        /// C++ 调用进行部件图片的绘制
        /// </summary>
        /// <param name="hdc"></param>
        public override void Draw(IntPtr hdc)
        {
            // A hidden control skips all of its own drawing and only runs the base drawing.
            if (IsHide)
            {
                base.Draw(hdc);
                return;
            }
            Graphics g2 = Graphics.FromHdc(hdc);


            //保存画布原有状态，绘制完毕之后还原
            System.Drawing.Drawing2D.GraphicsState gs = g2.Save();
            //设置画布变换为扭曲变换
            System.Drawing.Drawing2D.Matrix mat = g2.Transform;
            //如果可以旋转
            if (this.EnableRoate())
            {
                
                // A rotation is applied only for angles strictly between 0 and 360. The rotation
                // is by 360 minus the angle around the control's centre. For example, position
                // (100,50), size 80x30 and angle 90 give RotateAt(270, (140,65)).
                if (Property.RotateAngle > 0 && Property.RotateAngle < 360)
                {
                    mat.RotateAt(360 - Property.RotateAngle, new PointF(Property.Position.X + Property.Size.Width / 2, Property.Position.Y + Property.Size.Height / 2));
                }
            }
            if (this.EnableMirror())
            {
                switch (uintConfig.MirrorState)
                {
                    case 0:
                         break;
                    case 1:
                        //水平镜像
                        mat.Scale(-1, 1, System.Drawing.Drawing2D.MatrixOrder.Append);
                        // The scale is negated and then shifted by 2X+W, so x maps to 2X+W−x and
                        // the control's left and right edges swap in place. For example, with X=10
                        // and W=100, x=10 maps to 110.
                        mat.Translate(2 * this.Rect.X + this.Rect.Width, 1, System.Drawing.Drawing2D.MatrixOrder.Append);
                        break;
                    case 2:
                        //水平垂直镜像
                        mat.Scale(-1, -1, System.Drawing.Drawing2D.MatrixOrder.Append);
                        // Both axes are reflected in place, using the same 2X+W and 2Y+H shifts as
                        // the single-axis cases.
                        mat.Translate(2 * this.Rect.X + this.Rect.Width, 2 * this.Rect.Y + this.Rect.Height, System.Drawing.Drawing2D.MatrixOrder.Append);
                        break;
                    case 3:
                        //垂直镜像
                        mat.Scale(1, -1, System.Drawing.Drawing2D.MatrixOrder.Append);
                        mat.Translate(1, 2 * this.Rect.Y + this.Rect.Height, System.Drawing.Drawing2D.MatrixOrder.Append);
                        break;
                }
            }
            //为新的扭曲变化
            g2.Transform = mat;

            if (String.IsNullOrEmpty(uintConfig.GifPath) && this.uintConfig.ResIdRefs.Count == 0)
            {
                DrawRectAndString(g2);
            }
            // The saved state is restored here, so the rotation and mirror transform affect only
            // the placeholder, and the image below is drawn untransformed.
            g2.Restore(gs);

            //如果两个资源都没有值无法绘制
            if (uintConfig.ResIdRefs != null && uintConfig.ResIdRefs.Count > 0 && uintConfig.ResIdRefs[0] != null && uintConfig.ResIdRefs[0].Item != null)
            {
                Image img;
                // 兼容旧版本，检查是否有Pixels，如果没有Pixels则填充一次
                if (uintConfig.ResIdRefs[0].Item is GifProjectResourceItem)
                {
                    // Resource items that have no GifConfig are filled in here, before their hash
                    // is read for the cache key.
                    var old = (uintConfig.ResIdRefs[0].Item as GifProjectResourceItem)?.GifConfig;
                    if (old == null)
                    {
                        var format = GetFormat();
                        PartHelper.SetGifResourceItem(uintConfig, uintConfig.ResIdRefs[0], null, format);
                    }
                }
                var ph = uintConfig.ResIdRefs[0].Item.GetHash();
                string keyFirst = ph + "|First";

                // A key that is present but maps to no image is treated like a miss: the image is
                // rebuilt from the resource and stored again.
                if (ResourceCache.Contain(keyFirst))
                {
                    img = ResourceCache.GetImage(keyFirst);
                    if (img == null)
                    {
                        img = GetImg();
                        if (img != null)
                        {
                            // The image returned by AddImage is the one that is drawn.
                            img = ResourceCache.AddImage(keyFirst, img);
                        }
                    }
                }
                else
                {
                    img = GetImg();
                    if (img != null)
                    {
                        img = ResourceCache.AddImage(keyFirst, img);
                    }
                }

                if (img != null)
                {
                    g2.DrawImage(img, this.OutRect.Location);
                }
            }
            // The Graphics created from the HDC is disposed here before the base drawing runs on
            // the same handle.
            g2.Dispose();
            base.Draw(hdc);
        }

        public System.Drawing.Image GetImg()
        {
            if (uintConfig.ResIdRefs != null && uintConfig.ResIdRefs.Count > 0)
            {
                ProjectResourceItem projectResourceItem = uintConfig.ResIdRefs[0].Item;
                // Records the resource hash before the file data is fetched, so it is set even
                // when loading returns null.
                this.currentHash = projectResourceItem.GetHash();
                var data = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(projectResourceItem?.FileHash)?.FileData;
                if (data == null) return null;
                // Decodes the stored original file bytes, then passes the result to
                // GifHelper.HandleEachImg at the unit's size. GIF resource items get a null image
                // format and other items get the unit's ImageFmt.
                var img = Image.FromStream(new System.IO.MemoryStream(data));
                var e = GifHelper.HandleEachImg(img, projectResourceItem is GifProjectResourceItem ? null : uintConfig.ImageFmt, uintConfig.Size);
                if (e != null)
                {
                    return e;
                }
            }

            return null;
        }
        /// <summary>
        /// 获取路径类型：gif；绝对图片路径；工程文件路径
        /// </summary>
        /// <returns></returns>
        private GifConfig.PictureFormat GetFormat()
        {
            GifConfig.PictureFormat type;
            // 传输类型修改为Gif\BMP\SVG:其中Bmp对应 GifConfig.PictureFormat.Auto=1
            if (!String.IsNullOrEmpty(uintConfig.GifPath))
            {
                // Only all-lowercase or all-uppercase endings match, so "a.Gif" falls through to
                // Auto. The check is on the text ending without a dot.
                if (uintConfig.GifPath.EndsWith("gif") || uintConfig.GifPath.EndsWith("GIF"))//gif路径
                {
                    type = GifConfig.PictureFormat.Gif;
                }
                else if (uintConfig.GifPath.EndsWith("svg") || uintConfig.GifPath.EndsWith("SVG"))
                {
                    type = GifConfig.PictureFormat.Svg;
                }
                else
                {
                    type = GifConfig.PictureFormat.Auto;
                }
            }
            else // 资源文件
            {
                // Without a path, the picture comes from a project resource and is always treated
                // as Auto.
                type = GifConfig.PictureFormat.Auto;
            }
            return type;
        }
        /// <summary>
        /// 创建图片缓冲对象
        /// </summary>
        public void CreateBufferdGraphics(Graphics gra, Image img, Rectangle rec)
        {
            // Any earlier buffer is disposed before a new one is allocated for the given
            // rectangle. The image is drawn into the buffer at the rectangle's top-left corner and
            // is not rendered to the target here.
            if (bg != null)
            {
                bg.Dispose();
            }
            BufferedGraphicsContext context = BufferedGraphicsManager.Current;
            bg = context.Allocate(gra, rec);
            Graphics g = bg.Graphics;
            g.DrawImage(img, rec.X, rec.Y);
        }

        private void DrawRectAndString(Graphics g)
        {
            Pen print = new Pen(Color.Black, 1);
            print.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // Draws a dashed one-pixel black border around Rect, with the localized prompt centred
            // both ways inside it.
            g.DrawRectangle(print, this.Rect);

            string strMention = LanguageHelper.Ins.GetValueFromText("暂未选择图片");
            Font f = new Font("宋体", 9);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            g.DrawString(strMention, f, new SolidBrush(Color.Black), this.Rect, sf);
        }
        #endregion 接口Draw方法实现

        #region 接口ShowProertyDialog方法实现
        /// <summary>
        /// 直接弹出选择图片的窗口
        /// </summary>
        /// <returns></returns>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            //每次打开都会重新创建一个这样的对象。
            GGifPicUnit gifPicUnitTemp = ObjectClone.DeepClone(this.uintConfig);
            // The dialog edits a deep clone, so the live config changes only when DoUpdateProperty
            // runs after OK.
            UpdatePropertyDel del = new UpdatePropertyDel(this.DoUpdateProperty);
            using (GGifPicForm frmEditConfig = new GGifPicForm(gifPicUnitTemp, del, isOnCreat))
            {
                if (frmEditConfig.ShowDialog() == DialogResult.OK)
                {
                    this.DoUpdateProperty(frmEditConfig.Gif);
                }
                else
                {
                    gifPicUnitTemp = null;
                    // A cancelled dialog returns false without calling the base dialog handling.
                    return false;
                }
            }

            return base.ShowPropertyDialog(isOnCreat);
        }
        #endregion 接口ShowProertyDialog方法实现

        protected override void OnSizeChanged(System.Drawing.Size size)
        {
            // The resource item is rebuilt for the new size before the base size handling runs.
            if (this.uintConfig.ResIdRefs.Count > 0)
            {
                var format = GetFormat();
                PartHelper.SetGifResourceItem(uintConfig, uintConfig.ResIdRefs[0], null, format);
            }
            base.OnSizeChanged(size);
        }
        /// <summary>
        /// 选择图片编译调用
        /// </summary>
        public void OnCompile()
        {
            // Compiling does nothing when there is no resource reference, even with a path set.
            if (uintConfig.ResIdRefs == null || uintConfig.ResIdRefs.Count == 0)
                return;
            // The item is regenerated with the format derived from GifPath.
            var format = GetFormat();
            PartHelper.SetGifResourceItem(uintConfig, uintConfig.ResIdRefs[0], null, format);
        }
        /// <summary>
        /// 旋转的时候
        /// </summary>
        public override void OnRoate()
        {
            // Rotation is ignored until a path or a resource reference exists. OnMirror below uses
            // the same guard.
            if (String.IsNullOrEmpty(this.uintConfig.GifPath) && (uintConfig.ResIdRefs == null || uintConfig.ResIdRefs.Count == 0)) return;
            base.OnRoate();
        }/// <summary>
         /// 镜像的时候调用
         /// </summary>
        public override void OnMirror()
        {
            if (String.IsNullOrEmpty(this.uintConfig.GifPath) && (uintConfig.ResIdRefs == null || uintConfig.ResIdRefs.Count == 0)) return;
            base.OnMirror();
        }
        /// <summary>
        /// 删除时调用
        /// </summary>
        public override void OnDeleted(bool isRelease = false)
        {
            base.OnDeleted(isRelease);
            // Evicts the same "hash|First" cache key that the HDC drawing fills. This runs only
            // when the first reference is not empty.
            if (uintConfig.ResIdRefs.Count > 0&&!uintConfig.ResIdRefs[0].IsEmpty)
            {
                string hashString = uintConfig.ResIdRefs[0].Item.GetHash();
                string keyFirst = hashString + "|First";
                Hmi.Project.Modules.Units.Resource.ResourceCache.Remove(keyFirst);
            }
        }
    }
}
