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
