/*
 * Opens an alarm login dialog on the project's alarm configuration and, only when the user
 * confirms it, gathers the variable references that configuration uses and passes them to the
 * address window under the alarm configuration's control name.
 */
using Hmi.Frame.Comm;
using Hmi.Project.Control;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.Project.Var;
using Hmi.Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Hmi.Units.Component.Alarm
{
    class AlarmLoginCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // The using block disposes the form whether or not the dialog is confirmed.
            using (AlarmLoginFrm fr = new AlarmLoginFrm(ProjectControl.Instance.ProjectAlarmControl.GetAlarmConfig()))
            {
                if (fr.ShowDialog() == DialogResult.OK)
                {
                    List<DataVarIdRef> list = new List<DataVarIdRef>();
                    ProjectControl.AddVars(list, ProjectControl.Instance.ProjectAlarmControl.GetAlarmConfig());
                    var win = HMICore.Ins.Frame.IMainForm.GetWin<UI.MainWin.IWinAddress>("");
                    win.UpdateVarIdRefs(list, AlarmConfig.AlarmConfigCtrlName, 0);
                }
            }
        }
    }
}
