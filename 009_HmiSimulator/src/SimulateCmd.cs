/*
 * Menu command for PC simulation in mode "0". If the compiled .ScadaPC_cs file exists, it sends
 * the project modification time through the WCF client and simulates immediately. Otherwise it
 * compiles first and simulates unless compilation reports FAIL.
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
    public partial class SimulateCmd : IMenuCommand
    {
        /// <summary>
        /// 计算机脚本仿真和下装调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void MenuClick(object sender, EventArgs e)
        {
            // 编译状态
            if (GlobalVariable.CompileState == 1)
            {
                MessageBox.Show(@"编译进行中！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // 编译成功状态
            if (File.Exists(ProjectSetting.ProjectFullPath + ".ScadaPC_cs"))
            {
                // Only this already-compiled path sends the modification time and renews the
                // project setting instance before simulating.
                Frame.Wcf.Client.Send(ProjectWatcher.ModificationTime);
                ProjectSetting projectSetting = ProjectSetting.RenewInstance();
                Simulate("0");
                return;
            }
            // 编译状态
            CompileSource compileSource = new ProjectCompile();
            CompileResultCode compileResultCode = await compileSource.Main().ConfigureAwait(false);
            // Only FAIL aborts; any other result code goes on to Simulate("0").
            if (compileResultCode == CompileResultCode.FAIL) //编译失败
            {
                MessageBox.Show("编译失败！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // 编译完成
            Simulate("0");
        }

    }
}
