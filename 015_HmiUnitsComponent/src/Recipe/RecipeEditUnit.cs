/*
 * Stores a recipe edit control's settings: image keys, multi-state text, one style per state, a
 * sound resource and two integer options. Keys, Txt and Csses are created on first read with two
 * entries each, and the text defaults to OFF and ON. Their getters rebuild them after a null
 * assignment, so readers never get null.
 */
using Hmi.Project.Control;
using Hmi.Project.Res;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.UI;
using System;
namespace Hmi.Units.Component.Recipe
{
    [Serializable]
    public class RecipeEditUnit : MoveableDisplayUnit
    {
        private ResIdRef[] keys;
        private StringRes text;
        private StringStyle[] csses;
        private int type = 0;
        private int action = 0;
        private ResIdRef soundRes = new ResIdRef();
        public int Type { get { return type; } set { type = value; } }
        public int Action { get { return action; } set { action = value; } }
        public ResIdRef SoundRes { get { return soundRes; } set { soundRes = value; } }
        public string SoundPath
        {
            get
            {
                // Returns only the file name after the last backslash of the resource's hash path;
                // a path ending in \snd\beep.wav gives beep.wav. It is empty when no sound is set,
                // no project is open, or the path is empty, has no backslash, or ends in one.
                if (!soundRes.IsEmpty && UIHelper.Ins.Project != null)
                {
                    string s = ProjectControl.Instance.ProjectResourceControl.GetResHashPath(soundRes);
                    if (!string.IsNullOrEmpty(s))
                    {
                        int i = s.LastIndexOf('\\');
                        if (i >= 0 && i < s.Length - 1)
                            return s.Substring(i + 1, s.Length - i - 1);
                    }
                }
                return string.Empty;
            }
        }
        public ResIdRef[] Keys
        {
            get { if (keys == null)keys = ResIdRef.New(2); return keys; }
            set { keys = value; }
        }
        public StringRes Txt
        {
            get
            {
                if (text == null)
                {
                    text = new StringRes(2);
                    text.DefaultText[0] = "OFF";
                    text.DefaultText[1] = "ON";
                }
                return text;
            }
            set { text = value; }
        }
        public StringStyle[] Csses
        {
            get
            {
                if (csses == null)
                {
                    csses = new StringStyle[2] { new StringStyle(), new StringStyle() };
                }
                return csses;
            }
            set { csses = value; }
        }
    }
}
