/*
 * Shows the preference dialog for the document part of the preference config modally, and disposes
 * it when it closes.
 */
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.UI.Forms.General.PagePropertyShow;
using System;

namespace Hmi.UI.Menu.File
{
    public class PreferenceCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            using (PerferenceSetFrm setFrm = new PerferenceSetFrm(HMICore.Ins.Config.PreferCfg.documentConfig))
            {
                setFrm.ShowDialog();
            }
        }
    }
}
