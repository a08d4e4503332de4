/*
 * Generates the AssemblyInfo.cs source for a SCADA runtime project. The file is a fixed header of
 * usings and assembly attributes followed by SourceCodeTemplate with a driver list filled in. The
 * driver list comes from the current project's devices, so a project must be loaded before
 * CreatScadaExe is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Hmi.Project.Configuration;
using Hmi.Project.Modules;

namespace Hmi.Simulator
{
    class ScadaExeCreator
    {
        /// <summary>
        /// Template text whose ##templet01## marker receives the generated driver lines.
        /// </summary>
        private string SourceCodeTemplate;

        /// <summary>
        /// filepath must already contain Run\Properties; the generated code is written after the fixed
        /// usings and assembly attributes, which must precede its declarations.
        /// </summary>
        public void CreatScadaExe(string filepath)
        {
            string text = "using System.Reflection;\r\nusing System.Runtime.CompilerServices;\r\nusing System.Runtime.InteropServices;\r\n\r\n// 有关程序集的常规信息通过下列特性集\r\n// 控制。更改这些特性值可修改\r\n// 与程序集关联的信息。\r\n\r\n[assembly: AssemblyTitle(\"\")]\r\n[assembly: AssemblyDescription(\"\")]\r\n[assembly: AssemblyConfiguration(\"\")]\r\n[assembly: AssemblyCompany(\"\")]\r\n[assembly: AssemblyProduct(\"\")]\r\n[assembly: AssemblyCopyright(\"\")]\r\n[assembly: AssemblyTrademark(\"\")]\r\n[assembly: AssemblyCulture(\"\")]\r\n\r\n// 将 ComVisible 设置为 false 会使此程序集中的类型\r\n// 对 COM 组件不可见。如果需要从 COM 访问此程序集中的类型，\r\n// 则将该类型上的 ComVisible 特性设置为 true。\r\n\r\n[assembly: ComVisible(false)]\r\n\r\n// 如果此项目向 COM 公开，则下列 GUID 用于类型库的 ID\r\n[assembly: Guid(\"2dc045a9-8208-4053-92f9-dd54ad85ecc4\")]\r\n\r\n// 程序集的版本信息由下列四个值组成: \r\n//\r\n//      主版本\r\n//      次版本\r\n//      内部版本号\r\n//      修订号\r\n//\r\n// 可以指定所有这些值，也可以使用“内部版本号”和“修订号”的默认值\r\n// 方法是按如下所示使用“*”: \r\n[assembly: AssemblyVersion(\"1.0.0.0\")]\r\n[assembly: AssemblyFileVersion(\"1.0.0.0\")]\r\n" + this.CreatSourceCode();
            // The writer creates or overwrites AssemblyInfo.cs; the Properties folder itself is
            // not created here.
            StreamWriter streamWriter = new StreamWriter(Path.Combine(filepath, @"Run\Properties"+"\\" + "AssemblyInfo.cs"));
            streamWriter.WriteLine(text);
            streamWriter.Dispose();
            streamWriter.Close();
        }

        /// <summary>
        /// Devices are ordered by controlNo, and each one with communication type 1 adds one line.
        /// For example, drivers A.dll and B.dll yield the dictionary creation line plus
        /// driDictionary[1].Add("A.dll"); and driDictionary[1].Add("B.dll");. With no such devices,
        /// only the creation line replaces the marker.
        /// </summary>
        private string CreatSourceCode()
        {
            string driverCode = string.Empty;
            IEnumerable<PrjDev> source = from com in ProjectSetting.RenewInstance().GetCurrentPrj().Devices
                                         orderby com.controlNo
                                         select com;
            driverCode = "driDictionary.Add(1, new List<string>());\r\n";
            IEnumerable<string> enumerable = from com in source
                                             where com.communicationType == 1
                                             select com.driverDllname;
            foreach (string driverDll in enumerable)
            {
                driverCode += "            driDictionary[1].Add(\"" + driverDll + "\");\n";
            }
            return this.SourceCodeTemplate.Replace("##templet01##", driverCode);
        }

    }
}
