/*
 * Handles the toolbox click that starts placing a video player control. Without the ShowVideoCtl
 * project feature it only shows an information box. Otherwise it builds a control with an empty
 * size and, if IsUpToMaximum reports the limit reached, logs to the output window and stops. If
 * not, it passes the control to the drawing core and records the click among recently used tools.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.Project.Control;
using Hmi.Project.Modules.Enums;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.OBVITEC.Core.Shape;
using Hmi.BaseTool;
using Hmi.UI.MainWin;
using System.Windows.Forms;
using System.ComponentModel;
using Hmi.OBVITEC.Core.Comm;

namespace Hmi.Units.Component.VideoPlayer
{
    /// <summary>
    /// 视频播放控件的菜单命令
    /// </summary>
    public class VideoPlayerCmd : IMenuCommand
    {
        /// <summary>
        /// 控件菜单栏Click事件，实现功能为开始绘制控件
        /// </summary>
        public void MenuClick(object sender, EventArgs e)
        {
            if (ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.ShowVideoCtl))
            {
                VideoPlayerControl mpc = new VideoPlayerControl(System.Drawing.Size.Empty);
                // The instance is created before the limit check because IsUpToMaximum is called
                // on it; on refusal it is discarded undrawn.
                if (mpc.IsUpToMaximum())
                {
                    var win = UIHelper.Ins.Frame.IMainForm.GetWin<IWinOutput>();
                    win.AddDescLog(LanguageHelper.Ins.GetValueFromText("视频播放控件数据量已达上限"));
                    return;
                }
                HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(mpc);
                IWinToolBox winCtlBox = Hmi.Core.HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
                winCtlBox.AddRecently(sender, e);
            }
            else
            {
                MessageBox.Show("TS5D" + LanguageHelper.Ins.GetValueFromText("及以上机型支持视频播放功能"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
