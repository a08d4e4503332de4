/*
 * Toggles the drawing grid of the open page, stores the new value as the user's preferred grid
 * setting, and redraws the page.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.OBVITEC.View;
using Hmi.BaseTool.Services.Config;
using Hmi.Core;


namespace Hmi.UI.Menu.Edit
{
    class GridCmd : IMenuCommand
    {
        #region IMenuCommand Members

        public void MenuClick(object sender, EventArgs e)
        {
            ObvitecView obvitec = UIHelper.Ins.CurObvitec;
            if (obvitec != null)
            {
                // Toggled first, so the preference saved next records the new state.
                obvitec.ObvitecCore.CanvasConfig.HasGrid = !obvitec.ObvitecCore.CanvasConfig.HasGrid;
                SetPreferGrid(obvitec);
                FreshCurState();
                obvitec.ObvitecCore.InvalidateAllShapes();
            }
        }

        private void SetPreferGrid(ObvitecView obvitec)
        {
            // The whole preference config is written to the user store under the key hmiConfig and
            // saved straight away.
            HMICore.Ins.Config.PreferCfg.documentConfig.Isgrid = obvitec.ObvitecCore.CanvasConfig.HasGrid;
            Hmi.BaseTool.Services.Config.XConfigImple xConfig = new Hmi.BaseTool.Services.Config.XConfigImple();
            xConfig.SetUser<Hmi.Core.Config.HmiSysConfig>("hmiConfig", HMICore.Ins.Config.PreferCfg);
            xConfig.SaveUser<string>("hmiConfig");
        }

        private void FreshCurState()
        {
            // The visible area is recomputed at the current, unchanged zoom before the axes are
            // redrawn.
            HMIApp.Ins.CurObvitec.ObvitecCore.ScrlHlp.RefreshViewRect(HMIApp.Ins.CurObvitec.ObvitecCore.ScrlHlp.Zoom);
            HMIApp.Ins.CurObvitec.AsixInvalidate();
        }

        #endregion
    }
}
