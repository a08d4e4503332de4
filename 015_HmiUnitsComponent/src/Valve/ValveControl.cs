/*
 * Defines a selectable valve shape whose settings live in a ValveUnit that also serves as its
 * property and display unit. The constructor seeds two image keys from the shared type config.
 * Resizing rescales each bound image and recomputes an inner rectangle from an SVG file beside the
 * second image. The property dialog works on a deep clone, and copying the shape also copies its
 * bound variables.
 */
using Hmi.Frame.Comm;
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.Units.ControlStyle;
using Hmi.Units.Component.GraphicBar;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.BaseTool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Hmi.Units.Component.Valve
{
    [Serializable]
    [ControlDefConfigAttribute("ValveControl", typeof(ValveControl), typeof(UnitDefCtrlConfig))]
    public class ValveControl : BaseSelectedControl
    {
        /// <summary>
        /// Shared by every valve instance; while it is null the constructor skips the size and
        /// image defaults, and GetConfig returns null.
        /// </summary>
        public static UnitDefCtrlConfig Config;
        private ValveUnit uintConfig = new ValveUnit();
        public ValveUnit XJValveUnit
        {
            get { return uintConfig; }
            set { uintConfig = value; }
        }
        public override BaseProperty Property
        {
            get { return uintConfig; }
            set { uintConfig = value as ValveUnit; }
        }

        public ValveControl()
        {

        }

        /// <summary>
        /// An empty size is replaced by the config's size. Keys 0 and 1 take the config's default
        /// resources only if they are still empty and the config lists at least one picture path.
        /// </summary>
        public ValveControl(System.Drawing.Size size) : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    this.Size = Config.Size;
                }
                if (Config.PicPaths != null && Config.PicPaths.Count > 0 && uintConfig.Key[0].IsEmpty)
                    uintConfig.Key[0] = Config.GetDefaultRes(0);
                if (Config.PicPaths != null && Config.PicPaths.Count > 0 && uintConfig.Key[1].IsEmpty)
                    uintConfig.Key[1] = Config.GetDefaultRes(1);
            }
            // Runs whether or not Config exists, so the unit's width and height always match the
            // control's final size.
            uintConfig.Width = this.Size.Width;
            uintConfig.Height = this.Size.Height;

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
        /// Edits a deep clone so that cancelling leaves the current settings untouched; cancel
        /// returns false without calling the base, while OK applies the dialog's result and then
        /// defers to the base.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            var clone = uintConfig.DeepClone<ValveUnit>();
            UpdatePropertyDel del = new UpdatePropertyDel(DoUpdateProperty);
            using (ValveForm valveForm = new ValveForm(clone, del, isOnCreat))
            {
                if (valveForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DoUpdateProperty(valveForm.Valve, 0);
                }
                else
                {
                    clone = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        /// Each non-empty key has its bitmap image config set to the new size and invalidated. The
        /// inner rectangle is then cleared and recomputed from Key[1], the second image.
        /// </summary>
        protected override void OnSizeChanged(Size size)
        {
            if (uintConfig.Key.Length > 0)
            {
                for (int i = 0; i < uintConfig.Key.Length; i++)
                {
                    if (!uintConfig.Key[i].IsEmpty)
                    {
                        (uintConfig.Key[i].Item as Project.Units.Resource.BmpProjectResourceItem).ImageConfig.Size = size;
                        (uintConfig.Key[i].Item as Project.Units.Resource.BmpProjectResourceItem).Invalid();
                    }
                }

                uintConfig.InnerRect = new Rectangle();
                var resImg = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(uintConfig.Key[1]);
                // A missing image config, image file or companion SVG ends the handler here with
                // the inner rectangle left empty.
                if (resImg == null) { base.OnSizeChanged(size); return; }
                var res = Project.Units.Resource.ResImageConfig.Clone(resImg);  //不改变原始大小       
                if (string.IsNullOrEmpty(res.Path) || !File.Exists(res.Path)) { base.OnSizeChanged(size); return; }
                var idx = res.Path.LastIndexOf(".");
                // The companion path drops everything from the last dot onward, so res/valve.png
                // gives res/valve_DrawRect.svg.
                var path = res.Path.Substring(0, idx);
                var targetPath = path + "_DrawRect.svg";    //用Draw的宽高的比较
                if (string.IsNullOrEmpty(targetPath) || !File.Exists(targetPath)) { base.OnSizeChanged(size); return; }
                var svgdoc = Svg.SvgDocument.Open(Path.GetFullPath(targetPath));
                // The SVG is drawn at the resource image config's width and height, and the
                // resulting draw rectangle becomes the inner mask rectangle.
                svgdoc.Width=(resImg.Size.Width);
                svgdoc.Height=(resImg.Size.Height);
                var drawRect = HMIService.Reses.Draw(svgdoc, resImg.Size.Width, resImg.Size.Height);
                uintConfig.InnerRect = BarForm.CaculateMaskRectangle(drawRect);
            }
            // Reached when the inner area was computed; each early return calls the base
            // handler itself.
            base.OnSizeChanged(size);
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        /// <summary>
        /// Rotation and mirroring only reach the base handlers when the matching Enable check
        /// returns true.
        /// </summary>
        public override void OnRoate()
        {
            if (this.EnableRoate())
                base.OnRoate();
        }

        public override void OnMirror()
        {
            if (this.EnableMirror())
                base.OnMirror();
        }

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // Copies the read and speed variables along with the shape, using the same offset and
            // segment numbers as the copy.
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef>() { uintConfig.ReadVar, uintConfig.SpDataVarId }, offsetNumber, segmentNumber, false);
        }
    }
}
