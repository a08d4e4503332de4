/*
 * Serializable function-key unit holding press and release action lists, an action number, a key
 * binding, two-state text with matching styles, two resource references in Keys, and an optional
 * sound. ReleaseStates, Csses and Keys create defaults on read when null. SoundRes and SoundPath
 * depend on the open project having the DrawMultiMediaResource feature: without it, reading
 * SoundRes clears the stored reference and SoundPath returns an empty string. Both action lists go
 * through ArrayConvertrer when serialized to JSON.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.ComponentModel;
using Hmi.Project.Res;
using Hmi.Project.Var;
using Hmi.Project.Units.Style;
using Hmi.Project.Units.Comm;
using Newtonsoft.Json;
using Hmi.BaseTool.Json;
using Hmi.Project.Units.Resource;
using Hmi.Project.Enums;
using Hmi.Project.Modules.Res;
using Hmi.UI;
using Hmi.Project.Control;
using Hmi.Project.Modules.Enums;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 功能键
    /// </summary>
    [Serializable]
    public class FunctionKeyUnit : MoveableDisplayUnit
    {
        #region Attribution

        /// <summary>
        /// 按下异步响应
        /// </summary>
        private List<BaseFuncRes> pressStates = new List<BaseFuncRes>();

        /// <summary>
        /// Serialized through ArrayConvertrer.
        /// </summary>
        [JsonConverter(typeof(ArrayConvertrer))]
        public List<BaseFuncRes> PressStates
        {
            get { return pressStates; }
            set { pressStates = value; }
        }

        /// <summary>
        /// 松开异步响应
        /// </summary>
        private List<BaseFuncRes> releaseStates = new List<BaseFuncRes>();

        [JsonConverter(typeof(ArrayConvertrer))]
        public List<BaseFuncRes> ReleaseStates
        {
            get
            {
                // A null from the setter or from deserialization becomes an empty list on the next
                // read.
                if (releaseStates == null)
                    releaseStates = new List<BaseFuncRes>();

                return releaseStates;
            }
            set { releaseStates = value; }
        }

        /// <summary>
        /// 键替换码-功能
        /// </summary>
        private int action = 0;

        public int Action
        {
            get { return action; }
            set { action = value; }
        }

        /// <summary>
        /// 按键绑定
        /// </summary>
        private BindKeyRes keyRes = new BindKeyRes();

        public BindKeyRes KeyRes
        {
            get { return keyRes; }
            set { keyRes = value; }
        }
        /// <summary>
        /// Index 0 holds "OFF" and index 1 holds "ON".
        /// </summary>
        private StringRes text = new StringRes(new string[] { "OFF", "ON" });

        public StringRes Txt
        {
            get { return text; }
            set { text = value; }
        }
        private StringStyle[] csses;

        public StringStyle[] Csses
        {
            get
            {
                if (csses == null)
                {
                    // Two default styles are created, one per text state.
                    this.csses = new StringStyle[]
                    {
                        new StringStyle(),
                        new StringStyle()
                    };
                }
                return this.csses;
            }
            set { this.csses = value; }
        }

        private ResIdRef soundRes = new ResIdRef();

        public ResIdRef SoundRes
        {
            get
            {
                // Reading has a side effect: with a project open that lacks the feature, the
                // reference is cleared and stays cleared; with no project open it is returned
                // unchanged.
                if (UIHelper.Ins.Project != null)
                    if (!ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.DrawMultiMediaResource))
                        soundRes.Clear();
                return soundRes;
            }
            set { soundRes = value; }
        }

        public string SoundPath
        {
            get
            {
                // Reads the field directly rather than SoundRes, so computing the path never
                // clears the reference.
                if (!soundRes.IsEmpty)
                    if (UIHelper.Ins.Project != null)
                        if (ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.DrawMultiMediaResource))
                        {
                            var fullName = ProjectControl.Instance.ProjectResourceControl.GetResHashPath(soundRes);
                            if (!string.IsNullOrEmpty(fullName))
                            {
                                int n = fullName.LastIndexOf('\\');
                                // For "res\\beep.wav", n is 3 and "beep.wav" is returned; a path
                                // with no backslash, or one that ends in a backslash, returns an
                                // empty string.
                                if (n >= 0 && n < fullName.Length - 1)
                                {
                                    return fullName.Substring(n + 1);
                                }
                            }
                        }
                return string.Empty;
            }
        }

        private ResIdRef[] keys;

        public ResIdRef[] Keys
        {
            get
            {
                // Filled from ResIdRef.New(2) on first read.
                if (keys == null)
                    keys = ResIdRef.New(2);
                return keys;
            }
            set { keys = value; }
        }

        #endregion
    }
}
