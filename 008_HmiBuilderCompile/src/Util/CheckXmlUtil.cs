using Hmi.Builder.Compile.CheckerModel;
using System.Collections.Generic;
using System.Xml;

namespace Hmi.Builder.Compile.Util
{
    /// <summary>
    /// What the compile checkers read and write: the system text table, the communication
    /// library and the global page settings of the project being compiled.
    /// </summary>
    public class CheckXmlUtil
    {
        public static CheckXmlUtil Instance { get; } = new CheckXmlUtil();

        /// <summary>
        /// The system text table by text ID
        /// </summary>
        public Dictionary<string, StringResModel> systemTextIDDic = new Dictionary<string, StringResModel>();

        /// <summary>
        /// The texts of each resource ID
        /// </summary>
        public Dictionary<int, List<StringResModel>> resIDDic = new Dictionary<int, List<StringResModel>>();

        public CommLib CommLib;

        /// <summary>
        /// The equal/not-equal checks of the receive protocols
        /// </summary>
        public List<CheckResult> checkResult = new List<CheckResult>();

        public GolobalPageCon GolobalPageCon = new GolobalPageCon();

        /// <summary>
        /// Takes the project's text tables as the system text table: each row a system text with
        /// the ID "table.row" and its text in each language, each table a resource of its rows;
        /// the checks collected from an earlier compile are dropped.
        /// </summary>
        public void Load(Hmi.Project.HMIProject prj)
        {
            systemTextIDDic.Clear();
            resIDDic.Clear();
            checkResult.Clear();
            foreach (var table in prj.DataTables.StrLabelDT.StrLabelTBs)
            {
                var rows = resIDDic[table.TableId] = new List<StringResModel>();
                foreach (var row in table.Rows)
                {
                    var text = new StringResModel { ID = table.TableId + "." + row.RowId, StringClassType = StringClassEnum.SystemString };
                    for (int i = 0; i < row.Langs.Length; i++)
                        text.TextLanguageList.Add(new StringResLanguage { TextLanguage = i.ToString(), TextContentUnicode = row.Langs[i] });
                    systemTextIDDic[text.ID] = text;
                    rows.Add(text);
                }
            }
        }

        /// <summary>
        /// False when the text holds a character that the panel's XML files cannot carry.
        /// </summary>
        public bool CheckIllegalChar(bool lastResult, string text)
        {
            if (string.IsNullOrEmpty(text))
                return true;
            foreach (char c in text)
            {
                if (!XmlConvert.IsXmlChar(c) && !char.IsSurrogate(c))
                    return false;
            }
            return true;
        }
    }
}
