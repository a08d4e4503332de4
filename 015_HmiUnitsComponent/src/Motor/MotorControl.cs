/*
 * Motor display control: pairs a drawable shape with a MotorData property unit that supplies its
 * size, state variable and per-status key images. Construction fills empty images from the shared
 * static Config. Editing works on a deep clone, which is applied only when the dialog returns OK.
 * Resizing pushes the new size into every bound image. Copying also copies the state variable
 * reference with the same offset and segment numbers.
 */
using System.Collections.Generic;

using Hmi.UI;
using System;
using System.Drawing;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Project.Control;
using Hmi.Project.Var;
using Hmi.Units.ControlStyle;

namespace Hmi.Units.Component.Motor
{
    [Serializable()]
    [ControlDefConfig("MotorControl", typeof(MotorControl), typeof(UnitDefCtrlConfig))]
    public class MotorControl : BaseSelectedControl
    {
        /// <summary>
        /// Shared by every instance. While it is null, the constructor applies no default size and
        /// no default images.
        /// </summary>
        public static UnitDefCtrlConfig Config = null;

        MotorData unitConfig = new MotorData();

        private bool onceEnterDraw = false;

        public MotorControl()
            : base()
        {

        }
        /// <summary>
        /// The size is passed to base first. Size and images are adjusted afterwards, so the data
        /// unit sees the final values.
        /// </summary>
        public MotorControl(System.Drawing.Size size)
            : base(size)
        {
            if (Config != null)
            {
                // An empty requested size falls back to the configured default size.
                if (size.IsEmpty)
                    this.Size= Config.Size;
                // Each key image slot that is still empty gets the default resource at the same
                // index, up to the number of configured picture paths.
                for (int i = 0; i < Config.PicPaths.Count; i++)
                {
                    if (unitConfig.KeyImgs[i].IsEmpty)
                        unitConfig.KeyImgs[i] = Config.GetDefaultRes(i);
                }
               
            }
           
            // Copies the final control size into the data unit, after any fallback to Config.Size.
            unitConfig.Width = this.Size.Width;
            unitConfig.Height = this.Size.Height;
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override OBVITEC.Core.Comm.BaseProperty Property
        {
            get
            {
                return unitConfig;
            }
            // Uses 'as', so assigning an object that is not a MotorData leaves unitConfig null.
            set
            {
                unitConfig = value as MotorData;
            }
        }

        //获取数据单元用于编译
        public override Hmi.Project.Units.Comm.BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return unitConfig;
        }

        //显示（用于HMI）
        public override void Draw(System.Drawing.Graphics g)
        {
            // Renders the motor before base drawing, so base output is painted on top.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }
        //显示（用于HMI）
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        public override void OnDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowPropertyDialog();
            base.OnDoubleClick(sender, e);
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog edits a deep clone, so cancelling leaves the live unitConfig unchanged.
            MotorData data = ObjectClone.DeepClone<MotorData>(unitConfig);
            using (MotorForm dlg = new MotorForm(data))
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.UpdateProperty(data);
                  
                }
                else
                {
                    // A cancelled dialog returns false at once, and the base dialog handling is
                    // never reached.
                    data = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            for (int i = 0; i < unitConfig.KeyImgs.Length; i++)
            {
                // Empty slots have no resource item and are skipped. Every bound bitmap is resized
                // to the new size and invalidated.
                if (unitConfig.KeyImgs[i].IsEmpty)
                    continue;
                (unitConfig.KeyImgs[i].Item as Project.Units.Resource.BmpProjectResourceItem).ImageConfig.Size = size;
                (unitConfig.KeyImgs[i].Item as Project.Units.Resource.BmpProjectResourceItem).Invalid();
            }
            base.OnSizeChanged(size);
        }

        /// <summary>
        /// Rotation reaches the base only when EnableRoate permits it. Mirroring below follows the
        /// same rule.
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

        public override void OnCopyed(OBVITEC.Core.Shape.BaseShape newshape,int offsetNumber = 0, int segmentNumber = 0,int winno=-1,bool blockRename=false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // The state variable is copied after the shape copy, using the same offset and segment
            // numbers as the shape.
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef>() { unitConfig.DataCtlSign }, offsetNumber, segmentNumber);
        }
    }
}
