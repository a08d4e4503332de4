/*
 * Base of a chain of function key handlers. Each subclass implements FuncElementHandle and may
 * pass the same ParameterFunckey on to the successor stored by SetFuncElementHandler. Subclasses
 * also get helpers that replace a marker in macro text, write a whole file, and build the C
 * expression that reads a data variable from a device. When a variable has no station number, that
 * expression uses the station of the project's first device of Type 0, or of the first device if
 * none has that type, and the chosen station is written back into the variable.
 */
namespace Hmi.Builder.Compile.SubBuilder.FuncKeyUnit
{
    using Hmi.Builder.Compile.Core;
    using Hmi.Core;
    using Hmi.Project;
    using Hmi.Project.Var;
    using Hmi.Units.Component.FunctionKey;
    using Hmi.OBVITEC.Core.Shape;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public abstract class SetFuncElement
    {
        /// <summary>
        /// Next handler in the chain; subclasses treat null as the end of the chain.
        /// </summary>
        protected SetFuncElement funcHandler;

        /// <summary>
        /// 设置处理程序
        /// </summary>
        /// <param name="funcHandler"></param>
        public void SetFuncElementHandler(SetFuncElement funcHandler)
        {
            this.funcHandler = funcHandler;
        }

        /// <summary>
        /// 处理函数
        /// </summary>
        /// <param name="parameterFunckey"></param>
        public abstract void FuncElementHandle(ParameterFunckey parameterFunckey);

        #region 内部处理逻辑函数
        /// <summary>
        /// 替换文件内容
        /// </summary>
        /// <param name="content">被替换对象</param>
        /// <param name="replaceContent">替换内容</param>
        /// <param name="pattern">替换标志类型</param>
        public string ReplaceParaMark(string content, string replaceContent, string pattern)
        {
            // Replaces every occurrence of pattern, not just the first; a null or empty pattern
            // makes string.Replace throw.
            return content.Replace(pattern, replaceContent);
        }

        /// <summary>
        /// 文件写入
        /// </summary>
        /// <param name="Path">文件路径</param>
        /// <param name="Strings">需要写的字符串内容</param>
        public void WriteFile(string Path, string Strings)
        {
            // A missing file is created and closed first. The StreamWriter then overwrites any
            // existing content rather than appending, using UTF-8 without a byte order mark.
            if (!File.Exists(Path))
            {
                FileStream fileStream = File.Create(Path);
                fileStream.Dispose();
            }
            StreamWriter writer = new StreamWriter(Path);
            writer.Write(Strings);
            writer.Close();
        }

        /// <summary>
        /// 获取数据变量的上下文
        /// </summary>
        /// <param name="cstvarInfo">数据变量</param>
        /// <param name="parameterContext">返回的上下文参数</param>
        /// <param name="regNum">"1": BOOL, "2": WORD, "3": INT, "4": DWORD, "5": DINT, "6": UDINT, "7": REAL, "8": String, "9": CWORD, "10": CDWORD, "11": CDINT, "12": CUDINT, "13": CREAL, </param>
        public void GetParaterContext(DataVarInfo cstvarInfo, ref string parameterContext, int regNum = 1)
        {
            string value = "";
            string wordcount = "";
            // Only attribute 91 sets a word count, which the string read uses. For any other
            // attribute wordcount stays empty, and the string call ends with an empty argument.
            if (cstvarInfo.DataVarAttribute == 91)
            {
                wordcount = cstvarInfo.DataCount.ToString();
            }
            int unionDevIndex = cstvarInfo.StationNo;
            // A station number of -1 means no device was chosen. The station picked by
            // FillStationNumber is stored in the variable and used in the generated call.
            if (unionDevIndex == -1)
            {
                List<Hmi.Project.Modules.PrjDev> prjDevs = ModulesManager.Prj.Devices.ToList();
                prjDevs = prjDevs.FindAll((x) => { return true; });
                // With no devices in the project, the station stays -1 and is written into the
                // call as -1.
                if (prjDevs.Count > 0)
                {
                    unionDevIndex = prjDevs[0].StationNo;
                    // FillStationNumber prefers the first device of Type 0, so unionDevIndex is
                    // read back from the variable to keep both the same.
                    FillStationNumber(cstvarInfo);
                    unionDevIndex = cstvarInfo.StationNo;
                }
            }
            int dType;
            int stationIndex;

            // regNum 1 gives a bit read, 2 to 7 a word read and 8 a string read; any other value
            // leaves value empty, so parameterContext becomes an empty string. Example: station 2,
            // attribute 4 and regNum 3 give (void *)DevReadWordPtr(2,4,0).
            switch (regNum)
            {
                case 1:

                    value = "(void *)DevReadBitPtr(" + unionDevIndex.ToString() + "," + cstvarInfo.DataVarAttribute + ",0)";
                    break;
                case 2:

                    value = "(void *)DevReadWordPtr(" + unionDevIndex.ToString() + "," + cstvarInfo.DataVarAttribute + ",0)";
                    break;
                case 3:
                    value = "(void *)DevReadWordPtr(" + unionDevIndex.ToString() + "," + cstvarInfo.DataVarAttribute + ",0)";
                    break;
                case 4:
                    value = "(void *)DevReadWordPtr(" + unionDevIndex.ToString() + "," + cstvarInfo.DataVarAttribute + ",0)";
                    break;
                case 5:
                    value = "(void *)DevReadWordPtr(" + unionDevIndex.ToString() + "," + cstvarInfo.DataVarAttribute + ",0)";
                    break;
                case 6:
                    value = "(void *)DevReadWordPtr(" + unionDevIndex.ToString() + "," + cstvarInfo.DataVarAttribute + ",0)";
                    break;
                case 7:
                    value = "(void *)DevReadWordPtr(" + unionDevIndex.ToString() + "," + cstvarInfo.DataVarAttribute + ",0)";
                    break;
                case 8:

                    dType = cstvarInfo.DataVarAttribute;
                    stationIndex = unionDevIndex;
                    // Station and attribute each appear twice. Example: station 1, attribute 91
                    // and DataCount 10 give DevReadStrPrtUserDevCacheFirst(1,91,0,1,0,91,0,10).
                    value = "DevReadStrPrtUserDevCacheFirst" + "(" + stationIndex + "," + dType + ",0," + unionDevIndex + ",0," + dType + ",0," + wordcount + ")";
                    break;
            }
            parameterContext = value;
        }

        /// <summary>
        /// 将设备列表中的第一项的设备编号添加到当二维码创建器当前数据的设备编号中去，未来当编译器支持更随设备来决定数据变量设备编号的时候，该项应该返回
        /// 暂时如果数据变量的设备编号是-1，编译器都默认为设备列表中的第一项的设备编号
        /// </summary>
        /// <param name="info"></param>
        private void FillStationNumber(DataVarInfo info)
        {
            // Stays -1 when the project has no devices.
            int index = -1;
            List<Hmi.Project.Modules.PrjDev> prjDevs = ModulesManager.Prj.Devices.ToList();
            prjDevs = prjDevs.FindAll((x) => { return true; });
            if (prjDevs.Count > 0)
            {
                index = prjDevs[0].StationNo;
                // Looks for the first device whose Type is 0; if there is none, the first device's
                // station chosen above is kept.
                for (int i = 0; i < prjDevs.Count; i++)
                {
                    if (prjDevs[i].Type == 0)
                    {
                        index = prjDevs[i].StationNo;
                        break;
                    }
                }
            }

            // Overwrites the station number in the variable itself, so later calls see the chosen
            // station instead of -1.
            info.StationNo = index;
        }
        #endregion
    }
}
