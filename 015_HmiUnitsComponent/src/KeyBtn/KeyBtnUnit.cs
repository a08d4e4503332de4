/*
 * Serializable settings for a key button. They cover an ASCII number, two-entry text with default
 * values, two string styles, a sound resource and two key resource references. Txt and Csses are
 * created lazily when their fields are null. The sound members check the project's SoundPlay
 * feature each time they are read.
 */
using System;
using Hmi.Project.Res;
using Hmi.Project.Units.Basic;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Modules.Enums;
using Hmi.UI;
using Hmi.Project.Control;

namespace Hmi.Units.Component.KeyBtn
{
    [Serializable]
    public class KeyBtnUnit : BaseOpUnit
    {
        private int asciiNum = 49;
        public int AsciiNum
        {
            get { return asciiNum; }
            set { asciiNum = value; }
        }

        private StringRes text = null;
        public StringRes Txt
        {
            // A null field, including one set to null through the setter, is replaced on the next
            // read by a two-entry StringRes whose default texts are both "1".
            get { if (text == null) text = new StringRes(2) { DefaultText = new string[] { "1", "1" } }; return text; }
            set { text = value; }
        }

        private StringStyle[] csses;
        public StringStyle[] Csses
        {
            get
            {
                // Created lazily as two styles that share Arial bold size 24 and differ only in
                // color: RGB 76,76,76 and 0,131,255.
                if (csses == null)
                {
                    csses = new StringStyle[] {
                        new StringStyle()
                        {
                            Fonts = new XJFont() { Name = "Arial bold", Size = 24, },
                            Colors = ConvertHelper.ColorToInt(Color.FromArgb(76, 76, 76)),
                        },
                        new StringStyle()
                        {
                            Fonts = new XJFont() { Name = "Arial bold", Size = 24, },
                            Colors = ConvertHelper.ColorToInt(Color.FromArgb(0, 131, 255)),
                        }
                    };
                }
                return csses;
            }
            set { csses = value; }
        }

        private ResIdRef soundRes = new ResIdRef();
        public ResIdRef SoundRes
        {
            get
            {
                // Reading has a side effect. When a project is open and SoundPlay is not enabled,
                // the stored reference is cleared. With no project open, it is returned unchanged.
                if (UIHelper.Ins.Project != null)
                {
                    if (!ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.SoundPlay))
                    {
                        soundRes.Clear();
                    }
                }
                return soundRes;
            }
            set { soundRes = value; }
        }

        public string SoundPath
        {
            get
            {
                // Uses the field directly rather than the SoundRes getter, so reading this
                // property never clears the reference. It returns only the text after the last
                // backslash of the hash path. For example, "res\ab.wav" gives "ab.wav", while a
                // path with no backslash or one ending in a backslash gives an empty string.
                if (!soundRes.IsEmpty)
                {
                    if (UIHelper.Ins.Project != null)
                    {
                        if (ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.SoundPlay))
                        {
                            string path = ProjectControl.Instance.ProjectResourceControl.GetResHashPath(soundRes);
                            if (!string.IsNullOrEmpty(path))
                            {
                                int pos = path.LastIndexOf('\\');
                                if (pos >= 0 && pos < path.Length - 1)
                                {
                                    return path.Substring(pos + 1);
                                }
                            }
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Unlike Txt and Csses, this array is not recreated if it is set to null.
        /// </summary>
        private ResIdRef[] keys = ResIdRef.New(2);
        public ResIdRef[] Keys
        {
            get { return keys; }
            set { keys = value; }
        }
    }
}
