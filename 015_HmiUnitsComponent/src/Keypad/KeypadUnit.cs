/*
 * Serializable settings for one keypad key. Text, text styles and images each come as two entries,
 * one per key state. Txt and Css are created on first read, so an instance whose fields are null
 * still yields defaults. Both default styles use 24-point Arial bold and differ only in colour.
 */
using Hmi.BaseTool;
using Hmi.Project.Res;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Units.Component.FunctionDomain;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Hmi.Units.Component.Keypad
{
    /// <summary>
    /// 键盘按键配置：写变量的动作、两态文字/样式/图片、按键声音和按下/松开时调用的函数
    /// </summary>
    [Serializable]
    public class KeypadUnit : BaseOpUnit
    {
        private int action;
        private StringRes txt;
        private StringStyle[] css;
        /// <summary>
        /// ResIdRef.New(2) gives the two image slots, which KeypadControl fills from its
        /// configuration when they are empty.
        /// </summary>
        private ResIdRef[] keys = ResIdRef.New(2);
        private ResIdRef soundRes = new ResIdRef();
        /// <summary>
        /// Both function lists start empty rather than null.
        /// </summary>
        private List<FunctionCallFunc> pressFuncs = new List<FunctionCallFunc>();
        private List<FunctionCallFunc> releaseFuncs = new List<FunctionCallFunc>();

        /// <summary>
        /// 动作：0 置位，1 复位，2 取反，3 瞬时置位
        /// </summary>
        public int Action
        {
            get { return action; }
            set { action = value; }
        }

        /// <summary>
        /// 两态文字，首次读取时建立
        /// </summary>
        public StringRes Txt
        {
            // The default text is "1" for both states.
            get { if (txt == null) txt = new StringRes(2) { DefaultText = new string[] { "1", "1" } }; return txt; }
            set { txt = value; }
        }

        /// <summary>
        /// 两态文字样式，首次读取时建立
        /// </summary>
        public StringStyle[] Css
        {
            get
            {
                if (css == null)
                {
                    // Index 0 is dark grey (76,76,76) and index 1 is blue (0,131,255); colours are
                    // stored as ints through ConvertHelper.ColorToInt.
                    css = new StringStyle[] {
                        new StringStyle() { Fonts = new XJFont() { Name = "Arial bold", Size = 24 }, Colors = ConvertHelper.ColorToInt(Color.FromArgb(76, 76, 76)) },
                        new StringStyle() { Fonts = new XJFont() { Name = "Arial bold", Size = 24 }, Colors = ConvertHelper.ColorToInt(Color.FromArgb(0, 131, 255)) }
                    };
                }
                return css;
            }
            set { css = value; }
        }

        /// <summary>
        /// 两态图片
        /// </summary>
        public ResIdRef[] Keys
        {
            get { return keys; }
            set { keys = value; }
        }

        /// <summary>
        /// 按键声音
        /// </summary>
        public ResIdRef SoundRes
        {
            get { return soundRes; }
            set { soundRes = value; }
        }

        /// <summary>
        /// 按下时调用的函数
        /// </summary>
        public List<FunctionCallFunc> PressFuncs
        {
            get { return pressFuncs; }
            set { pressFuncs = value; }
        }

        /// <summary>
        /// 松开时调用的函数
        /// </summary>
        public List<FunctionCallFunc> ReleaseFuncs
        {
            get { return releaseFuncs; }
            set { releaseFuncs = value; }
        }
    }
}
