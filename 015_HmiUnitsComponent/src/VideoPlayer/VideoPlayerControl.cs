/*
 * Defines a designer control that stands in for a video player on an HMI screen page. It keeps its
 * properties in a VideoPlayerUnit, takes its default size and preview icon from the shared static
 * Config, and draws that icon on a white box. Each resize and each verification pass recomputes
 * the size bounds and then clamps Width and Height into them. Editing goes through a modal form
 * that works on a deep copy and saves the accepted unit as JSON. Placement is refused on certain
 * window types and when the window already holds a camera player.
 */
using DotNet.Utilities;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Modules.Enums;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.Units.ControlStyle;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.VideoPlayer
{
    [Serializable]
    [ControlDefConfig("VideoPlayerControl", typeof(VideoPlayerControl), typeof(UnitDefCtrlConfig))]
    public class VideoPlayerControl : BaseSelectedControl, IVerifyControlProperty
    {
        /// <summary>
        /// Shared by every instance and read in both constructors, so it has to be assigned before
        /// controls are built to get the configured icon and size.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        private VideoPlayerUnit uintConfig = new VideoPlayerUnit();
        /// <summary>
        /// Stays empty when Config is null or has no picture paths, and Draw then asks for the icon
        /// with an empty path.
        /// </summary>
        private readonly string iconPath = string.Empty;

        public override BaseProperty Property { get => uintConfig; set => uintConfig = value as VideoPlayerUnit; }
        public override bool IsAllowPublic { get => false; }

        public VideoPlayerControl()
        {
            if (Config != null && Config.PicPaths.Count > 0)
            {
                // Keeps the text after the first backslash of the first picture path; for example
                // "Icons\\video.png" gives "video.png". A path with no backslash leaves iconPath
                // empty.
                int slashPos = Config.PicPaths[0].IndexOf('\\');
                if (slashPos >= 0 && slashPos < Config.PicPaths[0].Length)
                {
                    iconPath = Config.PicPaths[0].Substring(slashPos + 1);
                }
            }
        }

        public VideoPlayerControl(Size size) : base(size)
        {
            // 有大小设置配置文件里的大小为初始化大小
            if (Config != null)
            {
                // A caller-supplied size wins, and the configured size is used only when the one
                // passed in is empty.
                if (Size.IsEmpty)
                {
                    Size = Config.Size;
                }
                if (Config.PicPaths.Count > 0)
                {
                    int slashPos = Config.PicPaths[0].IndexOf('\\');
                    if (slashPos >= 0 && slashPos < Config.PicPaths[0].Length)
                    {
                        iconPath = Config.PicPaths[0].Substring(slashPos + 1);
                    }
                }
            }

            uintConfig.MinSize.Width = 8;
            uintConfig.MinSize.Height = 2;
            // Fills MaxSize right away, so the clamping done later has bounds to use.
            CacuMaxSize();
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        public override void Draw(IntPtr hdc)
        {
            base.Draw(hdc);
            if (!IsHide)
            {
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    g.FillRectangle(Brushes.White, Rect);
                    // The icon is requested at the unit's current size, and the bitmap returned is
                    // disposed once it has been drawn.
                    Bitmap bitmap = HMIService.Reses.GetIcon(iconPath, uintConfig.Width, uintConfig.Height);
                    if (bitmap != null)
                    {
                        g.DrawImage(bitmap, uintConfig.X, uintConfig.Y, uintConfig.Width, uintConfig.Height);
                        bitmap.Dispose();
                    }
                }
            }
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The form edits a deep copy, so cancelling leaves the live unit unchanged.
            VideoPlayerUnit tempUnit = uintConfig.DeepClone();
            UpdatePropertyDel del = new UpdatePropertyDel(DoUpdateProperty);
            using (VideoPlayerForm dlg = new VideoPlayerForm(tempUnit, del, isOnCreat))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DoUpdateProperty(dlg.VedioPlayerObject);
                    Hmi.Project.VerConvert.ProjectLoader.Project_Loader_V2.SaveByJson(dlg.VedioPlayerObject, "VedioPlayerUnit.json");
                }
                else
                {
                    tempUnit = null;
                    // A cancel returns before base.ShowPropertyDialog, so the base step runs only
                    // after OK.
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return VideoPlayerControl.Config;
        }

        public override int Maximum
        {
            get
            {
                // Allows no instances (0) whenever the project settings lack this feature, and
                // otherwise uses the base limit.
                if (!ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.DisableCameraPlayerControl))//【数字视频】特性
                {
                    return 0;
                }
                return base.Maximum;
            }
        }

        public override void CacuMinSize(Rectangle rectangle)
        {
            base.CacuMinSize(rectangle);
            // Runs after the base calculation, so the 8 by 2 minimum always replaces whatever the
            // base set.
            uintConfig.MinSize.Width = 8;
            uintConfig.MinSize.Height = 2;
        }

        public override System.Drawing.Size CacuMaxSize()
        {
            int width = ProjectControl.Instance.ProjectSettingControl.GetScreenWidth();
            int height = ProjectControl.Instance.ProjectSettingControl.GetScreenHeight();

            // Caps are the screen size plus 300, limited to 1280 by 720; an 800 by 480 screen
            // gives 1100 by 720.
            uintConfig.MaxSize.Width = Math.Min(width + 300, 1280);
            uintConfig.MaxSize.Height = Math.Min(height + 300, 720);

            return uintConfig.MaxSize;
        }

        protected override void OnSizeChanged(Size size)
        {
            // Bounds are recomputed before clamping, because the screen size may have changed
            // since they were last set.
            CacuMinSize(this.Rect);
            CacuMaxSize();

            if (uintConfig.Width < uintConfig.MinSize.Width)
            {
                uintConfig.Width = uintConfig.MinSize.Width;
            }
            else if (uintConfig.Width > uintConfig.MaxSize.Width)
            {
                uintConfig.Width = uintConfig.MaxSize.Width;
            }

            if (uintConfig.Height < uintConfig.MinSize.Height)
            {
                uintConfig.Height = uintConfig.MinSize.Height;
            }
            else if (uintConfig.Height > uintConfig.MaxSize.Height)
            {
                uintConfig.Height = uintConfig.MaxSize.Height;
            }

            base.OnSizeChanged(size);
        }

        #region 接口方法

        public void VerifyControlProperty(Graphics g)
        {
            CacuMinSize(this.Rect);
            CacuMaxSize();

            // Width is rounded down to a multiple of 8 and height to a multiple of 2 before
            // clamping; for example 1203 by 7 becomes 1200 by 6.
            uintConfig.Width = uintConfig.Width - uintConfig.Width % 8;
            uintConfig.Height = uintConfig.Height - uintConfig.Height % 2;

            if (uintConfig.Width < uintConfig.MinSize.Width)
            {
                uintConfig.Width = uintConfig.MinSize.Width;
            }
            else if (uintConfig.Width > uintConfig.MaxSize.Width)
            {
                uintConfig.Width = uintConfig.MaxSize.Width;
            }

            if (uintConfig.Height < uintConfig.MinSize.Height)
            {
                uintConfig.Height = uintConfig.MinSize.Height;
            }
            else if (uintConfig.Height > uintConfig.MaxSize.Height)
            {
                uintConfig.Height = uintConfig.MaxSize.Height;
            }
        }


        public override bool IsUpToMaximum(bool custom = false, bool isAdd = true)
        {
            // When custom is true, the window checked is the current Obvitec id rather than this
            // control's own window number.
            int winNo = custom ? HMIApp.Ins.CurObvitec.ObvitecId : WinNo;
            if (!ProjectControl.Instance.ProjectPagesControl.ContainWin(winNo))
            {
                // Returns true, which blocks placement, when the window number is not found in the
                // project.
                return true;
            }
            HMIWindow openWin = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo);
            // User and system windows that already contain controls count as full.
            if ((openWin.WinType == Project.ProjectPages.PageType.UserWindow ||
                openWin.WinType == Project.ProjectPages.PageType.SysWindow) &&
                openWin.UsedCtrls.Count > 0)
            {
                return true;
            }
            if (ProjectControl.Instance.ProjectPagesControl.IsUsedByAlarm(winNo))
            {
                return true;
            }
            // Any camera player control on the same window blocks this control, and the base limit
            // is checked only after all of these tests pass.
            int cameraCount = ProjectControl.Instance.ProjectPagesControl.GetAllCountByCtrlType("CameraPlayerControl", winNo);
            if (cameraCount>0)
            {
                return true;
            }
            return base.IsUpToMaximum(custom, isAdd);
        }
        #endregion
    }
}
