/*
 * Holds the serializable settings of a status button: the status variable, the read/write split
 * flag, the trigger action, logic, flash and speed values, a sound resource, per-status image
 * keys, texts and text styles, and the function lists run on press and release. Status keys, texts
 * and styles are created lazily from statusCnt on first read and then kept. The sound resource and
 * its file name are honoured only when a project is open and it has the built-in media feature.
 */
using Hmi.Units.Component.FunctionDomain;
using Hmi.Project.Units.Basic;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Hmi.BaseTool.Json;
using Hmi.Project.Control;

namespace Hmi.Units.Component.PilotLampBtn
{
    /// <summary>
    /// 指示灯触发按钮
    /// </summary>
    [Serializable]
    public class PilotLampBtnUnit : BaseOpUnit
    {
        private Hmi.Project.Var.DataVarIdRef statusVar = new Hmi.Project.Var.DataVarIdRef();

        private bool isRWDiff = false;

        private int action = 0;

        private int logic = 1;

        private int flash = 0;

        private int speed = -1;

        /// <summary>
        /// Sets the length of the lazily created key, text and style collections; it has no effect
        /// on any collection already created.
        /// </summary>
        private int statusCnt = 2;

        private Hmi.Project.Units.Resource.ResIdRef[] statusKeys;

        private Hmi.Project.Res.StringRes txts;

        private Hmi.Project.Units.Style.StringStyle[] csses;

        /// <summary>
        /// 状态变量
        /// </summary>
        public Hmi.Project.Var.DataVarIdRef StatusVar { get => statusVar; set => statusVar = value; }
        /// <summary>
        /// 读写是否分开
        /// </summary>
        public bool IsRWDiff { get => isRWDiff; set => isRWDiff = value; }
        /// <summary>
        /// 触发方式
        /// </summary>
        public int Action { get => action; set => action = value; }

        /// <summary>
        /// 逻辑
        /// </summary>
        public int Logic { get => logic; set => logic = value; }

        /// <summary>
        /// 闪烁
        /// </summary>
        public int Flash { get => flash; set => flash = value; }
        /// <summary>
        /// 闪烁频率速度
        /// </summary>
        public int Speed { get => speed; set => speed = value; }
        /// <summary>
        /// 状态数量
        /// </summary>
        public int StatusCnt { get => statusCnt; set => statusCnt = value; }

        private Hmi.Project.Units.Resource.ResIdRef soundRes = new Hmi.Project.Units.Resource.ResIdRef();
        /// <summary>
        /// 声音
        /// </summary>
        public Hmi.Project.Units.Resource.ResIdRef SoundRes
        {
            get
            {
                // Reading this property clears the stored sound whenever a project is open without
                // the built-in media feature, so even a read can change the unit. With no project
                // open, the value is returned untouched.
                if (Hmi.UI.UIHelper.Ins.Project != null && (!ProjectControl.Instance.ProjectSettingControl.ContainFeature(Hmi.Project.Modules.Enums.HMIFeature.BuildinMedia)
                    )) { soundRes.Clear(); }
                return soundRes;
            }
            set
            { soundRes = value; }
        }

        /// <summary>
        /// 声音文件名
        /// </summary>
        public string SoundPath
        {
            get
            {
                //只有有效的Key值，并且内置功能开启了，才会使用当前的声音文件
                if (!soundRes.IsEmpty && Hmi.UI.UIHelper.Ins.Project != null && ProjectControl.Instance.ProjectSettingControl.ContainFeature(Hmi.Project.Modules.Enums.HMIFeature.BuildinMedia))
                {
                    // Only the part after the last backslash is returned, so a path ending in
                    // \b\c.wav gives c.wav. A path with no backslash, or one ending in a
                    // backslash, gives an empty string.
                    var filepath = ProjectControl.Instance.ProjectResourceControl.GetResHashPath(soundRes);
                    if (!string.IsNullOrEmpty(filepath))
                    {
                        var index = filepath.LastIndexOf('\\');
                        if (index >= 0 && index < filepath.Length - 1)
                        {
                            return filepath.Substring(index + 1);
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 状态资源key列表
        /// </summary>
        public Hmi.Project.Units.Resource.ResIdRef[] StatusKeys
        {
            get
            {
                if (statusKeys == null)
                    statusKeys = Hmi.Project.Units.Resource.ResIdRef.New(statusCnt);
                return statusKeys;
            }
            set { statusKeys = value; }
        }
        /// <summary>
        /// 状态文本列表
        /// </summary>
        public Hmi.Project.Res.StringRes Txt
        {
            get
            {
                if (txts == null)
                {
                    // Created with statusCnt entries; the default texts go into indexes 0 and 1,
                    // so the first status reads OFF and the second ON.
                    txts = new Hmi.Project.Res.StringRes(statusCnt);
                    txts.DefaultText[0] = "OFF";
                    txts.DefaultText[1] = "ON";
                }
                return txts;
            }
            set { txts = value; }
        }

        /// <summary>
        /// 状态文本样式列表
        /// </summary>
        public Hmi.Project.Units.Style.StringStyle[] Csses
        {
            get
            {
                if (csses == null)
                {
                    csses = new Hmi.Project.Units.Style.StringStyle[statusCnt];
                    // Each slot gets its own new style, so callers indexing up to statusCnt never
                    // see a null entry.
                    for (int i = 0; i < statusCnt; i++) csses[i] = new Hmi.Project.Units.Style.StringStyle();//状态文本样式列表。
                }
                return csses;
            }
            set { csses = value; }
        }
        /// <summary>
        /// 是否存在函数
        /// </summary>
        public bool[] IsFuncExist { get { return new bool[] { pressFuncs.Count > 0, releaseFuncs.Count > 0 }; } }

        /// <summary>
        /// IsFuncExist recounts this list and releaseFuncs on every read, returning a two-element
        /// array: whether press functions exist, then whether release functions exist.
        /// </summary>
        private List<FunctionCallFunc> pressFuncs = new List<FunctionCallFunc>();
        /// <summary>
        /// 按下时发生的函数列表
        /// </summary>
        [JsonConverter(typeof(ArrayConvertrer))]
        public List<FunctionCallFunc> PressFuncs { get => pressFuncs; set => pressFuncs = value; }
        private List<FunctionCallFunc> releaseFuncs = new List<FunctionCallFunc>();
        /// <summary>
        /// 释放时发生的函数列表
        /// </summary>
        [JsonConverter(typeof(ArrayConvertrer))]
        public List<FunctionCallFunc> ReleaseFuncs { get => releaseFuncs; set => releaseFuncs = value; }
    }
}
