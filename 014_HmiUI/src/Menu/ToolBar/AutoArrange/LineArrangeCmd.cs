using Hmi.Frame.Comm;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.View;
using System;

namespace Hmi.UI.Menu.ToolBar.AutoArrange
{
    class LineArrangeCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // A new shape is created on every click, using the Line method, and is drawn by dragging
            // the line or area to arrange along.
            if (HMIApp.Ins.CurObvitec != null)
                HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(new AutoArrangeShape(AutoArrangeMethod.Line), OBVITECInterfaceMethod.DrawAutoArrangeControl);
        }
    }
}
