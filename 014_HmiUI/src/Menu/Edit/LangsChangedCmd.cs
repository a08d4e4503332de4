/*
 * Sets the project's current language from the language box, then re-renders the open page with
 * that language and the state shown in the state box.
 */
using Hmi.Core.UI.Menu;
using Hmi.Frame.Comm;
using Hmi.Project;
using System;
using System.Windows.Forms;

namespace Hmi.UI.Menu.Edit
{
    public class LangsChangedCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            XJToolStripComboBox langC = sender as XJToolStripComboBox;
            // Text that is not a number leaves everything unchanged.
            if (short.TryParse(langC.Text, out short langNo))
            {
                UIHelper.Ins.Project.Info.CurrentLangNo = langNo;

                ToolStrip toolStrip = langC.Owner;
                // Relies on item 4 of the tool strip being the state box.
                XJToolStripComboBox state = toolStrip.Items[4] as XJToolStripComboBox;
                if (short.TryParse(state.Text, out short stateNo))
                {
                    // The box shows the language one-based and it is passed zero-based, so
                    // language 2 is sent as 1.
                    HmiRenderHelper.SetStatusLang(stateNo, (short)(langNo - 1));
                    HMIApp.Ins.CurObvitec?.ObvitecCore?.InvalidateAllShapes();
                }
            }
        }
    }
}
