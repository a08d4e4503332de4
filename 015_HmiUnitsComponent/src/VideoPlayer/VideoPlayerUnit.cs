/*
 * Holds the settings of a movable video player unit as serializable data. VedioType chooses the
 * video source: the resource reference VideoRes, the file given by VedioPath plus VedioName, or
 * the resource file with that path as a fallback. PlayMode, BackColor and IsVedioControlUsed set
 * playback, with VedioControl holding a play/stop flag and two variable references. The unit only
 * stores values; its sole logic is that VideoRes is never read as null.
 */
using System;

using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml.Serialization;

using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;

namespace Hmi.Units.Component.VideoPlayer
{
    [Serializable]
    public class VideoPlayerUnit : MoveableDisplayUnit
    {
        /// <summary>
        /// 视频资源（DSS/图片/……）
        /// </summary>
        public ResIdRef VideoRes
        {
            get
            {
                // If null was assigned through the setter, reading VideoRes creates and keeps a
                // new empty ResIdRef, so callers always get an object.
                if (_videoRes == null)
                    _videoRes = new ResIdRef();
                return _videoRes;
            }
            set
            {
                _videoRes = value;
            }
        }
        /// <summary>
        /// '0'表示只用<see cref="VideoRes"/>；'1'表示只用<see cref="VedioPath"/>；  （2：先自动尝试VideoRes的文件，若不存在，则使用VedioPath指定的文件）
        /// </summary>
        public int VedioType { get; set; } = 0;
        /// <summary>
        /// 视频文件路径（相对*.tmwxprj项目文件所在目录的相对路径，比如 "./"）
        /// </summary>
        public string VedioPath { get; set; } = "./";
        /// <summary>
        /// 视频文件名称，比如 "Video.mp4"
        /// </summary>
        public string VedioName { get; set; } = "Video.mp4";
        /// <summary>
        /// Because the field starts with a new ResIdRef, the getter's null check only matters after
        /// null is assigned.
        /// </summary>
        private ResIdRef _videoRes = new ResIdRef();

        /// <summary>
        /// 播放模式('0'：顺序播放； '1'：随机播放； '2'：单个循环）
        /// </summary>
        public int PlayMode { get; set; } = 0;
        /// <summary>
        /// 背景颜色
        /// </summary>
        public int BackColor { get; set; } = ConvertHelper.ColorToInt(Color.White);
        /// <summary>
        /// 开启视频远程控制
        /// </summary>
        public bool IsVedioControlUsed { get; set; } = false;
        /// <summary>
        /// 视频控制
        /// </summary>
        public VedioDisplayControl VedioControl { get; set; } = new VedioDisplayControl();

        public VideoPlayerUnit()
            : base()
        {
        }
    }


    /// <summary>
    /// 视频显示控制
    /// </summary>
    [Serializable]
    public class VedioDisplayControl
    {
        /// <summary>
        /// 播放停止标识
        /// </summary>
        public bool PlayAndStop { get; set; } = false;
        /// <summary>
        /// 变量
        /// </summary>
        public DataVarIdRef[] VarIdRef { get; set; } = DataVarIdRef.NewRefs(2);
    }
}
