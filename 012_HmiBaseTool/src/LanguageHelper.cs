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
                return null;
            }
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
                return null;
            }
        }

        private System.Globalization.CultureInfo cultureInfo;

        public System.Globalization.CultureInfo CultureInfo
        {
            get
            {
                return null;
            }
        }

        private Dictionary<char, string> replaceDic;

        public string GetLanguage()
        {
            return null;
        }

        public System.Globalization.CultureInfo GetCultureInfo()
        {
            return null;
        }

        public void SetControlLaunguage(Control control)
        {


        }

        public void SetControlText(Control control)
        {


        }

        public void HandledTreeGridViewText(Control control)
        {


        }

        public void HandledXJInputText(Control control)
        {


        }

        public void HandledXJGroupBoxText(Control control)
        {


        }

        public void HandledCommonCtrText(Control control)
        {
            

        }

        public void HandledDataGridViewText(Control control)
        {
            

        }

        public void HandledXJVarInfoText(Control control)
        {
            
        }

        public void HandledComboBoxText(Control control)
        {
            

        }

        public void HandledContextMenuStripText(Control control)
        {
            
        }

        public void HandledMenuStripText(Control control)
        {
            

        }

        public void HandledMenuStripExText(Control control)
        {
            

        }

        public void HandledToolStripText(Control control)
        {
            
        }

        /// <summary>
        /// Takes a ToolStripItem rather than a Control because menu and tool strip items are
        /// components, not controls.
        /// </summary>
        public void HandledToolStripItemText(ToolStripItem toolStripItem)
        {


        }

        public void HandledListViewText(Control control)
        {
            

        }

        public string GetValueFromText(string text)
        {
            return null;
        }

        public Array GetValuesFromStringArray(Array texts)
        {
            return null;
        }

        public List<string> GetValuesFromStringList(List<string> texts)
        {
            return null;
        }

        /// <summary>
        /// T is unconstrained, so default(T) is null for reference types and the zero member for
        /// enums, which for LanguageTypeEnum is zh_CN.
        /// </summary>
        public T GetEnumFromEnumValueText<T>(string text)
        {

            return default(T);
        }

        public string GetOriTextFromEnumValueText<T>(string text)
        {

            return null;
        }

        private string GetKeyFromText(string text)
        {

            return null;
        }

        /// <summary>
        /// isSuccess is passed by ref so the caller learns whether the key was found apart from the
        /// returned string.
        /// </summary>
        public string GetValueFromKey(string key, ref bool isSuccess)
        {
            return null;
        }

        public bool HasChinese(string value)
        {

            return true;
        }

        /// <summary>
        /// value is passed by ref and may be replaced in place.
        /// </summary>
        public void MatchLanguager(ref string value,List<string> source)
        {
        }
    }
}
