/*
 * Serializable row of a string label table that holds an array of per-language strings, a row
 * number, and a map from int keys to string lists recording the controls that use the label. Every
 * field starts non-null, but each setter stores whatever value it is given.
 */
using Hmi.BaseTool;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;


namespace Hmi.Project.DataTables
{
    [Serializable]
    public class StringLabelItem
    {
        #region 属性

        /// <summary>
        /// 字符串值，以{en,tc}形式存储
        /// </summary>
        public string[] Langs
        {
            get { return langs; }
            set { langs = value; }
        }
        /// <summary>
        /// The array length comes from ConstValueBase.LangDefaultCount and its elements start null,
        /// while the setter accepts an array of any length.
        /// </summary>
        private string[] langs = new string[ConstValueBase.LangDefaultCount];

        /// <summary>
        /// 序号
        /// </summary>
        public int RowId
        {
            get { return rowId; }
            set { rowId = value; }
        }
        /// <summary>
        /// Starts at -1 until a row number is assigned.
        /// </summary>
        private int rowId = -1;

        /// <summary>
        /// 被使用的控件：控件序列号+_++_+控件标识字符串
        /// </summary>
        public Dictionary<int, List<string>> UsedCtrls
        {
            get { return usedCtrls; }
            set { usedCtrls = value; }
        }
        private Dictionary<int, List<string>> usedCtrls = new Dictionary<int, List<string>>();

        #endregion

    }
}
