/*
 * Holds the layout of one recipe-table column: a title key, a multilingual description, a pixel
 * width and height, an editable flag and an id that starts at -1. Title is the value that gets
 * stored, while TitleDisplay is the translated text shown to users. Setting TitleDisplay maps a
 * translation of either fixed built-in column key back to that key, so the stored title stays the
 * same across languages. Percent is marked JsonIgnore and is not written to JSON.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Res;
using Hmi.Project.Units.Resource;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Hmi.Units.Component.Recipe
{
    [Serializable]
    public class RecipeColAttr
    {
        private int id = -1;
        private string title = string.Empty;
        private StringRes desc = new StringRes();
        private int width = 60;
        private int height = 25;
        private bool editable = false;
        public RecipeColAttr() { }
        /// <summary>
        /// Fills the first default text of the description with desc, or with the title when desc
        /// is null; for example, new RecipeColAttr("Speed") stores "Speed" as both the title and
        /// the description text.
        /// </summary>
        public RecipeColAttr(string title, string desc = null)
        {
            this.title = title;
            this.desc.DefaultText[0] = desc ?? title;
        }
        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                title = value;
            }
        }

        [JsonIgnore]
        public string TitleDisplay
        {
            get
            {
                return LanguageHelper.Ins.GetValueFromText(Title);
            }
            // Each fixed key is translated and compared with the incoming text. On a match the
            // untranslated key is stored, so the getter later yields its translation in whichever
            // language is active. Any other text is stored unchanged.
            set
            {
                List<string> lstFreRes = new List<string>() { "序号", "名称" };
                for (int i = 0; i < lstFreRes.Count; i++)
                {
                    if (String.Equals(LanguageHelper.Ins.GetValueFromText(lstFreRes[i]), value))
                    {
                        Title = lstFreRes[i];
                        return;
                    }
                }
                Title = value;
            }
        }

        public StringRes Desc
        {
            get
            {
                return desc;
            }

            set
            {
                desc = value;
            }
        }

        public int Width
        {
            get
            {
                return width;
            }

            set
            {
                width = value;
            }
        }

        public int Height
        {
            get
            {
                return height;
            }

            set
            {
                height = value;
            }
        }

        [JsonIgnore]
        public float Percent { get; set; }

        public bool Editable
        {
            get
            {
                return editable;
            }

            set
            {
                editable = value;
            }
        }
    }
}
