/*
 * Locks the selected shapes of the open page through the undo manager of the layer that holds the
 * selection.
 */
using System;
using Hmi.Frame.Comm;
using System.Windows.Forms;
using Hmi.UI.Menu;
using Hmi.OBVITEC.View;
using Hmi.OBVITEC.Core.Shape;


namespace Hmi.UI.Menu.Edit
{
    class LockCmd : IMenuCommand
    {
        #region IMenuCommand Members

        public void MenuClick(object sender, EventArgs e)
        {
            ObvitecView obvitec = UIHelper.Ins.CurObvitec;
            if (obvitec != null)
            {
                // The whole selection list is handed over in one call.
                HMIApp.Ins.CurObvitec.ObvitecCore.GetSelection().Layer.UndoMgr.LockShapes(obvitec.ObvitecCore.GetSelectShapes());
            }
        }

        #endregion
    }

}
