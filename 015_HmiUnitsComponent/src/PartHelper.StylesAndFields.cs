/*
 * Static helpers for display styling and window checks. One method keeps each string style's
 * per-state list in step with whether a string resource shows text. Another replaces certain font
 * names with a fallback font, and two overloads report whether a window, or its top or bottom
 * template window, holds a camera or video player. Shared static fields cover font sizing, a
 * min/max pair and a centered default string format used for drawing.
 */
#region using

using System;
using System.Drawing;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Modules;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Events;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Project.Units.Style;
using System.Linq;
using System.Collections.Generic;
using Hmi.Units.Component.CameraPlayer;
using Hmi.Units.Component.VideoPlayer;
using System.Collections;



#endregion

namespace Hmi.Units.Component
{
    public partial class PartHelper
    {

        #region 辅助函数

        /// <summary>
        /// Builds per-state style lists when a label or string is in use and its text is visible,
        /// and drops them otherwise. A style that already has a list keeps it unchanged, whatever
        /// its length, so callers that need fresh states must clear MutiStyles first.
        /// </summary>
        static bool ischange = false;public static void UpdateStringStyles(StringRes res, StringStyle[] csses)
        {
            //根据必要字符串属性设置字符串显示样式
            //此步骤需要放置到最后
            if ((res.IsLabelUsed || res.IsStringUsed) && res.IsTextVisble)
            {
                //如果要使用多状态，则设置一个空的列表
                foreach (StringStyle s in csses)
                {
                    if (s.MutiStyles == null)
                    {
                        s.MutiStyles = new List<StringStyle>();
                        // Each new list gets exactly eight states, each starting as a copy of the
                        // base style.
                        for (int i = 0; i < 8; i++)
                        {
                            // At this point s.MutiStyles already holds the copies added on earlier
                            // passes, so the copy carries them along; the next line clears it to
                            // keep nesting one level deep.
                            StringStyle newStyle = s.DeepCopyByBinary();
                            newStyle.MutiStyles = null;
                            s.MutiStyles.Add(newStyle);
                        }
                    }
                }
            }
            else
            {
                //如果不使用多状态，则直接取消列表
                foreach (StringStyle s in csses)
                {
                    if (s.MutiStyles != null)
                    {
                        s.MutiStyles = null;
                    }
                }
            }

        }

        /// <summary>
        /// Swaps fonts whose name contains "华文", starts with "ST" in any case, or equals "Arial
        /// Black" for "微软雅黑", on the base style and on every state style. A null style is ignored.
        /// </summary>
        public static void ResetStringStyle(StringStyle css)
        {
            if (css == null)
                return;
            if (css.Fonts.Name.Contains("华文") || css.Fonts.Name.StartsWith("ST", StringComparison.OrdinalIgnoreCase) || css.Fonts.Name == "Arial Black")
                css.Fonts.Name = "微软雅黑";
            if (css.MutiStyles != null)
            {
                foreach (var s in css.MutiStyles)
                {
                    if (s.Fonts.Name.Contains("华文") || s.Fonts.Name.StartsWith("ST", StringComparison.OrdinalIgnoreCase) || s.Fonts.Name == "Arial Black")
                        s.Fonts.Name = "微软雅黑";
                }
            }
        }


        /// <summary>
        /// 是否包含摄像头控件或视频控件
        /// </summary>
        /// <param name="winId"></param>
        /// <returns></returns>
        public static bool IsContainCameraOrVideo(int winId)
        {
            // An unknown window number gives false rather than an error.
            HMIWindow win = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winId);
            if (win == null)
                return false;
            return IsContainCameraOrVideo(win);
        }

        /// <summary>
        /// 是否包含摄像头控件或视频控件
        /// </summary>
        /// <param name="win"></param>
        /// <returns></returns>
        public static bool IsContainCameraOrVideo(HMIWindow win)
        {
            // Scans only top-level shapes, and looks one level into union shapes. A union nested
            // inside another union is not searched.
            BaseShape find = win.shapes.Find(shape =>
            {
                // 如果是组合图元,则把每一个图元进行判断
                if (shape is UnionShape uShape)
                {
                    foreach (var unitShape in uShape.shapes)
                    {
                        // 如果是摄像头播放控件
                        if (unitShape is CameraPlayerControl)
                        {
                            return true;
                        }
                        // 如果是视频播放控件
                        if (unitShape is VideoPlayerControl)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // 如果是摄像头播放控件
                    if (shape is CameraPlayerControl)
                    {
                        return true;
                    }
                    // 如果是视频播放控件
                    if (shape is VideoPlayerControl)
                    {
                        return true;
                    }
                }
                return false;
            });

            if (find != null)
                return true;

            // Template windows are checked recursively, so a player on the top or bottom window
            // counts for this window too. Ids of zero or below mean there is no template window.
            if (win.Tempelement.TopWinId > 0)
            {
                HMIWindow tempWin = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(win.Tempelement.TopWinId);
                if (tempWin != null)
                {
                    if (IsContainCameraOrVideo(tempWin))
                        return true;
                }
            }
            if (win.Tempelement.BottomWinId > 0)
            {
                HMIWindow tempWin = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(win.Tempelement.BottomWinId);
                if (tempWin != null)
                {
                    if (IsContainCameraOrVideo(tempWin))
                        return true;
                }
            }

            return false;
        }

        #endregion

        #region 组态字体相关

        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);
        
        

        /// <summary>
        /// Computed once, when the class is first used: 4 when the project font unit is 0,
        /// otherwise 4 px converted to points. A later change of font unit does not update it.
        /// </summary>
        private static float _minFontSize = ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == 0 ? 4f : ConvertHelper.PxToPt(4f);

        private static List<float> _fontSizeCollection = null;

        /// <summary>
        /// Two separate tables that start out empty.
        /// </summary>
        static List<Hashtable> htFonts = new List<Hashtable>() { new Hashtable(), new Hashtable() };

       

        #endregion

        #region 通用类型

        /// <summary>
        /// Bounds are held as object, so any boxed type fits. Callers must cast back to the real
        /// type, and nothing checks that Min is below Max.
        /// </summary>
        public struct DataRange
        {
            public object Max;
            public object Min;
        }

        #endregion

        /// <summary>
        /// 定义默认的GraphicsStringFormat
        /// </summary>
        public static StringFormat DefGraphicsStringFormat = new StringFormat()
        {
            Alignment = StringAlignment.Center,
            LineAlignment = StringAlignment.Center,
            Trimming = StringTrimming.None
        };
    }
}
