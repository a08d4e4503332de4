/*
 * Declares, inside DataSampleExport, a value type that carries one sample's group and its number
 * within that group, together with a data block name and the DataVarInfo that table state is read
 * from. It only holds data and has no behaviour of its own.
 */
using System.Windows.Forms;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Var;

namespace Hmi.Units.Component.DataHand.DataSimple
{
    public class DataSampleExport
    {
        #region ======= （二）解析表格 =======

        public struct DataVarList
        {
            /// <summary>
            /// 样本组别。
            /// </summary>
            public int Group { get; set; }

            /// <summary>
            /// 样本组内编号。
            /// </summary>
            public int GroupNo { get; set; }

            /// <summary>
            /// 数据块名称。
            /// </summary>
            public string VarInfoName { get; set; }

            /// <summary>
            /// 表格状态的读取地址。
            /// </summary>
            public DataVarInfo ReadAddrVar { get; set; }

            /// <summary>
            /// The `: this()` call sets every field of the struct to its default before the
            /// auto-property setters run. Struct constructor rules in C# need this before `this`
            /// can be used.
            /// </summary>
            public DataVarList(int group, int groupNo, string varInfoName, DataVarInfo readAddrVar)
                : this()
            {
                Group = group;
                GroupNo = groupNo;
                VarInfoName = varInfoName;
                this.ReadAddrVar = readAddrVar;
            }
        }

        #endregion
    }
}
