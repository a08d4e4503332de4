/*
 * Unlocks the selected shapes of the open page. Each shape's fixed flag is cleared first, and then
 * the selection is handed to the undo manager of the selection's layer.
 */
using System;
using Hmi.Frame.Comm;
using Hmi.UI.Menu;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.UI.Menu.Edit
{
    class ReleaseLock : IMenuCommand
    {
        #region IMenuCommand Members

        public void MenuClick(object sender, EventArgs e)
        {
            Hmi.OBVITEC.View.ObvitecView obvitec = UIHelper.Ins.CurObvitec;
            if (obvitec != null)
            {
                // IsFix is cleared on every selected shape before UnLockShapes is called, so the
                // shapes are already unfixed when the undo manager receives them.
                for (int i = 0; i < obvitec.ObvitecCore.GetSelectShapes().Count; i++)
                {
                    obvitec.ObvitecCore.GetSelectShapes()[i].IsFix = false;
                }
                HMIApp.Ins.CurObvitec.ObvitecCore.GetSelection().Layer.UndoMgr.UnLockShapes(obvitec.ObvitecCore.GetSelectShapes());
            }
        }

        #endregion
    }
}
