/*
 * Editor-side stirrer shape that keeps all its drawable state in one StirrerUnit, returned both as
 * the editable Property and as the display unit the render helper draws from. A static Config,
 * shared by every instance, supplies the default size and the default images for the unit's three
 * Key slots when a control is built with a size. The property dialog edits a deep clone, and
 * DoUpdateProperty is called with the form's result when the dialog returns OK. Resizing pushes
 * the new size into every assigned image resource, and copying also duplicates the unit's two
 * bound data variables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Var;

using Hmi.UI;

using Hmi.Units.ControlStyle;

using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;


using Newtonsoft.Json;

namespace Hmi.Units.Component.Stirrer
{
    /// <summary>
    /// 屏上组态编辑的控件
    /// </summary>
    [Serializable]
    [ControlDefConfigAttribute("StirrerControl", typeof(StirrerControl), typeof(UnitDefCtrlConfig))]
    public class StirrerControl : BaseSelectedControl
    {
        #region 屏上控件加载时的配置信息
        /// <summary>
        /// Shared by all stirrer controls; when it is null, the sized constructor assigns no
        /// default size or images.
        /// </summary>
        public static new UnitDefCtrlConfig Config;
        #endregion
        #region 实型控件的属性信息

        /// <summary>
        /// Backing field for both XJStirrerUnit and Property, so setting either one replaces the
        /// same unit.
        /// </summary>
        private StirrerUnit uintConfig = new StirrerUnit();

        /// <summary>
        /// 实绘控件的属性,此处将实绘属性简化为只属性，对控件属性非直接操作也无需设置实绘属性
        /// </summary>
        public StirrerUnit XJStirrerUnit
        {
            get
            {
                return uintConfig;
            }
            set
            {
                uintConfig = value;
            }
        }

        public override BaseProperty Property
        {
            get
            {
                return uintConfig;
            }
            set
            {
                // A value that is not a StirrerUnit makes the as-cast yield null, and that null is
                // stored.
                uintConfig = value as StirrerUnit;
            }
        }

        /// <summary>
        /// 根据控件属性，获取实绘控件绘制的单元  此处的实例单元用于给实绘单元绘制提供数据
        /// </summary>
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        /// <summary>
        /// 返回控件配置信息
        /// </summary>
        /// <returns>默认返回当前项目工具配置对象</returns>
        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }
        #endregion

        #region 构建自定义控件
        /// <summary>
        /// Applies no Config defaults and does not copy the size into the unit's Width and Height.
        /// </summary>
        public StirrerControl()
            : base()
        {
        }
        /// <summary>
        /// 构建自定义控件
        /// </summary>
        /// <param name="size">控件大小</param>
        public StirrerControl(Size size)
            : base(size)
        {
            if (Config != null)
            {
                // Only an empty size falls back to the configured one; StirrerCmd passes 90×180,
                // so there this branch is skipped.
                if (size.IsEmpty)
                    this.Size = Config.Size;

                // Each of the three image slots is filled from the configured defaults only while
                // it is still empty, so images already on the unit are kept.
                if (Config.PicPaths != null && Config.PicPaths.Count > 0 && uintConfig.Key[0].IsEmpty)
                    uintConfig.Key[0] = Config.GetDefaultRes(0);
                if (Config.PicPaths != null && Config.PicPaths.Count > 0 && uintConfig.Key[1].IsEmpty)
                    uintConfig.Key[1] = Config.GetDefaultRes(1);
                if (Config.PicPaths != null && Config.PicPaths.Count > 0 && uintConfig.Key[2].IsEmpty)
                    uintConfig.Key[2] = Config.GetDefaultRes(2);
            }
            // Copies the control's final size into the unit, so the unit starts out with the
            // control's dimensions.
            uintConfig.Width = Size.Width;
            uintConfig.Height = Size.Height;

        }
        #endregion

        #region 实现编辑控件的绘制方法
        public override void Draw(Graphics g)
        {
            // The helper renders this control first and the base drawing follows, so the base
            // output is painted over it.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        #endregion

        #region 显示控件属性对话框
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The form works on a deep copy, so edits it makes to temp do not change uintConfig
            // directly.
            StirrerUnit temp = ObjectClone.DeepClone<StirrerUnit>(uintConfig);
            UpdatePropertyDel updatePropertyDel = new UpdatePropertyDel(DoUpdateProperty);
            using (StirrerForm frm = new StirrerForm(temp, updatePropertyDel, isOnCreat))
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // On OK the form's Stirrer result goes through the same update routine the
                    // form was given, with 0 as the second argument.
                    DoUpdateProperty(frm.Stirrer, 0);
                }
                else
                {
                    temp = null;
                    // Cancelling returns false and skips the base dialog handling.
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        /// 大小变化的变换
        /// </summary>
        protected override void OnSizeChanged(Size size)
        {
            // Every non-empty image slot gets its bitmap config set to the new control size and is
            // then invalidated; empty slots are skipped.
            if (uintConfig.Key.Length > 0)
            {
                for (int i = 0; i < uintConfig.Key.Length; i++)
                {
                    if (!uintConfig.Key[i].IsEmpty)
                    {
                        (uintConfig.Key[i].Item as BmpProjectResourceItem).ImageConfig.Size = size;
                        (uintConfig.Key[i].Item as BmpProjectResourceItem).Invalid();
                    }
                }
            }
            base.OnSizeChanged(size);
        }
        #endregion
        #region 旋转，镜像

        public override void OnRoate()
        {
            // Rotation and mirroring run only when the matching Enable check allows them.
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
        #endregion
        #region 复制
        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // The read and speed variables are copied with the same offset and segment numbers as
            // the shape.
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef>() { uintConfig.ReadVar, uintConfig.SpDataVarId },
                offsetNumber, segmentNumber, false);
        }
        #endregion
    }
}
