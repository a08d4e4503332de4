/*
 * Gives one shared helper, reached through Ins, whose Deserialize takes a protocol name, a file
 * path, a project device and a label list passed by reference.
 */
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hmi.LabelImport
{
    public class OmronEIPImportHelper
    {
        /// <summary>
        /// Built once when the type is first used; the private constructor keeps it the only
        /// instance.
        /// </summary>
        public static readonly OmronEIPImportHelper Ins = new OmronEIPImportHelper();
        private static string _matchRule;
        private Dictionary<string, Tuple<VarDataTypes, DigitalFmts, int>> _dic; // int 数据字节大小

        private OmronEIPImportHelper()
        {
        }

        /// <summary>
        /// Omron EIP协议TAG数据导入
        /// </summary>
        public void Deserialize(string protocolName,string path, PrjDev prjDev, ref List<OmronEIPLabel> treeVar)
        {
            
        }
    }
}
