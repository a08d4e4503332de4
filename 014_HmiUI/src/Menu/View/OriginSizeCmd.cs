using System;
using Hmi.Frame.Comm;
using Hmi.OBVITEC.View;

namespace Hmi.UI.Menu.View
{
    class OriginSizeCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // Does nothing when there is no current screen or it is not a ObvitecView.
            ObvitecView view = UIHelper.Ins.CurObvitec;            
            if (null != view)
            {
                // The event is raised only when a handler is attached.
                if (view.ObvitecCore.ObvitecEvent.OriginSizeEvent != null)
                {
                    view.ObvitecCore.ObvitecEvent.OriginSizeEvent();
                }   
            }
        }
    }
}
