using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Hmi.BaseTool
{
    public class LanguageHelper
    {
        /// <summary>
        /// Created eagerly on the type's first use, before any caller reaches Ins.
        /// </summary>
        private static LanguageHelper languageHelper = new LanguageHelper();

        public static LanguageHelper Ins
        {
            get
            {
                return languageHelper;
            }
        }

        /// <summary>
        /// The language follows the user's UI culture: Russian and English get their own, any other
        /// culture the source language, Chinese. Translations come from the Lang.&lt;culture&gt;.resx
        /// tables, keyed by the Chinese source text.
        /// </summary>
        public LanguageHelper()
        {
            var ui = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            var type = ui == "ru" ? LanguageTypeEnum.ru_RU : ui == "en" ? LanguageTypeEnum.en_US : LanguageTypeEnum.zh_CN;
            cultureInfo = new CultureInfo(type.ToString().Replace('_', '-'));
            rm = new System.Resources.ResourceManager("Hmi.BaseTool.Language.Lang", typeof(LanguageHelper).Assembly);
            replaceDic = new Dictionary<char, string> { { '\r', "" }, { '\n', "\\n" }, { '\t', "\\t" } };
        }

        /// <summary>
        /// Explicit values tie each language to a number, so renumbering changes what any stored
        /// number means.
        /// </summary>
        public enum LanguageTypeEnum
        {
            zh_CN = 0,
            en_US = 1,
            ru_RU = 2,
        }

        private System.Resources.ResourceManager rm;

        public System.Resources.ResourceManager RM
        {
            get
            {
                return rm;
            }
        }

        private System.Globalization.CultureInfo cultureInfo;

        public System.Globalization.CultureInfo CultureInfo
        {
            get
            {
                return cultureInfo;
            }
        }

        private Dictionary<char, string> replaceDic;

        public string GetLanguage()
        {
            return cultureInfo.Name;
        }

        public System.Globalization.CultureInfo GetCultureInfo()
        {
            return cultureInfo;
        }

        /// <summary>
        /// Translates the texts of the control and of all the controls it holds.
        /// </summary>
        public void SetControlLaunguage(Control control)
        {
            if (control == null) return;
            SetControlText(control);
            foreach (Control child in control.Controls)
            {
                SetControlLaunguage(child);
            }
            if (control.ContextMenuStrip != null)
            {
                HandledContextMenuStripText(control.ContextMenuStrip);
            }
        }

        /// <summary>
        /// Translates the texts that the control itself shows, by its kind.
        /// </summary>
        public void SetControlText(Control control)
        {
            switch (control.GetType().Name)
            {
                case "TreeGridView": HandledTreeGridViewText(control); return;
                case "XJInput": HandledXJInputText(control); return;
                case "XJGroupBox": HandledXJGroupBoxText(control); return;
                case "XJVarInfo": HandledXJVarInfoText(control); return;
                case "MenuStripEx": HandledMenuStripExText(control); return;
            }
            if (control is DataGridView) HandledDataGridViewText(control);
            else if (control is ComboBox) HandledComboBoxText(control);
            else if (control is ContextMenuStrip) HandledContextMenuStripText(control);
            else if (control is MenuStrip) HandledMenuStripText(control);
            else if (control is ToolStrip) HandledToolStripText(control);
            else if (control is ListView) HandledListViewText(control);
            else HandledCommonCtrText(control);
        }

        public void HandledTreeGridViewText(Control control)
        {
            HandledDataGridViewText(control);
        }

        public void HandledXJInputText(Control control)
        {
            HandledCommonCtrText(control);
        }

        public void HandledXJGroupBoxText(Control control)
        {
            HandledCommonCtrText(control);
        }

        /// <summary>
        /// A browser control has no text of its own (its Text setter throws): it is left alone.
        /// </summary>
        public void HandledCommonCtrText(Control control)
        {
            if (control is WebBrowserBase) return;
            control.Text = GetValueFromText(control.Text);
        }

        public void HandledDataGridViewText(Control control)
        {
            foreach (DataGridViewColumn column in ((DataGridView)control).Columns)
            {
                column.HeaderText = GetValueFromText(column.HeaderText);
            }
        }

        public void HandledXJVarInfoText(Control control)
        {
            HandledCommonCtrText(control);
        }

        /// <summary>
        /// Text items are translated in place; bound or object items are left as they are.
        /// </summary>
        public void HandledComboBoxText(Control control)
        {
            var box = (ComboBox)control;
            if (box.DataSource != null) return;
            for (int i = 0; i < box.Items.Count; i++)
            {
                if (box.Items[i] is string text)
                    box.Items[i] = GetValueFromText(text);
            }
        }

        public void HandledContextMenuStripText(Control control)
        {
            HandledToolStripText(control);
        }

        public void HandledMenuStripText(Control control)
        {
            HandledToolStripText(control);
        }

        public void HandledMenuStripExText(Control control)
        {
            HandledToolStripText(control);
        }

        public void HandledToolStripText(Control control)
        {
            foreach (ToolStripItem item in ((ToolStrip)control).Items)
            {
                HandledToolStripItemText(item);
            }
        }

        /// <summary>
        /// Takes a ToolStripItem rather than a Control because menu and tool strip items are
        /// components, not controls.
        /// </summary>
        public void HandledToolStripItemText(ToolStripItem toolStripItem)
        {
            toolStripItem.Text = GetValueFromText(toolStripItem.Text);
            toolStripItem.ToolTipText = GetValueFromText(toolStripItem.ToolTipText);
            if (toolStripItem is ToolStripDropDownItem dropDown)
            {
                foreach (ToolStripItem item in dropDown.DropDownItems)
                {
                    HandledToolStripItemText(item);
                }
            }
        }

        public void HandledListViewText(Control control)
        {
            foreach (ColumnHeader column in ((ListView)control).Columns)
            {
                column.Text = GetValueFromText(column.Text);
            }
        }

        /// <summary>
        /// The text in the current language; the Chinese source text is the key, and it comes back
        /// unchanged when the language is Chinese or the table has no entry for it.
        /// </summary>
        public string GetValueFromText(string text)
        {
            if (string.IsNullOrEmpty(text) || cultureInfo.Name == "zh-CN")
            {
                return text;
            }
            bool isSuccess = false;
            string value = GetValueFromKey(GetKeyFromText(text), ref isSuccess);
            return isSuccess ? value : text;
        }

        public Array GetValuesFromStringArray(Array texts)
        {
            var result = new string[texts.Length];
            for (int i = 0; i < result.Length; i++)
                result[i] = GetValueFromText(texts.GetValue(i).ToString());
            return result;
        }

        public List<string> GetValuesFromStringList(List<string> texts)
        {
            return texts.ConvertAll(GetValueFromText);
        }

        /// <summary>
        /// T is unconstrained, so default(T) is null for reference types and the zero member for
        /// enums, which for LanguageTypeEnum is zh_CN.
        /// </summary>
        public T GetEnumFromEnumValueText<T>(string text)
        {
            string name = GetOriTextFromEnumValueText<T>(text);
            return name == null ? default(T) : (T)Enum.Parse(typeof(T), name);
        }

        /// <summary>
        /// The enum member name (the Chinese source text) whose text in the current language is
        /// text, or null when no member matches.
        /// </summary>
        public string GetOriTextFromEnumValueText<T>(string text)
        {
            foreach (string name in Enum.GetNames(typeof(T)))
            {
                if (name == text || GetValueFromText(name) == text)
                    return name;
            }
            return null;
        }

        /// <summary>
        /// The table key of a source text: line breaks and tabs are written as escapes.
        /// </summary>
        private string GetKeyFromText(string text)
        {
            var key = new System.Text.StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (replaceDic.TryGetValue(c, out string replace))
                    key.Append(replace);
                else
                    key.Append(c);
            }
            return key.ToString();
        }

        /// <summary>
        /// isSuccess is passed by ref so the caller learns whether the key was found apart from the
        /// returned string.
        /// </summary>
        public string GetValueFromKey(string key, ref bool isSuccess)
        {
            string value = null;
            try
            {
                value = rm.GetString(key, cultureInfo);
            }
            catch (System.Resources.MissingManifestResourceException)
            {
            }
            isSuccess = value != null;
            return value;
        }

        public bool HasChinese(string value)
        {
            return !string.IsNullOrEmpty(value) && System.Text.RegularExpressions.Regex.IsMatch(value, "[\u4e00-\u9fa5]");
        }

        /// <summary>
        /// value is passed by ref and may be replaced in place: when it is the current-language
        /// text of one of the source texts, it becomes that source text.
        /// </summary>
        public void MatchLanguager(ref string value,List<string> source)
        {
            foreach (var text in source)
            {
                if (value == text || value == GetValueFromText(text))
                {
                    value = text;
                    return;
                }
            }
        }
    }
}
