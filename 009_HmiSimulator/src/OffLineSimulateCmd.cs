/*
 * Menu command that starts offline simulation in mode "2", compiling the project first when its
 * compiled .ScadaPC_cs file is absent.
 */
using Hmi.Builder.Compile;
using Hmi.Builder.Compile.Enums;
using Hmi.Frame.Comm;
using Hmi.Project.Configuration;
using System;
using System.IO;
using System.Windows.Forms;

namespace Hmi.Simulator
{
    class OffLineSimulateCmd : IMenuCommand
    {
        public async void MenuClick(object sender, EventArgs e)
        {
            //编译状态
            if (GlobalVariable.CompileState == 1)
            {
                MessageBox.Show(@"编译进行中！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // The compile output sits beside the project path under the .ScadaPC_cs suffix; if it
            // exists, no recompile happens here. Only a FAIL result stops the command; any other
            // result proceeds to simulation.
            var curfile = ProjectSetting.ProjectFullPath + ".ScadaPC_cs";
            if (!File.Exists(curfile))
            {
                var res = await new ProjectCompile().Main().ConfigureAwait(false);
                if (res == CompileResultCode.FAIL) //编译失败
                {
                    MessageBox.Show("编译失败！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            SimulateCmd.Simulate("2");
        }
    }
}
