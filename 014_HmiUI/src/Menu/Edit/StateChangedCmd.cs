/*
 * Sets the project's current state from the state box, then re-renders the open page with that
 * state and the language shown in the language box.
 */
using Hmi.Core.UI.Menu;
using Hmi.Frame.Comm;
using Hmi.Project;
using System;
using System.Windows.Forms;

namespace Hmi.UI.Menu.Edit
{
    public class StateChangedCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            XJToolStripComboBox stateC = sender as XJToolStripComboBox;
            // Text that is not a number leaves everything unchanged.
            if (short.TryParse(stateC.Text, out short stateNo))
            {
                UIHelper.Ins.Project.Info.CurrentStateNo = stateNo;

                ToolStrip toolStrip = stateC.Owner;
                // Relies on item 6 of the tool strip being the language box.
                XJToolStripComboBox lang = toolStrip.Items[6] as XJToolStripComboBox;
                if (short.TryParse(lang.Text, out short langNo))
                {
                    // The language is read one-based and passed zero-based, so language 3 is sent
                    // as 2.
                    HmiRenderHelper.SetStatusLang(stateNo, (short)(langNo - 1));
                    HMIApp.Ins.CurObvitec?.ObvitecCore?.InvalidateAllShapes();
                }
            }
        }
    }
}
