/*
 * Opens a modal dialog on the project's simple config from a menu click, and on OK collects that
 * config's variable references and sends them to the main form's address window.
 */
using Hmi.Core;
using Hmi.Project.Control;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI.MainWin;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hmi.Units.Component.DataHandle {
    public class DataSimpleCmd : Frame.Comm.IMenuCommand {

        public void MenuClick(object sender, System.EventArgs e) {

            // The using block disposes the dialog after it closes, whether it returned OK or not.
            using (DataSimpleFrm frm = new DataSimpleFrm(ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig(), -1, null, -1, -1)) {
                if (frm.ShowDialog() == DialogResult.OK) {
                    // Nothing is sent unless the dialog returned OK.
                    List<DataVarIdRef> varIds = new List<DataVarIdRef>();
                    ProjectControl.AddVars(varIds, ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig());
                    IWinAddress win = HMICore.Ins.Frame.IMainForm.GetWin<IWinAddress>("");
                    win.UpdateVarIdRefs(varIds, DataSimpleUnit.DataSimpleUnitCtrlName, 0);
                }
            }

        }        
    }
}
