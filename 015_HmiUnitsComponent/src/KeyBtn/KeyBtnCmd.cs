/*
 * Menu handler that creates a 60×42 touch button and passes it to the current editor core's
 * DrawShape in mouse mode. It then adds the triggering toolbox entry to the recently used list.
 */
using System;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.Units.ControlStyle;
using Hmi.UI;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI.Forms.MainWin;

namespace Hmi.Units.Component.KeyBtn
{
	public class KeyBtnCmd : IMenuCommand
	{
		public void MenuClick(object sender, EventArgs e)
		{
			// 创建按钮
			KeyBtnControl keyBtnControl = new KeyBtnControl(new System.Drawing.Size(60, 42));
			// 画出
			HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(keyBtnControl, OBVITECInterfaceMethod.MOUSE);

			IWinToolBox toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>();
			toolBox.AddRecently(sender, e);
		}
	}
}
